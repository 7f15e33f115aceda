/*
 * Handles a click during fishing that closes an auto-fishing popup and, when it closes the last
 * one, resumes auto fishing. OnClick (an NGUI click message) logs state, then stops early in
 * tutorial or when no Ingame object exists. It next adjusts the landing or ready UI for the
 * current stage state, then works off SharedObject2.AutoPopupCount, which AutoStop raises each
 * time a pausing panel appears. Each click here lowers that count, and only a click that finds it
 * at 1 turns currentAuto back on.
 */
using UnityEngine;
using System;

public class AutoRestart : MonoBehaviour {

	public enum Trigger {
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	/// <summary>
	/// Steps run in order: diagnostics, tutorial and scene guards, per-state UI changes, then the
	/// popup counter; any early return skips the counter and leaves AutoPopupCount unchanged.
	/// </summary>
	void OnClick ()
	{
		Debug.Log ("****** AutoRestart.OnClic() ******");
		
		if (GameObject.Find("Ingame") != null)
		{
			Debug.Log("- GameDataObject.GetInstance().m_MyStage.m_eGameState:" + GameDataObject.GetInstance().m_MyStage.m_eGameState);
			Debug.Log("- cStage.GetInstance().m_eGameState:" + cStage.GetInstance().m_eGameState);
			Debug.Log("- SharedObject2.GetInstance().waitAutoFishingPopup:" + SharedObject2.GetInstance().waitAutoFishingPopup);
			Debug.Log("- SharedObject2.GetInstance().currentAuto:" + SharedObject2.GetInstance().currentAuto);
			Debug.Log("- FishingSupplyInfo.m_BaitQty:" + FishingSupplyInfo.m_BaitQty);
			Debug.Log("******************");
		}
		
		// In tutorial the pending-popup flag is dropped, so no auto restart stays queued.
		if(SharedObject2.GetInstance().m_IsTutorial)
		{
			SharedObject2.GetInstance().waitAutoFishingPopup = false;
			return;
		}
		
		if(SharedObject2.GetInstance().g_CurTutorialIndex == "6")
		{
			return;
		}
		
		if(GameObject.Find("Ingame")==null)
		{
			return;
		}
		
		if (GameDataObject.GetInstance().m_MyStage.m_eGameState == eIngameState.eIngameState_Landing)
		{
			SharedObject2.GetInstance().g_ClickQuestExitBtn = true;

			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("ResultPanel").FindChild("Sprite (blank)").gameObject.SetActive(false);
		}


		// Landing and LandingX use different popup panels but make the same change: of the five
		// size sprites under Panel_Count, only size_5 stays visible.
		if (cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Landing)
		{
			GameObject popup = GameObject.Find("Panel_Autofishing_Ingame");
			
			if(popup != null)
			{
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_1)").gameObject.SetActive(false);
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(false);
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(false);
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(false);
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_5)").gameObject.SetActive(true);

			}
		}
		else if (cStage.GetInstance().m_eGameState == eIngameState.eIngameState_LandingX)
		{
			GameObject popup = GameObject.Find("Panel_Autofishing");

			if(popup != null)
			{
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_1)").gameObject.SetActive(false);
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(false);
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(false);
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(false);
				popup.transform.Find("Panel_Count").transform.Find("Sprite (size_5)").gameObject.SetActive(true);
				
			}
		}
		else if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Ready)
		{			
			if((SharedObject2.GetInstance().currentAuto == true) || (SharedObject2.GetInstance().waitAutoFishingPopup == true))
			{
				// The empty and single-space checks keep Convert.ToInt32 from throwing a
				// FormatException on those values; a quantity such as "3" is saved and shown in
				// the QTY label.
				if(FishingSupplyInfo.m_BaitQty != string.Empty && FishingSupplyInfo.m_BaitQty != " " && Convert.ToInt32(FishingSupplyInfo.m_BaitQty) > 0) 
				{
					SharedObject2.GetInstance().SavedBaitQty = FishingSupplyInfo.m_BaitQty;
					GameObject.Find("Panel_Autofishing_Ingame").transform.FindChild("Panel_TopText").gameObject.SetActive(true);
					GameObject.Find("Panel_Autofishing_Ingame").transform.Find("Panel_TopText").transform.Find("QTY").GetComponent<UILabel>().text = SharedObject2.GetInstance().SavedBaitQty;
				}
				
				
			}
		}
		
		// Stamped on every click that passes the guards, before the counter is checked.
		SharedObject2.GetInstance().AutoResultNumberCountTime = Time.time;
		if(SharedObject2.GetInstance().waitAutoFishingPopup == true)
		{
			// A count of 1 means this click closes the last pending popup: two stops raise it to
			// 2, the first click drops it to 1, and only the second restarts auto.
			if (SharedObject2.GetInstance().AutoPopupCount == 1)
			{
				SharedObject2.GetInstance().currentAuto = true;
				Debug.Log("==================== auto true 5");
				SharedObject2.GetInstance().waitAutoFishingPopup = false;
				SharedObject2.GetInstance().AutoCatchWaitTime = Time.time;
				Debug.Log("==============================Auto Fishing Restart");
				if(SharedObject2.GetInstance().currentAuto)
				{
					if(GameObject.Find("Ingame") != null)
					{
						GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.SetActive(false);
					}
					// The casting button is hidden in every state, but the restart request on
					// Ingame is set only outside the two landing states.
					if (GameObject.Find("Ingame") != null && cStage.GetInstance().m_eGameState != eIngameState.eIngameState_Landing && cStage.GetInstance().m_eGameState != eIngameState.eIngameState_LandingX)
					{
						GameObject.Find("Ingame").GetComponent<Ingame>().AutoFishingRestart = true;
	                GameObject.Find("Ingame").GetComponent<Ingame>().AutoFishingRestartTime = Time.time;
					}
					
					// Both spellings of the raid type mark the raid item as got, show the event
					// button when eventFishpt is not "0", and start the result-number count.
					if(SharedObject2.GetInstance().curFishType == "raid"||SharedObject2.GetInstance().curFishType == "riad")
						{
							Debug.Log("TRACE AutoRestart.raid || riad...");
							SharedObject2.GetInstance().raidFishItemGet = true;
						SharedObject2.GetInstance().AutoResultNumberCountTime = Time.time;
						if(SharedObject2.GetInstance().eventFishpt !="0"){
							GameObject.Find("Ingame").GetComponent<Ingame>().eventBtn.SetActive(true);
						}
						SharedObject2.GetInstance().AutoResultNumberCountTime = Time.time;
						SharedObject2.GetInstance().AutoResultNumberCount = true;
					}
				}
				
				SharedObject2.GetInstance().AutoPopupCount -= 1;
				Debug.Log("========== AutoPopup Count : " + SharedObject2.GetInstance().AutoPopupCount);
			}
			else if (SharedObject2.GetInstance().AutoPopupCount > 1)
			{
				SharedObject2.GetInstance().AutoPopupCount -= 1;
				Debug.Log("========== AutoPopup Count : " + SharedObject2.GetInstance().AutoPopupCount);
			}
		}
	}
}
