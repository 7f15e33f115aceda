/*
 * Pauses auto fishing once each time its object is enabled. The first Update after OnEnable turns
 * currentAuto off and sets waitAutoFishingPopup. When the saved bait is in AutoBaitTable with a
 * positive quantity, it also raises AutoPopupCount for AutoRestart to count down.
 */
using UnityEngine;
using System;

public class AutoStop : MonoBehaviour
{
	private int popID;
	
	private bool Once = false;
	
	private void Update()
	{
		if(Once == false)
		{
			if (SharedObject2.GetInstance().currentAuto == true)
			{
				SharedObject2.GetInstance().waitAutoFishingPopup = true;
				SharedObject2.GetInstance().currentAuto = false;
				Debug.Log("==================== auto false 8");
			}
			
			string BaitID = SharedObject2.GetInstance().SavedBaitID;
			string BaitQty = SharedObject2.GetInstance().SavedBaitQty;
			bool isAutobtn = false;
		
			for(int i=0; i<AutoBaitTable.AutoBaitlist.Count; i++)
			{
				AutoBaitInfo autobaitinfo = AutoBaitTable.AutoBaitlist[i];
				
				if(autobaitinfo.ID == BaitID)
				{
					isAutobtn = true;
					break;
				}
			}	

			Debug.Log("bait qty :" + BaitQty);
			
			// An empty saved quantity counts as zero, so no popup is counted and Convert.ToInt32
			// receives a number.
			if(BaitQty == string.Empty)
			{
				BaitQty = "0";
			}
			
			if(isAutobtn == true && Convert.ToInt32(BaitQty) > 0)
			{
				Debug.Log("==============================Auto Fishing Stop : panel ("+ this.name);
				SharedObject2.GetInstance().AutoPopupCount++;
				Debug.Log("========== AutoPopup Count : " + SharedObject2.GetInstance().AutoPopupCount);
			}
			Once = true;
		}
	}
	
	private void OnEnable()
	{
		Once = false;
	}
	private void OnDisable(){
		SharedObject2.GetInstance().MissionAquaGoalFish=false;
	}
	
} // end class
