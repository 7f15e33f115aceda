/*
 * Drives the in-game auto-fishing flow each frame from shared game state. It shows and hides the
 * auto-fishing panel's buttons, and while auto mode is on it stops the casting bar, sends the
 * casting packet and forces a catch once the float sinks. LandingSuccessAutoBtn and ReleaseAutoBtn
 * set flags in SharedObject2 that make Update return early, and HideLandingAutoBtn clears those
 * flags again. InGameStateChecker keeps a copy of the previous game state, so its reset runs once
 * each time the state changes to Ready.
 */
using UnityEngine;

public class AutoChecker : MonoBehaviour 
{
	public GameObject Btn1;
	public GameObject Btn2;
	public GameObject Txt;

	public void LandingSuccessAutoBtn()
	{
		// While this flag is set, Update returns before doing any auto-fishing work.
		SharedObject2.GetInstance().AutoLandingSuccess = true;
		bool bBaitConsum = false;
		// The bait counts only when SavedBaitID equals an ID in AutoBaitTable's list. If the list
		// is empty, no Success button is shown.
		for (int i = 0; i < AutoBaitTable.AutoBaitlist.Count; ++i) // 자동낚시로 사용가능한 미끼인지 체크
		{
			AutoBaitInfo autoInfo = AutoBaitTable.AutoBaitlist[i];
			if (autoInfo.ID == SharedObject2.GetInstance().SavedBaitID)
			{
				bBaitConsum = true;
				break;
			}
		}
		GameObject AutoUi = GameObject.Find ("Panel_Autofishing_Ingame");
		if (AutoUi != null) {
			// All six buttons are hidden first so that at most one Success button is left visible.
			// A Success button appears only for a listed bait with a non-empty SavedBaitQty:
			// on_Success when auto is off, off_Success when it is on.
			AutoUi.transform.Find ("Button_off").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_on").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_off_Success").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_on_Success").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_off_Release").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_on_Release").gameObject.SetActive (false);
			if(bBaitConsum && SharedObject2.GetInstance().SavedBaitQty != string.Empty)
			{
				if(!SharedObject2.GetInstance().currentAuto)
				{
					AutoUi.transform.Find ("Button_on_Success").gameObject.SetActive (true);
				}
				else
				{
					AutoUi.transform.Find ("Button_off_Success").gameObject.SetActive (true);
				}
			}
		}
	}

	public void ReleaseAutoBtn()
	{
		// The landing-success flag is cleared before release is set, so only one landing mode is
		// active. Either flag still blocks Update.
		SharedObject2.GetInstance().AutoLandingSuccess = false;
		SharedObject2.GetInstance().AutoRelease = true;
		bool bBaitConsum = false;
		for (int i = 0; i < AutoBaitTable.AutoBaitlist.Count; ++i) // 자동낚시로 사용가능한 미끼인지 체크
		{
			AutoBaitInfo autoInfo = AutoBaitTable.AutoBaitlist[i];
			if (autoInfo.ID == SharedObject2.GetInstance().SavedBaitID)
			{
				bBaitConsum = true;
				break;
			}
		}
		GameObject AutoUi = GameObject.Find ("Panel_Autofishing_Ingame");
		if (AutoUi != null) {
			AutoUi.transform.Find ("Button_off").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_on").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_off_Success").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_on_Success").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_off_Release").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_on_Release").gameObject.SetActive (false);
			// The same rule as the success path applies: a Release button appears only for a
			// listed bait with a non-empty quantity string.
			if(bBaitConsum && SharedObject2.GetInstance().SavedBaitQty != string.Empty)
			{
				if(!SharedObject2.GetInstance().currentAuto)
				{
					AutoUi.transform.Find ("Button_on_Release").gameObject.SetActive (true);
				}
				else
				{
					AutoUi.transform.Find ("Button_off_Release").gameObject.SetActive (true);
				}
			}
		}

	}

	/// <summary>
	/// Clearing both flags lets Update resume its auto branches on the next frame. The plain on/off
	/// buttons are not touched here.
	/// </summary>
	public void HideLandingAutoBtn()
	{
		SharedObject2.GetInstance().AutoLandingSuccess = false;
		SharedObject2.GetInstance().AutoRelease = false;
		GameObject AutoUi = GameObject.Find ("Panel_Autofishing_Ingame");
		if (AutoUi != null) {
			AutoUi.transform.Find ("Button_off_Success").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_on_Success").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_off_Release").gameObject.SetActive (false);
			AutoUi.transform.Find ("Button_on_Release").gameObject.SetActive (false);
		}
	}
	private void InGameStateChecker()
	{
		// Copying the current state into m_ePrevGameState means the block runs only on the frame
		// the state changes, not on every frame spent in Ready.
		if(cStage.GetInstance().m_eGameState != cStage.GetInstance().m_ePrevGameState)
		{
			cStage.GetInstance().m_ePrevGameState = cStage.GetInstance().m_eGameState;
			if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Ready)
			{
				Vector3 castingPos = new Vector3(0f, 40f, -680f);
				Vector3 gbaitPos = new Vector3(0f, -50f, -680f);
				Vector3 baitPos = new Vector3(0f, -140f, -680f);
				GameObject gameobj = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/PanelEffect/Casting_After_Effect").gameObject;

				// The three effect groups are moved back to fixed local positions before their
				// child effects are hidden, so each cast starts from the same layout.
				gameobj.transform.FindChild("1_Casting").localPosition = castingPos;
				gameobj.transform.FindChild("2_Gbait").localPosition = gbaitPos;
				gameobj.transform.FindChild("3_Bait").localPosition = baitPos;

				//캐스팅 시작할때 PanelEffect의 자식오브젝트를 다비활성화 시켜준다. 대신 캐스팅시작 연출은 하지않는다.
				gameobj.transform.FindChild("1_Casting/NiceCasting").gameObject.SetActive(false);
				gameobj.transform.FindChild("1_Casting/BigFishCasting").gameObject.SetActive(false);
				gameobj.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(false);
				gameobj.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
				gameobj.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
			}
		}
	}

	void Update () 
	{
		// The state check runs on every frame, before the early returns, so the Ready reset still
		// happens when auto is off.
		InGameStateChecker();
		GameObject autoUi = GameObject.Find("Panel_Autofishing_Ingame");

		// Nothing below runs during Landing or LandingX, while a landing-success or release choice
		// is pending, or while auto is off.
		if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Landing || 
		   cStage.GetInstance().m_eGameState == eIngameState.eIngameState_LandingX)
			return;

		if(SharedObject2.GetInstance().AutoLandingSuccess)
			return;
		if(SharedObject2.GetInstance().AutoRelease)
			return;

		if(!SharedObject2.GetInstance().currentAuto)
			return;
		// The branches below are exclusive. Fighting does nothing, and FloatSink is checked before
		// the Casting and Waiting states.
		if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Fighting)
		{
			//do nothing
		}
		else if(SharedObject2.GetInstance().FloatSink)
		{
			if(autoUi != null)
			{
				autoUi.transform.Find("Button_off").gameObject.SetActive(false);
				autoUi.transform.Find("Button_on").gameObject.SetActive(false);
			}
			
			GameObject.Find("Ingame").GetComponent<Ingame>().CatchBtn.SetActive(false);
			
			// The catch fires half a second after AutoCatchWaitTime2. For example, if it was set
			// at 12.0 s, the first frame with Time.time above 12.5 forces the catch. Until then
			// the branch only keeps the buttons hidden.
			if(SharedObject2.GetInstance().AutoCatchWaitTime2 + 0.5f < Time.time)
			{
				if(SharedObject2.GetInstance().m_IsAssetBundle)
				{
					// When asset bundles are used and FightingCamera already exists, FloatSink is
					// cleared and nothing else happens. Otherwise the shared float object is given
					// to the character's float before the catch.
					if(GameObject.Find("FightingCamera") != null)
					{
						//FightingCamera가 생성되었으면 이제 필요치가 없다
						SharedObject2.GetInstance().FloatSink = false;
						return;

					}
					Debug.Log ("m_float : "+GameDataObject.GetInstance ().m_MyCharacter.m_CharacterItem.m_Float);
					Debug.Log ("g_float : "+ SharedObject2.GetInstance ().g_FloatObject);
					GameDataObject.GetInstance ().m_MyCharacter.m_CharacterItem.m_Float.SetFloatObject (SharedObject2.GetInstance ().g_FloatObject);
				}
				int randNumber = UnityEngine.Random.Range(1,101);
				eCatchLevel catchLevel = eCatchLevel.eCatchLevel_1;
				
				Ingame scriptIngame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
				// The state change, together with clearing FloatSink and both wait flags below,
				// stops this catch from firing again on later frames.
				cStage.GetInstance().m_eGameState = eIngameState.eIngameState_Fighting;
				scriptIngame.CatchResult( catchLevel );
				GlobalFunc.SetVibrator("5");
				
				SharedObject2.GetInstance().m_CastingFlage = false;
				SharedObject2.GetInstance().bAutoCatchWait = false;
				SharedObject2.GetInstance().bAutoCatchWait2 = false;
				SharedObject2.GetInstance().FloatSink = false;
				GameObject.Find("Ingame").GetComponent("Ingame").GetComponent<Ingame>().m_LuckyCastingEffect.SetActive(false);
			}
		}
		else if(cStage.GetInstance().m_eGameState  == eIngameState.eIngameState_Casting)
		{
			if(autoUi != null)
			{
				autoUi.transform.Find("Button_off").gameObject.SetActive(false);
				autoUi.transform.Find("Button_on").gameObject.SetActive(false);
			}
			
			GameObject.Find("Ingame").GetComponent<Ingame>().CatchBtn.SetActive(false);
			GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.SetActive(false);
			
			// bAutoCastingBar acts as a one-shot trigger and is cleared inside this block. The
			// casting bar is stopped and a packet sent once per trigger; otherwise the Casting
			// branch only hides buttons.
			if(SharedObject2.GetInstance().bAutoCastingBar)
			{
				Debug.Log("CastingBar");
				// Records when the auto cast finished.
				SharedObject2.GetInstance().AutoCatchWaitTime = Time.time;
				SharedObject2.GetInstance().m_CastingBtn = true;
				SharedObject2.GetInstance().bAutoCastingBar = false;
				
				GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(18u);
				
				Debug.Log("XYZ AutoChecker --- SharedObject2.GetInstance().m_IsLuckyCasting:"+SharedObject2.GetInstance().m_IsLuckyCasting);
				if(GameObject.Find("CatchPoint_Lucky") != null)
					Debug.Log("XYZ AutoChecker --- catchpoint.GetCastingSuccess():"+ GameObject.Find("CatchPoint_Lucky").GetComponent<CastingPoint>().GetCastingSuccess());
				else
					Debug.Log("XYZ AutoChecker --- catchpoint.GetCastingSuccess():null");
				
				// Casting result code: 1 for success on the lucky catch point, 2 for success on
				// the normal one, and 0 for failure on either.
				int iSuccesCasting = 0;
				if(SharedObject2.GetInstance().m_IsLuckyCasting)
				{
					// Returning here happens after bAutoCastingBar was already cleared, so no
					// packet is sent for this trigger.
					if(GameObject.Find("CatchPoint_Lucky") == null)
						return;
					CastingPoint castingControl = GameObject.Find("CatchPoint_Lucky").GetComponent<CastingPoint>();
					castingControl.ChangeStartCastingBar(false);
					if(castingControl.GetCastingSuccess())
						iSuccesCasting = 1;
					else
						iSuccesCasting = 0;
				}
				else
				{
					if(GameObject.Find("CatchPoint") == null)
						return;
					CastingPoint castingControl = GameObject.Find("CatchPoint").GetComponent<CastingPoint>();
					castingControl.ChangeStartCastingBar(false);
					if(castingControl.GetCastingSuccess())
						iSuccesCasting = 2;
					else
						iSuccesCasting = 0;
				}
				
				// A raid alarm takes priority and also sets the raid button and invite flags.
				// Tutorial index "6" sends map 0 and stage 6. Otherwise the packet uses the
				// current map and the selected stage.
				PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
				if(SharedObject2.GetInstance().g_RaidAlarmFlage)
				{
					SharedObject2.GetInstance().g_RaidBtnSetFlage = true;
					SharedObject2.GetInstance().g_SuperRaidInvite = true;
					packetSender.SendRaidCasting (GameDataObject.GetInstance().m_iMapID, GameDataObject.GetInstance().m_iSelectedStage, eScene.SCENE_CASTING_OK, iSuccesCasting);
				}
				else if(SharedObject2.GetInstance().g_CurTutorialIndex == "6")
				{
					packetSender.SendCasting(true, 0, 6, eScene.SCENE_CASTING_OK, iSuccesCasting);
				}
				else
				{
					packetSender.SendCasting(true, GameDataObject.GetInstance().m_iMapID, GameDataObject.GetInstance().m_iSelectedStage, eScene.SCENE_CASTING_OK, iSuccesCasting);
				}
				
				SharedObject2.GetInstance().m_CastingPacketDone = false;
			}
		}
		else if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Waiting)
		{
			// In the Waiting state the branch only keeps the on/off and catch buttons hidden each
			// frame.
			if(autoUi != null)
			{
				autoUi.transform.Find("Button_off").gameObject.SetActive(false);
				autoUi.transform.Find("Button_on").gameObject.SetActive(false);
			}
			
			GameObject.Find("Ingame").GetComponent<Ingame>().CatchBtn.SetActive(false);
		}

	}
}
