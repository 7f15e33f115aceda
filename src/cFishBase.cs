/*
 * Holds the state of the fish being fought and, after landing, the landed fish object.
 * CreateFightingObject must run first: it loads the fish's table data, derives grade, weight and
 * strength from SharedObject2, and spawns an object named FightingFish that carries cFightingFish.
 * The state, tension, hide and position accessors read that object. GetFishTypeData and
 * GetFishHideRecoveryLife scale the current fish's strength, movement and recovery by GlobalTable
 * rates for its type and state, then lower them by the character's resistances in
 * CCharacterStatusInfo.Total.
 */
using UnityEngine;
using System;

public class cFishBase
{
	private GameObject m_FishObject;
	private GameObject m_FightingObject;
	
	/// <summary>
	/// This lookup runs when the object is constructed, so a SceneManager object with a GlobalTable
	/// must exist then, or construction throws.
	/// </summary>
	private GlobalTable m_GlobalTable = GameObject.Find("SceneManager").GetComponent<GlobalTable>();

    public cFishInfo m_FishInfo;
    
    /// <summary>
    /// SetFightingFishInfo clamps this to 0..15 and uses it as the percentage of max HP already
    /// removed.
    /// </summary>
    public int m_iStartAttack;
    public stFightingInfo m_FightingFishInfo;
    /// <summary>
    /// GetFishTypeData zeroes this and returns it when no state and type pair matches.
    /// </summary>
    private FishTypeData m_GabegeValue;



    /// <summary>
    /// The table data is loaded first because SetFightingFishInfo reads m_FishInfo; the effect is
    /// then placed at the float's local position and the Ingame UI is updated to the same spot.
    /// </summary>
    public void CreateFightingObject()
    {
	    m_FishInfo = XmlDatabase.GetInstance().GetFishInfo(GameDataObject.GetInstance().m_iFightFish);

        SetFightingFishInfo();
		
        m_FightingObject = cFileClass.GetInstance().LoadPrefabData("3D/Prefebs/effect_fishfighting");
        GameObject kFishFloat = GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float.GetFloatObject();
        m_FightingObject.transform.localPosition = (kFishFloat.transform.localPosition);
		
		Ingame kInGameScriptObj = (Ingame )GameObject.Find("Ingame").GetComponent("Ingame");
		
		kInGameScriptObj.UpdateFishUI(kFishFloat.transform.localPosition); // MODIFY : 2013.07.12 Floating Location
		
        // GetFishTypeData finds the object by the name FightingFish, and Reset can run only after
        // the component has been added.
        m_FightingObject.AddComponent("cFightingFish");
        m_FightingObject.name = "FightingFish";
        m_FightingObject.GetComponent<cFightingFish>().Reset();
    }

