using UnityEngine;

/// <summary>
/// Same fields as EquipDataInfo; the two types need explicit copying.
/// </summary>
public struct PartsData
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
    public string m_Pants;

}
