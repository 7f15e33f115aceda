/*
 * Holds game-wide state in one lazily created shared instance: user identity and stats, the
 * current map, stage and fish, and tuning coefficients for fights, tension, reel and hit ranges.
 * It has no behaviour beyond GetInstance. Callers read and write the public fields directly, so a
 * value set by one screen is seen by every other until it is overwritten.
 */
using UnityEngine;

/// <summary>
/// Game data object.
/// 게임 전체 에서 데이터를 쉽게 공유하도록 하기 위해서와 중복을 꺼하기 위해서 만든 클래스.
/// 공통으로 사용되는 데이터는 이곳에서 선언하고, 사용하고자 하는곳에서는 Import하여 사용하도록 하자.
/// </summary>
public class GameDataObject
{
	/// <summary>
	/// Backing field for the shared instance; it stays null until the first GetInstance call.
	/// </summary>
	private static GameDataObject _instance = null;
	/// <summary>
	/// Creates the instance on the first call and returns that same object on every later call, so
	/// all code reading these public fields sees one shared set of values.
	/// </summary>
	public static GameDataObject GetInstance()
	{
		if (_instance == null)
		{
			_instance = new GameDataObject();
		}
		return _instance;
	}
	
	#region 유저정보 ========================================================
	/// <summary>
	/// Starts at -1 and the IDs below start as empty strings; the int stats that follow have no
	/// initializer and read 0.
	/// </summary>
	public int m_iFightFish = -1;
	public string m_sID = string.Empty;
	public string m_sLastPlayID = string.Empty;
	public string m_sChreateTempID = string.Empty;
	public int m_iLevel;
	public int m_iAttack;
	public int m_iMagic;
	public int m_iControl;
	public int m_iHp;
	public int m_iLuck;
	/// <summary>
	/// m_MyCharacter, and m_MyStage and m_Fish below, stay null until some caller assigns them, so
	/// readers should check before use.
	/// </summary>
	public cCharacter m_MyCharacter;
	#endregion ==============================================================

	#region 스테이지정보 ====================================================
	/// <summary>
	/// Has exactly two entries, each holding the element type's default until assigned.
	/// </summary>
	public stCharacterInfo[] m_stCreateCharacterInfo = new stCharacterInfo[2]; // 캐릭터 만들때 사용하는 임시 데이터 저장용

	public int m_iMapID = -1;		// 맵아이디.... 

	public int m_iSelectedStage = 1;	// 현재 진행중인 스테이지

	public cStage m_MyStage;
	public cFish m_Fish;
	public string m_strStageWeather = string.Empty;
	public int m_iStageWeather;
	public string m_sStageBaseName = string.Empty;
	#endregion ==============================================================
	
	#region 전투식 레벨 및 능력치에 관련된 제곱수값 ==========================
	/// <summary>
	/// None of the coefficient fields from here to the end has an initializer, so each reads 0
	/// until a caller writes it; GetInstance does not load them.
	/// </summary>
	public float m_fWeightrevision;
	public float m_fLengthrevision;
	public float m_fRarityrevision;

	public float m_fPlayerlevelrevision;

	public float m_fAttackrevision;
	public float m_fPlayerhprevision;
	public float m_fControlrevision;
	public float m_CriTimer;
	#endregion ==============================================================

	#region 텐션 수치 ========================================================
	/// <summary>
	/// These tension coefficients are kept apart from the reel-tension set below, although both
	/// groups have the same four kinds of field.
	/// </summary>
	public float m_fTensionWeightrevision;
	public float m_fTensionLengthrevision;
	public float m_fTensionRarityrevision;
	public float m_fTensionAllrevision;
	#endregion ==============================================================

	#region 릴 텐션 수치 =====================================================
	public float m_fReelWeightrevision;
	public float m_fReelLengthrevision;
	public float m_fReelRarityrevision;
	public float m_fReelAllrevision;
	#endregion ==================================	============================

	#region 적중 구간 수치 ===================================================
	public float m_fSecrevision;

	public float m_fDistanceMinusRarityrevision;
	public float m_fDistanceMinusGraderevision;
	public float m_fDistanceMinusMinusrevision;

	public float m_fDistancePlusGraderevision1;
	public float m_fDistancePlusRarityrevision1;
	public float m_fDistancePlusGraderevision2;
	public float m_fDistancePlusRarityrevision2;
	public float m_fDistancePlusGraderevision3;
	public float m_fDistancePlusRarityrevision3;

	public float m_fShakeDefault;
	public float m_fShakeGraderevision;
	public float m_fShakeRarityrevision;

	public float m_fDistanceValue;
	public float m_fBreakLine;
	public float m_ReelSpeed;

	public float m_GradeRevision;
	public float m_RarityRevision;

	public float m_TensionMaxValue;
	public float m_TensionMinValue;
	public float m_TensionExtra;

	public float m_ReelDamageAngle;
	#endregion ==============================================================
	
	#region 완벽한 손맛 릴틱마다 증가 ========================================
	public int		m_PerpectHoldRealTime;
	public float	m_HoldAngle;
	#endregion ==============================================================


	#region 어종특징들 =======================================================
	public float	m_FishMoveSpeedNormal;
	public float	m_FishMoveSpeedRage;
	public float	m_FishMoveSpeedCreazy;

	public float	m_FishLimitLowTensionTime;
	public float	m_HighTensionValue;

	public float	m_HighTensionBaseDamage;		// 텐션 30 이상 되었을때 기본 피해량

	public float	m_FishSubRecovery;
	public float	m_FishNormalRecovery;

	public float	m_FriendRaidSubRecovery;
	public float	m_FriendRaidNormalRecovery;

	public int		m_MaxAngle;
	public int		m_MaxAngle1;
	public int		m_MaxAngle2;
	#endregion ==============================================================
}