    /// <summary>
    /// Only the grade is set when no table data was found for the fish; everything else needs
    /// m_FishInfo.
    /// </summary>
    private void SetFightingFishInfo()
    {
        float ratio = 0.0f;
        m_FightingFishInfo.m_iRate = System.Convert.ToInt32(SharedObject2.GetInstance().curFishGrade);
        if (m_FightingFishInfo.m_iRate == 1)
        {
            ratio = 0.2f;
        }
        if (m_FightingFishInfo.m_iRate == 2)
        {
            ratio = 0.4f;
        }
        if (m_FightingFishInfo.m_iRate == 3)
        {
            ratio = 0.6f;
        }
        if (m_FightingFishInfo.m_iRate == 4)
        {
            ratio = 0.8f;
        }
        if (m_FightingFishInfo.m_iRate == 5)
        {
            ratio = 1.0f;
        }

		if(m_FishInfo != null)
		{
			// Starts loop sound 42 for rarity above 3, otherwise sound 3.
			if(m_FishInfo.m_iRarity > 3) GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(42, true);
			else GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(3, true);
		
	        float curMax = m_FishInfo.m_fMinLength + (m_FishInfo.m_fMaxLength - m_FishInfo.m_fMinLength) * ratio;
	        float curMin = m_FishInfo.m_fMinLength + (m_FishInfo.m_fMaxLength - m_FishInfo.m_fMinLength) * (ratio - 0.2f);
	        m_FightingFishInfo.m_fWeight = SharedObject2.GetInstance().curFishWeight;

	        // When m_RaidLife is not "-1", full strength comes from m_RaidFishFullLife; otherwise
	        // it comes from curFishMaxHP.
	        if (SharedObject2.GetInstance().m_RaidLife != "-1")
	        {
	            m_FightingFishInfo.m_fStrength = SharedObject2.GetInstance().m_RaidFishFullLife;
			}
			else
	        {
	            m_FightingFishInfo.m_fStrength = SharedObject2.GetInstance().curFishMaxHP;
			}
	        // Keeps the opening damage within 0 to 15 percent: 20 becomes 15 and -3 becomes 0.
	        if (m_iStartAttack > 15)
	        {
               UnityEngine.Debug.Log("H_111");
	            m_iStartAttack = 15;
	        }
	        else if (m_iStartAttack < 0)
	        {
                UnityEngine.Debug.Log("H_222");
	            m_iStartAttack = 0;
	        }

            // A non-positive max HP is replaced by the current HP so that the remaining-strength
            // formula below has a base.
            if (SharedObject2.GetInstance().curFishMaxHP <= 0.0f)
            {
                UnityEngine.Debug.Log("H_333");
                // 핵 체크용
                SharedObject2.GetInstance().curFishMaxHP = SharedObject2.GetInstance().curFisHp;
            }

	        // With no current HP left, the fish is reported through SendHackInfo and the
	        // application quits; return skips the remaining-strength step, and Application.Quit
	        // does nothing in the editor.
	        if (SharedObject2.GetInstance().curFisHp <= 0.0f)
	        {
               UnityEngine.Debug.Log("H_444");
	            // 핵입니다.

	            cFishInfo FishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(SharedObject2.GetInstance().curFishID));
	            PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
	            sender.SendHackInfo(FishInfo);

	            Application.Quit();
	            return;
	        }

	        // Max HP less the opening percentage, even in the raid case: max HP 1000 and
	        // m_iStartAttack 15 give 1000 - 150 = 850.
	        m_FightingFishInfo.m_fRemainStrength = SharedObject2.GetInstance().curFishMaxHP - (SharedObject2.GetInstance().curFishMaxHP * (m_iStartAttack * 0.01f));
		}
    }

    /// <summary>
    /// Clearing the field makes later calls do nothing and lets the accessors below return their
    /// no-fight defaults.
    /// </summary>
    public void DestroyFightingFish()
    {
        if (m_FightingObject != null)
        {
            UnityEngine.Object.Destroy(m_FightingObject);
            m_FightingObject = null;
        }
    }

    /// <summary>
    /// Returns eFightingFishState_None when no fighting object exists, without reading the
    /// component.
    /// </summary>
    public eFightingFishState GetFightingFishState()
    {
        if (m_FightingObject == null)
        {
            return eFightingFishState.eFightingFishState_None;
        }

        cFightingFish script = (cFightingFish)m_FightingObject.GetComponent("cFightingFish");
        return script.m_eFishState;
    }

    /// <summary>
    /// Unlike the getters, this needs a fighting object to exist.
    /// </summary>
    public void SetFightingFishState(eFightingFishState state)
    {
        cFightingFish script = (cFightingFish)m_FightingObject.GetComponent("cFightingFish");
        script.m_eFishState = state;
    }

    /// <summary>
    /// Returns 0 when no fighting object exists; otherwise it asks cFightingFish, as
    /// GetFightingFishHideValue also does.
    /// </summary>
    public float GetFightingFishTensionOffset()
    {
        if (m_FightingObject == null)
        {
            return 0.0f;
        }
		
        cFightingFish script = (cFightingFish)m_FightingObject.GetComponent("cFightingFish");
        return script.GetFightingFishTensionOffset();
    }

    public float GetFightingFishHideValue()
    {
        if (m_FightingObject == null)
        {
            return 0.0f;
        }

        cFightingFish script = (cFightingFish)m_FightingObject.GetComponent("cFightingFish");
        return script.GetFightingFishHideValue();
    }

    /// <summary>
    /// Needs a fighting object; by default Translate moves along the object's own local axes.
    /// </summary>
    public void SubFighingFishPos(Vector3 vPosOffset)
    {
        vPosOffset.y = 0.0f;    // 하늘, 땅 위로는 이동이 없게 한다.
        m_FightingObject.transform.Translate(vPosOffset);
    }

    /// <summary>
    /// Returns the world position, or the origin when no fight is in progress.
    /// </summary>
    public Vector3 GetFightingFishPos()
    {
        Vector3 vPos = new Vector3(0.0f, 0.0f, 0.0f);
        if (m_FightingObject == null)
        {
            return vPos;
        }
        return m_FightingObject.transform.position;
    }

    /// <summary>
    /// Stores the landed fish and adds cFishAnimation to it; GetLandingFish returns the same
    /// object.
    /// </summary>
    public void SetLandingFish(GameObject oFish)
    {
        m_FishObject = oFish;
        m_FishObject.AddComponent("cFishAnimation");
    }

    public GameObject GetLandingFish()
    {
        return m_FishObject;
    }

    /// <summary>
    /// Finds the object named FightingFish, so CreateFightingObject must have run. Its state picks
    /// the rule: Normal uses base values for types 1 to 4, while Rage and Crazy scale them by
    /// GlobalTable keys for the type.
    /// </summary>
    public FishTypeData GetFishTypeData(string fishType)
    {
        GameObject fightingfish = UnityEngine.GameObject.Find("FightingFish");
        eFightingFishState objectState = fightingfish.GetComponent<cFightingFish>().GetFishState();

        // The fallback is zeroed on every call, so an unmatched state or type gives all-zero
        // values.
        m_GabegeValue.m_FishLifeRecovery = 0.0f;
        m_GabegeValue.m_FishMoveMent = 0.0f;
        m_GabegeValue.m_FishMoveMentInHold = 0.0f;
        m_GabegeValue.m_FishStrength = 0.0f;

        switch (objectState)
        {
            case eFightingFishState.eFightingFishState_Normal:
                switch (fishType)
                {
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                        return GetNormalFishTypeData(eFightingFishState.eFightingFishState_Normal);
                }
                break;
            case eFightingFishState.eFightingFishState_Rage:
                switch (fishType)
                {
                    case "1":
                        return GetFishTypeData("Normal_Fish_Rage_Str_Inc", "Normal_Fish_Rage_Movement_Inc", "Normal_Fish_Rage_Liferecovery_Inc", "Normal_Fish_Rage_HoldMovement_Inc");
						
                    case "2":
                        return GetFishTypeData("Healthy_Fish_Rage_Str_Inc", "Healthy_Fish_Rage_Movement_Inc", "Healthy_Fish_Rage_Liferecovery_Inc", "Healthy_Fish_Rage_HoldMovement_Inc");
						
                    case "3":
                        return GetFishTypeData("Speedy_Fish_Rage_Str_Inc", "Speedy_Fish_Rage_Movement_Inc", "Speedy_Fish_Rage_Liferecovery_Inc", "Speedy_Fish_Rage_HoldMovement_Inc");
						
                    case "4":
                        return GetFishTypeData("Weighty_Fish_Rage_Str_Inc", "Weighty_Fish_Rage_Movement_Inc", "Weighty_Fish_Rage_Liferecovery_Inc", "Weighty_Fish_Rage_HoldMovement_Inc");
                }
                break;
            case eFightingFishState.eFightingFishState_Crazy:
                switch (fishType)
                {
                    case "1":
                        return GetFishTypeData("Normal_Fish_Crazy_Str_Inc", "Normal_Fish_Crazy_Movement_Inc", "Normal_Fish_Crazy_Liferecovery_Inc", "Normal_Fish_Crazy_HoldMovement_Inc");
						
                    case "2":
                        return GetFishTypeData("Healthy_Fish_Crazy_Str_Inc", "Healthy_Fish_Crazy_Movement_Inc", "Healthy_Fish_Crazy_Liferecovery_Inc", "Healthy_Fish_Crazy_HoldMovement_Inc");
						
                    case "3":
                        return GetFishTypeData("Speedy_Fish_Crazy_Str_Inc", "Speedy_Fish_Crazy_Movement_Inc", "Speedy_Fish_Crazy_Liferecovery_Inc", "Speedy_Fish_Crazy_HoldMovement_Inc");
						
                    case "4":
                        return GetFishTypeData("Weighty_Fish_Crazy_Str_Inc", "Weighty_Fish_Crazy_Movement_Inc", "Weighty_Fish_Crazy_Liferecovery_Inc", "Weighty_Fish_Crazy_HoldMovement_Inc");
                }
                break;
        }
		
        return m_GabegeValue;
    }


    /// <summary>
    /// Keeps base strength, cuts movement by the character's m_FishMoveJam percent and sets no
    /// recovery or hold movement: base move 10 with jam 25 gives 7.5.
    /// </summary>
    private FishTypeData GetNormalFishTypeData(eFightingFishState state)
    {
        FishTypeData curFishStatus = new FishTypeData();
        curFishStatus.m_FishStrength = SharedObject2.GetInstance().m_CurFishStrength;

        curFishStatus.m_FishMoveMent = SharedObject2.GetInstance().m_CurFishBasicMoveValue * (1 - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishMoveJam) / 100);
        curFishStatus.m_FishLifeRecovery = 0.0f;
        curFishStatus.m_FishMoveMentInHold = 0.0f;
		
        return curFishStatus;
    }

    /// <summary>
    /// Gives the same values as the private overload but needs no instance.
    /// </summary>
    public static FishTypeData GetNormalFishTypeData()
    {
        FishTypeData curFishStatus = new FishTypeData();
        curFishStatus.m_FishStrength = SharedObject2.GetInstance().m_CurFishStrength;

		
        curFishStatus.m_FishMoveMent = SharedObject2.GetInstance().m_CurFishBasicMoveValue * (1 - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishMoveJam) / 100);
        curFishStatus.m_FishLifeRecovery = 0.0f;
        curFishStatus.m_FishMoveMentInHold = 0.0f;
		
        return curFishStatus;
    }
    
    /// <summary>
    /// Each argument is a GlobalTable key; its value is a rate added to 1, or for recovery a
    /// fraction of current HP.
    /// </summary>
    private FishTypeData GetFishTypeData(string strengthValue, string moveMentValue, string recoveryLifeValue, string moveMentPerValue)
    {
        FishTypeData curFishStatus = new FishTypeData();

        // Example: strength 100 with rate 0.5 gives 150; movement 10 with rate 0.2 and jam 10
        // gives 10 * 1.2 * 0.9 = 10.8.
        curFishStatus.m_FishStrength = SharedObject2.GetInstance().m_CurFishStrength * (1+System.Convert.ToSingle(m_GlobalTable.GetFishStateValueByType(strengthValue)));
        curFishStatus.m_FishMoveMent = SharedObject2.GetInstance().m_CurFishBasicMoveValue * (1 + System.Convert.ToSingle(m_GlobalTable.GetFishStateValueByType(moveMentValue))) * (1 - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishMoveJam) / 100);
        // HP 200, rate 0.01 and m_FishRecoveryResist 20 give 200 * 0.01 * 0.8 = 1.6.
        curFishStatus.m_FishLifeRecovery = SharedObject2.GetInstance().curFisHp * System.Convert.ToSingle(m_GlobalTable.GetFishStateValueByType(recoveryLifeValue))* (1 - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishRecoveryResist) / 100);

        // Scales movement by the hold rate and by how far fish strength exceeds the character's
        // Atk: 10.8, rate 0.5, strength 150, Atk 100 and resist 0 give 10.8 * 0.5 * 1.5 = 8.1.
        curFishStatus.m_FishMoveMentInHold = curFishStatus.m_FishMoveMent *
            (System.Convert.ToSingle(m_GlobalTable.GetFishStateValueByType(moveMentPerValue)) *
            (1 + ((curFishStatus.m_FishStrength - System.Convert.ToSingle(CCharacterStatusInfo.Total.Atk))/ System.Convert.ToSingle(CCharacterStatusInfo.Total.Atk)))) * (1 - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_HoldMoveResist) / 100);


        // The cap means a fish never moves faster while held than it does freely.
        if (curFishStatus.m_FishMoveMentInHold >= curFishStatus.m_FishMoveMent)
        {
            curFishStatus.m_FishMoveMentInHold = curFishStatus.m_FishMoveMent;
        }

        return curFishStatus;
    }

    /// <summary>
    /// Current HP times the fish's m_FishSbgRecovery, raised by the type's GlobalTable rate and
    /// lowered by m_FishRecoveryResist: HP 500, 0.02, rate 0.5 and resist 10 give 13.5.
    /// </summary>
    public float GetFishHideRecoveryLife()
    {
        switch (SharedObject2.GetInstance().m_FishInfo.m_FishType)
        {
            case "1":
                {
                    return SharedObject2.GetInstance().curFisHp *
                        System.Convert.ToSingle(SharedObject2.GetInstance().m_FishInfo.m_FishSbgRecovery) *
                        (1 + System.Convert.ToSingle(m_GlobalTable.GetFishStateValueByType("Normal_Fish_Sbg_Sbgrecovery_Inc"))) * (1 - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishRecoveryResist) / 100);
                }
            case "2":
                {
                    return SharedObject2.GetInstance().curFisHp *
                        System.Convert.ToSingle(SharedObject2.GetInstance().m_FishInfo.m_FishSbgRecovery) *
                        (1 + System.Convert.ToSingle(m_GlobalTable.GetFishStateValueByType("Healthy_Fish_Sbg_Sbgrecovery_Inc"))) * (1 - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishRecoveryResist) / 100);

                }
            case "3":
                {
                    return SharedObject2.GetInstance().curFisHp *
                        System.Convert.ToSingle(SharedObject2.GetInstance().m_FishInfo.m_FishSbgRecovery) *
                        (1 + System.Convert.ToSingle(m_GlobalTable.GetFishStateValueByType("Speedy_Fish_Sbg_Sbgrecovery_Inc"))) * (1 - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishRecoveryResist) / 100);
                }
            case "4":
                {
                    return SharedObject2.GetInstance().curFisHp *
                        System.Convert.ToSingle(SharedObject2.GetInstance().m_FishInfo.m_FishSbgRecovery) *
                        (1 + System.Convert.ToSingle(m_GlobalTable.GetFishStateValueByType("Healthy_Fish_Sbg_Sbgrecovery_Inc"))) * (1 - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishRecoveryResist) / 100);

                }
        }
        // A fish type other than 1 to 4 gives no recovery.
        return 0.0f;
    }
}
