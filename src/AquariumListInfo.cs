// 어항 리스트 구조체 
public struct AquariumListInfo
{
	// 소유한 어항의 seq
	public string m_AquariumSeq;
	public string m_AquariumID;
	// 어항 이름
	public string m_AquariumName;
	// 최대 물고기 마리 수
	public string m_AquariumMaxFishCnt;
	// 보는 시점의 물고기 숫자 
	public string m_AquariumCurFishCnt;
	// 최대 획득량 
	public string m_AquariumMaxGold;
	/// <summary>
	/// m_AquariumCurGold and m_GoldPerSec are text; convert both before computing earnings.
	/// </summary>
	public string m_AquariumCurGold;
	public string m_GoldPerSec;
}
