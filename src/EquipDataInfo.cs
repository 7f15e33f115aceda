using UnityEngine;

// 마이룸과 같이 내 아바타 표현할 때 쓰는 정보
public struct EquipDataInfo
{
	// 남자, 여자 
	public string m_Sex;
	// 낚시대 아바타 인덱스 
	public string m_Rod;
	// 헤어 아바타 인덱스
	public string m_Hair;
	// 상의 인덱스 
	public string m_Top;
	// 하의 인덱스
	public string	m_Pants;

}
