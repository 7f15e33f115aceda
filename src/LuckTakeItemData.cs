using UnityEngine;

/// <summary>
/// Trailing comments give sample server values; every field is still a string.
/// </summary>
public struct LuckTakeItemData
{
    public string m_CanEquip;//: '0'                     // 착용가능여부 :T/F
    public string m_TensionRecovery;//: '200'                 // 텐션자동회복량 - 상,하의/제스처 :none
    public string m_ReelSpeed;//: '200'                       // 감기속도 - 제스처 :none
    public string m_FishTime;//: null                         // 피쉬타임 - 제스처 :none
    public string m_Desc;//: '붉은 빛 흉갑입니다.'        // 아이템 설명 
    /// <summary>
    /// int.Parse on a null m_MaxDur throws, so test for null first.
    /// </summary>
    public string m_MaxDur;//: null                           // 아템최대내구도 - NULL이면 없는거!
    public string m_RepairCost;//: null       
    /// <summary>
    /// Flags like m_CanEquip and m_CurEquiped arrive as text, e.g. '0', not bool.
    /// </summary>
    public string m_CurEquiped;//: 0                         // 장착여부 - T/F
    public string m_CriPer;//: null                           // 크리티컬확률 - 낚싯대,찌 :none
    public string m_Parts;//: 2                               // 아이템분류 
    public string m_ReqLev;//: 1                              // 착용레벨
    public string m_IssueSeq;//: 7                            // 발급id
    public string m_ItemGrade;//: 66                           //아이템등급
    public string m_EnchantLev;//: 7                           // 강화레벨
    public string m_BindType;//: 0                             // 아이템 바인드 여부
    public string m_SellCost;//: 10000                         // 아이템현금판매가
    public string m_Atk;//: 1                                 // 공격력
    public string m_ExpPer;//: null                           // 경험치 확률 - 찌 :none
    public string m_ItemID;//: 20020008                       // 게임내 아이템 id
    public string m_Gender;//: 0                              // 남 : 0 여 :
    public string m_Bind;//: null                      // T : Bind / F : none  
    public string m_GoldPer;//: null
    /// <summary>
    /// m_MoneyValue has no sample here; the same field appears in LuckTakeMoneyData.
    /// </summary>
    public string m_MoneyValue;
}
