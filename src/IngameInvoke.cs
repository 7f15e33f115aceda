/*
 * Handles the in-game casting and catch buttons and times the float's flight each frame, with all
 * components sharing state through the flags on the SharedObject2 singleton and the Ingame
 * component. Update counts down delayToZero, then, once the casting button is pressed and the
 * casting packet is done, runs the flight and drop timers that end in m_DropFloat. OnPress rejects
 * presses during waits and animations, hides alarm and effect objects, then routes by trigger. A
 * casting press goes to CheckFishingState in the Ready state or CastingStart in the Casting state,
 * and a catch press goes to CatchBtnClick.
 */
using UnityEngine;

public class IngameInvoke : MonoBehaviour
{
	/// <summary>
	/// Selects which button an instance stands for; OnPress compares it to choose between the
	/// casting and catch branches.
	/// </summary>
	public enum Trigger
	{
		OnClickedCastingBtn,
		OnClickedCatchBtn
	}

	public IngameInvoke.Trigger trigger;

	private float m_CheckCastingTime;

	private bool m_CheckCastingFlage;

	private bool m_CheckCastingStart;

	/// <summary>
	/// Lockout in seconds. While it is above zero, Update only counts it down and OnPress ignores
	/// every press. Any value at or below zero, including a slightly negative one left by the last
	/// subtraction, means idle.
	/// </summary>
	public float delayToZero;

	public IngameInvoke()
	{
	}

	private void Update()
	{
		// Example: delayToZero 0.5 at 60 frames per second reaches zero after about 30 frames, and
		// the flight logic resumes on the frame after that.
		if (this.delayToZero > 0f)
		{
			this.delayToZero -= Time.deltaTime;
		}
		else if (SharedObject2.GetInstance().m_CastingBtn && SharedObject2.GetInstance().m_CastingPacketDone)
		{
			// The flight timer grows only while both m_CastingBtn and m_CastingPacketDone are
			// true. CastingStart sets the first and clears the second, so timing waits until the
			// packet flag is true again.
			SharedObject2.GetInstance().m_StartFlyFloatTime += Time.deltaTime;
			// Entered once 1.5 seconds of flight have passed, or on any frame where the flight
			// flag is already cleared. The first entry with the flag still set vibrates, clears
			// the flag and resets the flight timer. The drop timer then grows on that frame and on
			// every later one.
			if (SharedObject2.GetInstance().m_StartFlyFloatTime >= 1.5f || !SharedObject2.GetInstance().m_StartFlyFloatFlage)
			{
				if (SharedObject2.GetInstance().m_StartFlyFloatFlage)
				{
					GlobalFunc.SetVibrator("2");
					SharedObject2.GetInstance().m_StartFlyFloatFlage = false;
					SharedObject2.GetInstance().m_StartFlyFloatTime = 0f;
				}
				SharedObject2.GetInstance().m_StartFlyFloatDropTime += Time.deltaTime;
			}
			// Example with the flight flag set at the start: the drop timer begins at about 1.5 s
			// and reaches 0.7 s about 2.2 s after timing starts, when m_DropFloat is set. If the
			// flight flag starts false, the drop timer runs from the first frame. Update never
			// resets the drop timer.
			if (SharedObject2.GetInstance().m_StartDropFloatFlage && SharedObject2.GetInstance().m_StartFlyFloatDropTime >= 0.7f && !SharedObject2.GetInstance().m_StartFlyFloatFlage)
			{
				SharedObject2.GetInstance().m_DropFloat = true;
				GameObject.Find("UnityCom").GetComponent<AndroidComBase>().StopVibrator();
				// Clearing the drop flag keeps this block from running again until that flag is
				// set anew.
				SharedObject2.GetInstance().m_StartDropFloatFlage = false;
			}
		}
	}

