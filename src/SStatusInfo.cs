/// <summary>
/// Holds a block of item stat values as strings: attack, exp, gold and critical percentages, fish
/// time, many rage, tension, hold and reel modifiers, ability, and an item description. Field names
/// mix prefixed and unprefixed styles and some odd spellings, so match them exactly when mapping
/// data.
/// </summary>
public struct SStatusInfo
{
	public string Atk;
	public string Exp_Per;
    public string Gold_Per;
    public string Cri_Per;
	public string m_FishTime;
	public string m_ReleaseRageDescend;
	public string m_TensionEnhance;
	public string m_DiveRageDescend;
	public string m_SkillRageRaise;
	public string m_AttackRageRaise;
	public string m_CrazyRageDescend;
	public string m_TensionRecovery;
	public string m_ReelRageRaise;
	public string m_HoldRageRaise;
	public string m_TensionResist;
	public string m_AngerRageDescend;
	public string m_FishMoveJam;
	public string m_ReelSpeed;
	public string m_DistanceRageRaise;
	public string m_HoldTimeEnhance;
	public string m_HighTensionResist;
	public string m_PHTensionPenalty;
	public string m_HoldMoveResist;
	public string m_FishRecoveryResist;
	public string m_HigtTensionAttackInc;
	public string m_PHTensionRecovery;
	public string m_PHImpact;
	public string m_Ability;
	public string m_ItemDesc;

}
