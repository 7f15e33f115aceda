/*
 * Starts a super-raid fight from a raid list entry. OnClick stores the entry's raid sequence and
 * this object in the SharedObject2 singleton, raises the raid-start flag and sends a join request.
 * StartFising copies the stage, map and fish data of the RaidData on m_DataObj into SharedObject2
 * and GameDataObject. SetRaidFish derives the fish and player stats, and then the stage-select and
 * skill-info requests are sent. Every lookup goes through GameObject.Find("SceneManager"), so that
 * object and its components must exist in the loaded scene.
 */
using UnityEngine;

public class ClickGoRaid : MonoBehaviour {

	/// <summary>
	/// Holds the RaidData component that all three methods read. It must carry that component, or
	/// GetComponent returns null and the first field access throws.
	/// </summary>
	public GameObject m_DataObj;
	/// <summary>
	/// Both IDs are numeric text parsed with Convert.ToInt32 in StartFising. A non-numeric value
	/// throws FormatException there, before any request is sent.
	/// </summary>
	public string m_StageID;
	public string m_RegionID;

	/// <summary>
	/// Only records the raid sequence and this object and asks to join. It does not touch the stage
	/// or fish data, which StartFising fills.
	/// </summary>
	void OnClick()
	{
		RaidData	trans	= m_DataObj.GetComponent<RaidData>();

		SharedObject2.GetInstance().g_FriendRaidFishSeq = trans.m_SuperRaidSeq;
		SharedObject2.GetInstance().g_RaidList			= gameObject;
		SharedObject2.GetInstance().g_RaidStart			= true;

		PacketSender	packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendSuperRaidJoin();	
	}	

	public void StartFising()
	{
		SharedObject2.GetInstance().g_RaidGoBtn	= true;
		SharedObject2.GetInstance().g_IsSuperRaid = true;

		RaidData	trans	= m_DataObj.GetComponent<RaidData>();
		
		PacketSender		packetSender	= GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

		// m_RegionID becomes the map ID and m_StageID the stage number. For example, "3" and "12"
		// send map 3, stage 12 in the stage-select request below.
		int iMapNum											= System.Convert.ToInt32(m_RegionID);
		int iStageNum										= System.Convert.ToInt32(m_StageID);
		
		SharedObject2.GetInstance().curFishType				= "superRaid";
		GameDataObject.GetInstance().m_iMapID				= iMapNum;
		Debug.Log("==============================================================> Insert m_iSelectedStage : " + iStageNum );
		GameDataObject.GetInstance().m_iSelectedStage		= iStageNum;

		SharedObject2.GetInstance().g_FriendRaidFishSeq		= trans.m_SuperRaidSeq;

		Debug.Log("iMap = " + m_RegionID);
		Debug.Log("iStageTime = " + m_StageID);

		// SetRaidFish runs before the two requests, so the fish values in SharedObject2 are
		// already filled when they are sent.
		SetRaidFish();

		packetSender.SendStageSelect(iMapNum, iStageNum, eScene.SCENE_STAGE_INFO);
		packetSender.SendSkillInfo();
		
		// Raised only after both requests have been sent.
		SharedObject2.GetInstance().g_RaidBtnSetFlage	= true;
	}
	
	/// <summary>
	/// Copies the selected raid fish into SharedObject2 and derives the fight values. Fish strength
	/// and movement scale by the fish's factor through lookup tables. Player tension and reeling
	/// values come from the character level, scaled by status percentages. HP, rarity, grade and
	/// time limit come straight from RaidData.
	/// </summary>
	void SetRaidFish()
	{		
		RaidData	trans	= m_DataObj.GetComponent<RaidData>();
		SharedObject2.GetInstance().curFishID 			= trans.m_FishID;
		SharedObject2.GetInstance().curFishSeq			= trans.m_SuperRaidSeq;
		SharedObject2.GetInstance().curFishHeight		= System.Convert.ToSingle(trans.m_FishHeight);
		SharedObject2.GetInstance().curFishWeight		= System.Convert.ToSingle(trans.m_FishWeight);
		SharedObject2.GetInstance().m_FishFactor		= System.Convert.ToSingle(trans.m_FishFactor);
		
		// fInfo supplies the rage tables and the base stats used below. GetFishInfo is keyed by
		// the numeric fish ID.
		cFishInfo fInfo									= XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(trans.m_FishID));
		SharedObject2.GetInstance().m_FishInfo			= fInfo;
		
		//레이지 테이블
		RageTable			rageTable					= GameObject.Find("SceneManager").GetComponent<RageTable>();			
		RageValueTable		rageValueTable				= GameObject.Find("SceneManager").GetComponent<RageValueTable>();
		rageTable.ReadTable( fInfo.m_RageTable );
		rageValueTable.ReadTable(fInfo.m_RageValueTable);
		