	private void OnPress(bool isPressed)
	{
		// Guards run in order, and each returns before any UI change. All of them except the delay
		// log the flag that blocked the press.
		if (this.delayToZero > 0f)
		{
			return;
		}
		if (SharedObject2.GetInstance().bWaitFightFail)
		{
			UnityEngine.Debug.Log("bWaitFightFail = " + SharedObject2.GetInstance().bWaitFightFail);
			return;
		}
		if (SharedObject2.GetInstance().bCatchfailWait)
		{
			UnityEngine.Debug.Log("bCatchfailWait = " + SharedObject2.GetInstance().bCatchfailWait);
			return;
		}
		Ingame ingame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
		if (ingame.OpeningAni)
		{
			UnityEngine.Debug.Log("OpeningAni = " + ingame.OpeningAni);
			return;
		}
		if (ingame.m_CastingWaitTimeFlage)
		{
			UnityEngine.Debug.Log("m_CastingWaitTimeFlage = " + ingame.m_CastingWaitTimeFlage);
			return;
		}
		// This hiding runs on both press and release, because it comes before the isPressed check.
		GameObject alarmPanel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_Alarm").gameObject;
		alarmPanel.transform.FindChild("Alarm_Collection").gameObject.SetActive(false);
		alarmPanel.transform.FindChild("Alarm_Aqua_Fish").gameObject.SetActive(false);
		alarmPanel.transform.FindChild("Alarm_Aqua_Gold").gameObject.SetActive(false);
		GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_casting1").gameObject.SetActive(false);
		GameObject castingAfterEffect = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/PanelEffect/Casting_After_Effect").gameObject;
		castingAfterEffect.transform.FindChild("1_Casting/BigFishCasting").gameObject.SetActive(false);
		castingAfterEffect.transform.FindChild("1_Casting/NiceCasting").gameObject.SetActive(false);
		castingAfterEffect.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(false);
		castingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
		castingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
		// When the last ground-bait flag is set and the chum quantity is empty, the chosen
		// ground-bait name is cleared and the inventory refreshed. The flag is cleared so this
		// happens once.
		if (SharedObject2.GetInstance().g_LastGBaitFlage && FishingSupplyInfo.m_ChumQty == string.Empty)
		{
			useSelectInfo.mGBaitName = string.Empty;
			GameObject.Find("Ingame").GetComponent<Ingame>().SetInventory(true);
			SharedObject2.GetInstance().g_LastGBaitFlage = false;
		}
		// Only the press edge acts from here on; a release (isPressed false) stops after the
		// hiding above.
		if (base.enabled && isPressed && this.trigger == IngameInvoke.Trigger.OnClickedCastingBtn)
		{
			// A manual cast turns off currentAuto.
			SharedObject2.GetInstance().currentAuto = false;
			PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			// g_FastGBait takes precedence and clears both flags. Otherwise, when the chum-empty
			// flag is set with a previous chum ID that is non-empty and not the excluded ID, a
			// fast-supply request is sent. The method then returns, so this press does not cast.
			if (SharedObject2.GetInstance().g_FastGBait)
			{
				SharedObject2.GetInstance().g_FastGBait = false;
				SharedObject2.GetInstance().g_ChumEmptyFlage = false;
			}
			else if (SharedObject2.GetInstance().g_ChumEmptyFlage)
			{
				SharedObject2.GetInstance().g_ChumEmptyFlage = false;
				if (SharedObject2.GetInstance().g_BeforChumID != string.Empty && SharedObject2.GetInstance().g_BeforChumID != "A0001_3_Gbait_5")
				{
					packetSender.SendFastSupplyItemInfo(SharedObject2.GetInstance().g_BeforChumID, "GBait");
					return;
				}
			}
			// The different-bait popup appears outside the tutorial and outside tutorial indices
			// 6, 7 and 8. Clearing g_BasicBaitPopUp lets the next press reach the state branches
			// below.
			if (SharedObject2.GetInstance().g_BasicBaitPopUp && !SharedObject2.GetInstance().g_BasicBaitCheckBox && !SharedObject2.GetInstance().m_IsTutorial && SharedObject2.GetInstance().g_CurTutorialIndex != "6" && SharedObject2.GetInstance().g_CurTutorialIndex != "7" && SharedObject2.GetInstance().g_CurTutorialIndex != "8")
			{
				GameObject differentBaitPopup = GameObject.Find("Ingame_Popup").transform.FindChild("Camera/Anchor/Panel/Panel_popup_different_bait").gameObject;
				differentBaitPopup.SetActive(true);
				SharedObject2.GetInstance().g_BasicBaitPopUp = false;
			}
			else if (cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Ready)
			{
				// In the Ready state the press begins a cast; in other states besides Casting it
				// does nothing.
				this.CheckFishingState();
			}
			else if (cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Casting)
			{
				// In the Casting state the same button finishes the cast and reports the result.
				this.CastingStart();
			}
		}
		else if (base.enabled && isPressed && this.trigger == IngameInvoke.Trigger.OnClickedCatchBtn)
		{
			if (SharedObject2.GetInstance().m_IsAssetBundle)
			{
				// With asset bundles, the float object is rebound to the character's float before
				// CatchBtnClick grades the catch through it.
				GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float.SetFloatObject(SharedObject2.GetInstance().g_FloatObject);
			}
			this.CatchBtnClick();
		}
	}

