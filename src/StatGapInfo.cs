using UnityEngine;

// 서버에서 성장체크리스트랑 현재 내 스탯으로 계산해냈던 증감치 
// 증감치를 서버에서 정보를 가져다 퓨전2 타입으로 뿌려주면 이제 스탯창이 만들어진다 
public struct StatGapInfo 
{

    /// <summary>
    /// Each field is a change, not a total, kept as text; a stat of 100 with "-5" becomes 95 after
    /// parsing.
    /// </summary>
    public string m_Atk;
    //경험치
    public string m_ExpPer;
    //크리티컬
    public string m_CriPer;
    //골드획득
    public string m_GoldPer;
    //피쉬타임
    public string m_FishTime;
    //릴링스피드
    public string m_ReelingSpeed;
    //텐션자동회복량
    public string m_TensionRecovery;
    //홀드지속시간증가
    public string m_HoldTimeEnhance;
    /// <summary>
    /// m_ExpPer and m_ExpInc, like m_ReelingSpeed and m_ReelSpeed, are separate fields.
    /// </summary>
    public string m_TensionEnhance;
    //스킬레이지량증가
    public string m_SkillRageRaise;
    //#어택성공레이지량증가
    public string m_AttackRageRaise;
    //#경험치획득량증가
    public string m_ExpInc;
    //#크레이지레이지감소
    public string m_CrazyRageDescend;
    //#감기레이지량증가
    public string m_ReelRageRaise;
    //#하이텐션데미지감소
    public string m_HighTensionResist;
    //#PH성공불이익확률감소
    public string m_PhTensionPenalty;
    //#앵거레이지감소량증가
    public string m_AngerRageDescend;
    public string m_TimeEnhance;
    //#홀드감속감소
    public string m_HoldMoveResist;
    //#물고기기력회복력감소
    public string m_FishRecoveryResist;
    //#당기기레이지량증가
    public string m_DistanceRageRaise;
    //#하이텐션공격력증가
    public string m_HighTensionAttackInc;
    //#놓기레이지감소량증가
    public string m_ReleaseRageDescend;
    //#PH성공회복텐션증가
    public string m_PhTensionRecovery;
    //#다이브레이지감소량증가
    public string m_DiveRageDescend;
    /// <summary>
    /// m_PhImpact, m_TimeEnhance and m_TensionEnhance carry no label in this struct.
    /// </summary>
    public string m_PhImpact;
    //#골드획득량증가
    public string m_GoldInc;
    //#텐션감소량감소
    public string m_TensionResist;
    //#홀드레이지량증가
    public string m_HoldRageRaise;
    //#물고기이동방해증가
    public string m_FishMoveJam;
    //#감기속도
    public string m_ReelSpeed;
}
