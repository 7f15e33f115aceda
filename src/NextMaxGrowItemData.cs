using UnityEngine;

//#최대성장수치가되었을때 계산된 체크되는 아이템 스탯 데이터 구조체임

public struct NextMaxGrowItemData
{
    /// <summary>
    /// Fields match GrowItemData in a slightly different order; copy by name, never by position.
    /// </summary>
    public string m_HoldTimeEnhance ;//#홀드(감속)지속시간증가
    public string m_NextExp ;//#다음레벨EXP
    public string m_TensionEnhance ;//#긴급텐션방지량증가
    public string m_SkillRageRaise ;//#스킬성공레이지량증가
    public string m_AttackRageRaise ;//#어택성공레이지량증가
    public string m_ExpInc ;//#경험치획득량증가
    /// <summary>
    /// m_MaxGrowth and m_Growth are percent text; parse both before comparing.
    /// </summary>
    public string m_MaxGrowth ;//#최대성장수치%
    /// <summary>
    /// m_TensionRecovery and m_TensionRecoveryInc carry the same label yet stay separate fields.
    /// </summary>
    public string m_TensionRecovery ;//#텐션자동회복량증가
    public string m_CrazyRageDescend ;//#크레이지레이지감소
    public string m_ReelRageRaise ;//#감기레이지량증가
    public string m_HighTensionResist ;//#하이텐션데미지감소
    public string m_Critical ;//#치명타발동확률
    public string m_PhTensionPenalty ;//#PH성공불이익확률감소
    public string m_AngerRageDescend ;//#앵거레이지감소량증가
    public string m_TimeEnhance ;
    public string m_Ability;//#Ability
    public string m_HoldMoveResist ;//#홀드감속감소
    public string m_FishRecoveryResist ;//#물고기기력회복력감소
    public string m_DistanceRageRaise ;//#당기기레이지량증가
    public string m_HighTensionAttackInc ;//#하이텐션공격력증가
    public string m_TensionRecoveryInc ;//#텐션자동회복량증가
    public string m_PhTensionRecovery ;//#PH성공회복텐션증가
    public string m_ReleaseRageDescend ;//#놓기레이지감소량증가
    public string m_PhImpact ;//#PH성공효과%
    public string m_DiveRageDescend ;//#다이브레이지감소
    public string m_GoldInc ;//#골드획득량증가
    public string m_HoldRageRaise ;//#홀드레이지량증가
    public string m_TensionResist ;//#텐션감소량감소
    public string m_AttackInc ;//#공격력증가%
    /// <summary>
    /// m_Attack is flat and m_AttackInc a percent, per their labels.
    /// </summary>
    public string m_Attack ;//#공격력
    public string m_FishMoveJam ;//#물고기이동방해증가%
    public string m_ReelSpeedInc ;//#감기속도증가
    public string m_NextGrowth ;//#현재성장수치다음레벨성장수치
    public string m_Growth ;//#현재성장수치%
    public string m_ReelSpeed ;//#감기속도
}