	/// <summary>
	/// Every path that acts clears m_CastingFlage, so a second press does nothing until
	/// CheckFishingState sets it again.
	/// </summary>
	public void CatchBtnClick()
	{
		Ingame ingame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
		if (SharedObject2.GetInstance().m_IsTutorial)
		{
			// In the tutorial nothing happens unless both m_CastingFlage and g_TutorialFloat are
			// set, and the catch is always level 1 whatever the float reports.
			if (SharedObject2.GetInstance().m_CastingFlage)
			{
				if (!SharedObject2.GetInstance().g_TutorialFloat)
				{
					return;
				}
				UnityEngine.Debug.Log("Tutorial!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_casting2").gameObject.SetActive(false);
				if (SharedObject2.GetInstance().g_TutorialNum == "2")
				{
					// Tutorial 2 starts the tension gauge at 80 and resumes the in-game loop.
					ingame.SetTensionUI(80f);
					SharedObject2.GetInstance().m_StopIngame = false;
				}
				GlobalFunc.SetVibrator("5");
				ingame.CatchResult(eCatchLevel.eCatchLevel_1);
				SharedObject2.GetInstance().m_CastingFlage = false;
			}
		}
		else if (SharedObject2.GetInstance().m_CastingFlage)
		{
			UnityEngine.Debug.Log("GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float : " + GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float);
			eCatchLevel eCatchLevel = GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float.IsCatchSuccess();
			// Level 5 counts as a failed cast and returns the fishing state to READY. Every other
			// level moves it to FIGHTING.
			if (eCatchLevel == eCatchLevel.eCatchLevel_5)
			{
				SharedObject2.GetInstance().g_CasttingFalse = true;
				SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
				SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);
			}
			else
			{
				SharedObject2.GetInstance().g_CasttingFalse = false;
				SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
				SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_FIGHTING);
			}
			// Tutorial indices 6, 7 and 8 hide the auto-fishing buttons and force a level 1
			// result. The fishing state set above still follows the real graded level.
			if (SharedObject2.GetInstance().g_CurTutorialIndex == "7" || SharedObject2.GetInstance().g_CurTutorialIndex == "8" || SharedObject2.GetInstance().g_CurTutorialIndex == "6")
			{
				GameObject autoFishingPanel = null;
				autoFishingPanel = GameObject.Find("Panel_Autofishing_Ingame");
				autoFishingPanel.transform.Find("Button_off").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Button_on").gameObject.SetActive(false);
				ingame.CatchResult(eCatchLevel.eCatchLevel_1);
			}
			else
			{
				ingame.CatchResult(eCatchLevel);
			}
			GlobalFunc.SetVibrator("5");
			SharedObject2.GetInstance().m_CastingFlage = false;
			ingame.m_LuckyCastingEffect.SetActive(false);
			// Returns the reel background to a fixed position, (270, -110, 0).
			ingame.m_Reel_BG.transform.localPosition = new Vector3(270f, -110f, 0f);
		}
	}

	public void CastingStart()
	{
		// Setting m_CastingBtn is one of the two conditions Update needs to start timing the
		// float.
		SharedObject2.GetInstance().m_CastingBtn = true;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		if (SharedObject2.GetInstance().m_IsTutorial)
		{
			GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(18u);
			GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_casting2").gameObject.SetActive(false);
			int mapID = GameDataObject.GetInstance().m_iMapID;
			int selectedStage = GameDataObject.GetInstance().m_iSelectedStage;
			UnityEngine.Debug.Log("mapID = " + mapID);
			UnityEngine.Debug.Log("selectStage = " + selectedStage);
			// With g_DoubleCasting, tutorial numbers 1, 2 and 3 send a cast to map 0 at stage 1, 2
			// or 3 with result 0. Other numbers, or null, send nothing, but the flag is still
			// cleared.
			if (SharedObject2.GetInstance().g_DoubleCasting)
			{
				string g_TutorialNum = SharedObject2.GetInstance().g_TutorialNum;
				if (g_TutorialNum != null)
				{
					if (!(g_TutorialNum == "1"))
					{
						if (!(g_TutorialNum == "2"))
						{
							if (g_TutorialNum == "3")
							{
								packetSender.SendCasting(false, 0, 3, eScene.SCENE_CASTING_OK, 0);
							}
						}
						else
						{
							packetSender.SendCasting(false, 0, 2, eScene.SCENE_CASTING_OK, 0);
						}
					}
					else
					{
						packetSender.SendCasting(false, 0, 1, eScene.SCENE_CASTING_OK, 0);
					}
				}
				SharedObject2.GetInstance().g_DoubleCasting = false;
			}
			// Clearing the packet flag pauses Update's flight timing until it is true again.
			SharedObject2.GetInstance().m_CastingPacketDone = false;
			// The lucky catch point is used when m_IsLuckyCasting is set, otherwise the normal
			// one. In the tutorial the bar is changed without reading success.
			if (SharedObject2.GetInstance().m_IsLuckyCasting)
			{
				CastingPoint luckyCatchPoint = GameObject.Find("CatchPoint_Lucky").GetComponent<CastingPoint>();
				luckyCatchPoint.ChangeStartCastingBar(false);
			}
			else
			{
				CastingPoint catchPoint = GameObject.Find("CatchPoint").GetComponent<CastingPoint>();
				catchPoint.ChangeStartCastingBar(false);
			}
		}
		else
		{
			GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(18u);
			CastingPoint castingPoint;
			if (SharedObject2.GetInstance().m_IsLuckyCasting)
			{
				castingPoint = GameObject.Find("CatchPoint_Lucky").GetComponent<CastingPoint>();
			}
			else
			{
				castingPoint = GameObject.Find("CatchPoint").GetComponent<CastingPoint>();
			}
			// Outside the tutorial the bar is stopped first, and success is then read from the
			// same catch point.
			castingPoint.SetStartCastingBar(false);
			// castingTypeNum is the casting result sent to the server. It is 1 for a successful
			// lucky cast, 2 for a successful normal cast, and 0 for a miss.
			int castingTypeNum = 0;
			if (SharedObject2.GetInstance().m_IsLuckyCasting)
			{
				castingPoint.ChangeStartCastingBar(false);
				if (castingPoint.GetCastingSuccess())
				{
					// Any successful cast sets g_NiceCasting, but only a successful lucky cast
					// also sets g_LuckCasting.
					SharedObject2.GetInstance().g_NiceCasting = true;
					SharedObject2.GetInstance().g_LuckCasting = true;
					castingTypeNum = 1;
				}
				else
				{
					SharedObject2.GetInstance().g_LuckCasting = false;
					SharedObject2.GetInstance().g_NiceCasting = false;
					castingTypeNum = 0;
				}
			}
			else
			{
				castingPoint.ChangeStartCastingBar(false);
				if (castingPoint.GetCastingSuccess())
				{
					SharedObject2.GetInstance().g_LuckCasting = false;
					SharedObject2.GetInstance().g_NiceCasting = true;
					castingTypeNum = 2;
				}
				else
				{
					SharedObject2.GetInstance().g_LuckCasting = false;
					SharedObject2.GetInstance().g_NiceCasting = false;
					castingTypeNum = 0;
				}
			}
			// A packet is sent here only when g_DoubleCasting is set. Otherwise the result stays
			// in the flags and castingTypeNum is dropped.
			if (SharedObject2.GetInstance().g_DoubleCasting)
			{
				// Raid path: while the raid guide is fighting, map 0 with stage 5 is sent,
				// otherwise the current map and stage. Both carry castingTypeNum.
				if (SharedObject2.GetInstance().g_RaidAlarmFlage)
				{
					SharedObject2.GetInstance().g_RaidBtnSetFlage = true;
					SharedObject2.GetInstance().g_SuperRaidInvite = true;
					if (SharedObject2.GetInstance().g_SuperRaidGuideFighting)
					{
						packetSender.SendRaidCasting(0, 5, eScene.SCENE_CASTING_OK, castingTypeNum);
					}
					else
					{
						packetSender.SendRaidCasting(GameDataObject.GetInstance().m_iMapID, GameDataObject.GetInstance().m_iSelectedStage, eScene.SCENE_CASTING_OK, castingTypeNum);
					}
				}
				else
				{
					// Non-raid path: the super-raid guide sends map 0 with stage 5 and result 0.
					// Tutorial 7 sends stage 4, tutorial 6 stage 6, and any other case the current
					// map and stage, all with castingTypeNum.
					if (SharedObject2.GetInstance().g_SuperRaidGuide)
					{
						packetSender.SendCasting(false, 0, 5, eScene.SCENE_CASTING_OK, 0);
					}
					else if (SharedObject2.GetInstance().g_CurTutorialIndex == "7")
					{
						packetSender.SendCasting(false, 0, 4, eScene.SCENE_CASTING_OK, castingTypeNum);
					}
					else if (SharedObject2.GetInstance().g_CurTutorialIndex == "6")
					{
						packetSender.SendCasting(false, 0, 6, eScene.SCENE_CASTING_OK, castingTypeNum);
					}
					else
					{
						packetSender.SendCasting(false, GameDataObject.GetInstance().m_iMapID, GameDataObject.GetInstance().m_iSelectedStage, eScene.SCENE_CASTING_OK, castingTypeNum);
					}
					SharedObject2.GetInstance().g_IsSuperRaid = false;
				}
				// Clearing g_DoubleCasting after sending limits this to one packet per time the
				// flag is set.
				SharedObject2.GetInstance().m_CastingPacketDone = false;
				SharedObject2.GetInstance().g_DoubleCasting = false;
				SharedObject2.GetInstance().g_CasttingFalse = false;
			}
		}
	}

	/// <summary>
	/// m_CastingFlage is set before any check, which CatchBtnClick needs. It stays set even when a
	/// check below returns without casting. The tutorial path always starts casting; the normal
	/// path first checks equipment, then line and bait supplies.
	/// </summary>
	public void CheckFishingState()
	{
		UnityEngine.Debug.Log("KMT *** CheckFishingState() ***");
		Ingame ingame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_casting1").gameObject.SetActive(false);
		SharedObject2.GetInstance().m_CastingFlage = true;
		if (SharedObject2.GetInstance().m_IsTutorial)
		{
			ingame.StartCasting();
			GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_casting1").gameObject.SetActive(false);
			GameObject tutorialCamera = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
			GameObject tipLabel = tutorialCamera.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject;
			GameObject tutorialTextBox = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;
			// Tutorial 1 shows the next casting guide and tip text, hiding the alarm popups while
			// the Ingame object exists.
			if (SharedObject2.GetInstance().g_TutorialNum == "1")
			{
				GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_casting4").gameObject.SetActive(true);
				tutorialCamera.SetActive(true);
				if (GameObject.Find("Ingame"))
				{
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
				}
				GlobalFunc.ShowTutorial("4", tipLabel);
			}
		}
		else
		{
			// If any of the six equipment counts is "0", all items are sent for repair and the
			// catch fails. The state returns to READY with g_RepairInGame set, and no cast starts.
			if (ItemCount.GetInstance().RodCount == "0" || ItemCount.GetInstance().FloatCount == "0" || ItemCount.GetInstance().AccessoryCount == "0" || ItemCount.GetInstance().HairCount == "0" || ItemCount.GetInstance().UpperCount == "0" || ItemCount.GetInstance().PantsCount == "0")
			{
				UnityEngine.Debug.Log("----------->Not Base Equip : Rod, Float, Bait");
				packetSender.SendAllRepairItem();
				ingame.CatchFail();
				SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
				SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);
				SharedObject2.GetInstance().g_RepairInGame = true;
				return;
			}
			// An empty line quantity requests a fast supply of the last line ID, or a default ID
			// if none was recorded, and returns without casting.
			if (FishingSupplyInfo.m_LineQty == string.Empty)
			{
				UnityEngine.Debug.Log("CurLineName : " + SharedObject2.GetInstance().m_LastLineID);
				if (SharedObject2.GetInstance().m_LastLineID == string.Empty)
				{
					packetSender.SendFastSupplyItemInfo("B1000_1_Fishinggut_1", "Line");
				}
				else
				{
					packetSender.SendFastSupplyItemInfo(SharedObject2.GetInstance().m_LastLineID, "Line");
				}
				return;
			}
			// Bait is checked the same way, but only after the line check passes.
			if (FishingSupplyInfo.m_BaitQty == string.Empty)
			{
				UnityEngine.Debug.Log("CurBaitName : " + SharedObject2.GetInstance().m_LastBaitID);
				if (SharedObject2.GetInstance().m_LastBaitID == string.Empty)
				{
					packetSender.SendFastSupplyItemInfo("B3010_2_Bait_1", "Bait");
				}
				else
				{
					packetSender.SendFastSupplyItemInfo(SharedObject2.GetInstance().m_LastBaitID, "Bait");
				}
				return;
			}
			// Casting starts only once the equipment, line and bait checks have all passed, and
			// the shared state moves to CASTING.
			ingame.StartCasting();
			SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
			SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_CASTING);
		}
	}

	private void OnClick()
	{
		if (base.enabled && this.trigger == IngameInvoke.Trigger.OnClickedCastingBtn)
		{
		}
		else if (base.enabled && this.trigger == IngameInvoke.Trigger.OnClickedCatchBtn)
		{
		}
	}
}
