/// <summary>
/// One row of the Fish table (XmlDatabase.ChildFishInfoElement, attributes 0-34 in this order).
/// Columns 16-33 stay text and are converted where they are used.
/// </summary>
public class cFishInfo
{
	public int m_iIndex;
	public string m_sFileName;
	public eFishCategory m_eCategoty;
	public string m_sKName;
	public string m_sEName;

	public float m_fMinWeight;
	public float m_fMaxWeight;
	public float m_fMinLength;
	public float m_fMaxLength;

	public int m_iRarity;
	public int m_iPattern;
	public int m_iFireRegist;
	public int m_iIceRegist;
	public int m_iEarthRegist;
	public int m_iAquaPattern;

	public string m_sDesc;

	public string favoritebait;
	public string goldSuply;
	public string liveStage;
	public string m_FishLife;
	public string m_FishStrength;
	public string m_FishMoveSpeed;
	public string m_FishStartTension;
	public string m_FishSbgRecovery;
	public string m_FishType;
	public string m_RageTable;
	public string m_RageValueTable;
	public string m_FishDef;
	public string m_FishReelRes;
	public string m_FishImpact;
	public string min_path;
	public string max_path;
	public string min_speed;
	public string max_speed;

	public float Tesion_Regi_Descend;
}