		//잠재능력 어댑터
		string				addLife						= GameObject.Find("SceneManager").GetComponent<FishAddLifeTable>().GetFishAddLifeValue(SharedObject2.GetInstance().m_FishFactor.ToString());
		string				addStrength					= GameObject.Find("SceneManager").GetComponent<FishAddStrengthTable>().GetFishAddStrengthValue(SharedObject2.GetInstance().m_FishFactor.ToString());		
		// The table value is a fraction added to 1. Base strength 100 with an add value of "0.2"
		// gives 100 × 1.2 = 120, and the base move value follows the same rule.
		SharedObject2.GetInstance().m_CurFishStrength	= System.Convert.ToSingle( fInfo.m_FishStrength ) * (1+ System.Convert.ToSingle(addStrength));		
		
		string				addMoveMent					= GameObject.Find("SceneManager").GetComponent<FishMoveMentTable>().GetFishAddMoveMentValue(SharedObject2.GetInstance().m_FishFactor.ToString());
		SharedObject2.GetInstance().m_CurFishBasicMoveValue	= System.Convert.ToSingle( fInfo.m_FishMoveSpeed ) * (1+ System.Convert.ToSingle(addMoveMent));
		
		
		// Max tension scales by a percentage. A level base of "500" with m_TensionEnhance 10 gives
		// 500 × 1.1 = 550. Reeling speed and tension recovery follow the same rule with their own
		// percentages.
		string			basicMaxTansionValue				= GameObject.Find("SceneManager").GetComponent<LevBasicState>().GetTensionMax(System.Convert.ToInt32( GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl ));
		SharedObject2.GetInstance().m_CurFishMaxTension		= System.Convert.ToSingle(basicMaxTansionValue) * (1 + (System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionEnhance) / 100));
		Debug.Log("basicMaxTansionValue : " + basicMaxTansionValue);
		Debug.Log("CCharacterStatusInfo.Total.m_TensionEnhance : " + CCharacterStatusInfo.Total.m_TensionEnhance);
		Debug.Log("SharedObject2.GetInstance().m_CurFishMaxTension : " + SharedObject2.GetInstance().m_CurFishMaxTension);
		
		// The player's tension starts at the fish's start tension, not at zero.
		SharedObject2.GetInstance().m_PlayerCurTension		= System.Convert.ToSingle(fInfo.m_FishStartTension);
		string			ReelingSpeed						= GameObject.Find("SceneManager").GetComponent<LevBasicState>().GetReelingSpeed(System.Convert.ToInt32( GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl ));
		SharedObject2.GetInstance().m_CurReelingSpeed		= System.Convert.ToSingle(ReelingSpeed) * (1 + (System.Convert.ToSingle(CCharacterStatusInfo.Total.m_ReelSpeed) / 100));
		string			TensionRecovery						= GameObject.Find("SceneManager").GetComponent<LevBasicState>().GetTensionRecovery(System.Convert.ToInt32( GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl ));
		SharedObject2.GetInstance().m_TensionRecovery		= System.Convert.ToSingle(TensionRecovery) * (1 + (System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionRecovery) / 100));
		string			TensionGrow							= GameObject.Find("SceneManager").GetComponent<LevBasicState>().GetTensionGrow(System.Convert.ToInt32( GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl ));
		// Tension growth is the level's base value, with no percentage bonus.
		SharedObject2.GetInstance().m_BasicTensionGrow		= System.Convert.ToSingle(TensionGrow);
		
		//표시용 Hp
		SharedObject2.GetInstance().curFishMaxHP			= System.Convert.ToSingle(trans.m_FishMaxHp);
		//현재체력
		SharedObject2.GetInstance().curFisHp				= System.Convert.ToSingle(trans.m_FishRemainHP);
		// Keeps a raid-specific copy of the remaining HP alongside curFisHp.
		SharedObject2.GetInstance().g_RaidFishCurHP			= SharedObject2.GetInstance().curFisHp;
		//물고기 등급
		SharedObject2.GetInstance().curFishRarity			= System.Convert.ToInt32(trans.m_FishRarity);
		SharedObject2.GetInstance().curFishGrade			= System.Convert.ToInt32(trans.m_FishGrade);
		SharedObject2.GetInstance().time_limit				= trans.m_TimeLimit;
		
		GameDataObject.GetInstance().m_iFightFish			= System.Convert.ToInt32(trans.m_FishID);
		
		// A second lookup of the same fish, used only for the log line.
		cFishInfo log							= XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(trans.m_FishID));			
		Debug.Log(log.m_sFileName + " : " + log.m_sKName);

		SharedObject2.GetInstance().bFriendAqua				= false;
	}
}
