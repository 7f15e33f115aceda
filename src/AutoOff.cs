/*
 * Turns auto fishing off when its button is clicked, except at tutorial index "6", where only the
 * restart and retry flags are cleared. It resets the shared auto-fishing flags, then shows the
 * "turn on" button that fits Landing, LandingR or any other state. In Ready it also restores the
 * casting button and the alarm icons; in Fighting it shows the plain on button.
 */
using UnityEngine;

public class AutoOff : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease
	}
	
	public Trigger trigger;
	
	void OnClick()
	{
		Debug.Log("******** AutoOff.OnClick().cStage.GetInstance().m_eGameState:"+ cStage.GetInstance().m_eGameState);
		Debug.Log ("*** AutoFishingRestart:"+GameObject.Find("Ingame").GetComponent<Ingame>().AutoFishingRestart);
		// These flags are cleared before the tutorial check, so even during the tutorial a click
		// stops auto restart and retry.
		GameObject.Find("Ingame").GetComponent<Ingame>().AutoFishingRestart = false;
		
		SharedObject2.GetInstance().bAutoRetry = false;
		
		if(SharedObject2.GetInstance ().g_CurTutorialIndex == "6")
		{
			return;
		}
		SharedObject2.GetInstance().currentAuto = false;
		
		if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Landing ||
		   cStage.GetInstance().m_eGameState == eIngameState.eIngameState_LandingX)
		{
			// The last-bait flags are reset only when auto is turned off during Landing or
			// LandingX.
			SharedObject2.GetInstance().RecvLastBait = false;
			SharedObject2.GetInstance().LastBait = false;
			SharedObject2.GetInstance().LastBaitRelease = false;
		}
		
		SharedObject2.GetInstance().AutoPopupCount = 0;
		SharedObject2.GetInstance().AutoPopupStart = false;
		SharedObject2.GetInstance().AutoResultNumberCount = false;
		SharedObject2.GetInstance().raidFishItemGet = false;
		SharedObject2.GetInstance().bAutoCastingBar = false;
		SharedObject2.GetInstance ().bAutoCatchWait = false;
		SharedObject2.GetInstance ().bAutoCatchWait2 = false;
		SharedObject2.GetInstance().waitAutoFishingPopup = false;
		
		GameObject autoUI= null;

		// In LandingX the panel under Ingame/LandingX is used; every other state uses the in-game
		// panel. If the lookup fails, all the button changes below are skipped.
		if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_LandingX) {
			autoUI = GameObject.Find("Ingame/LandingX/Panel_Autofishing");
		}
		else {
				autoUI = GameObject.Find("Panel_Autofishing_Ingame");
		}

		Debug.Log ("*** XYZ AutoOff.OnCLick().autoUI:"+autoUI);
		if(autoUI != null)
		{
			// Landing shows on_Success. LandingR hides all four landing buttons and then shows
			// on_Release. Any other state, LandingX included, swaps off for on.
			if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Landing)
			{
				autoUI.transform.Find("Button_off_Success").gameObject.SetActive(false);
				autoUI.transform.Find("Button_on_Success").gameObject.SetActive(true);
			}
			else if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_LandingR)
			{
				autoUI.transform.Find("Button_off_Success").gameObject.SetActive(false);
				autoUI.transform.Find("Button_on_Success").gameObject.SetActive(false);
				autoUI.transform.Find("Button_off_Release").gameObject.SetActive(false);
				autoUI.transform.Find("Button_on_Release").gameObject.SetActive(true);
			}
			else
			{
				autoUI.transform.Find("Button_off").gameObject.SetActive(false);
				autoUI.transform.Find("Button_on").gameObject.SetActive(true);
			}
			autoUI.transform.Find("Panel_Count").gameObject.SetActive(false);
			
			Debug.Log ("*** XYZ AutoOff.OnCLick().autoUI.transform.Find(Panel_TopText):"+autoUI.transform.Find("Panel_TopText"));
			// Both the panel's own TopText child and the one at the absolute UI path are hidden,
			// each only if it is found.
			if(autoUI.transform.FindChild("Panel_TopText") != null)
				autoUI.transform.FindChild("Panel_TopText").gameObject.SetActive(false); 
			


			if(GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Panel_TopText/Panel_Autofishing_Ingame/Panel_TopText") != null)
			{
				GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Panel_TopText/Panel_Autofishing_Ingame/Panel_TopText").SetActive(false);
				
			}
		}
		
		
		if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Ready)
		{
			if(GameObject.Find("Main Camera") != null)
			{
				// After a retry click the casting button stays hidden; otherwise it is shown.
				if(!SharedObject2.GetInstance().g_RetryBtnClick)
				{
					Debug.Log ("m_UIIngame 1111111111");
					GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.SetActive(true);
				}
				else
				{
					Debug.Log ("retry bait qty : "+SharedObject2.GetInstance().SavedBaitQty);
					Debug.Log ("m_UIIngame 22222222222");
					GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.SetActive(false);
				}

				GameObject CollectionAlarm = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_Alarm").gameObject;
				
				
				if(SharedObject2.GetInstance().g_AlarmCollection > 0)
				{
					CollectionAlarm.transform.FindChild("Alarm_Collection").gameObject.SetActive(true);
				}
				else
				{
					CollectionAlarm.transform.FindChild("Alarm_Collection").gameObject.SetActive(false);
				}
				
				// g_AlarmAquaGold equal to "Y" toggles the Alarm_Aqua_Fish object, and
				// g_AlarmAquaFish below toggles Alarm_Aqua_Gold.
				if(SharedObject2.GetInstance().g_AlarmAquaGold == "Y")
				{
					CollectionAlarm.transform.FindChild("Alarm_Aqua_Fish").gameObject.SetActive(true);
				}
				else
				{
					CollectionAlarm.transform.FindChild("Alarm_Aqua_Fish").gameObject.SetActive(false);
				}
				
				
				if(SharedObject2.GetInstance().g_AlarmAquaFish == "Y")
				{
					CollectionAlarm.transform.FindChild("Alarm_Aqua_Gold").gameObject.SetActive(true);
					
				}
				else
				{
					CollectionAlarm.transform.FindChild("Alarm_Aqua_Gold").gameObject.SetActive(false);
				}
			}
		}
		else if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Fighting)
		{
			SharedObject2.GetInstance().currentAuto = false;
			Debug.Log("==================== auto false 6");
			if(autoUI != null)
				autoUI.transform.Find("Panel_TopText").gameObject.SetActive(false);
			
			if(autoUI != null)
			{
				autoUI.transform.Find("Button_off").gameObject.SetActive(false);
				autoUI.transform.Find("Button_on").gameObject.SetActive(true);

			}
		}
	}
}
