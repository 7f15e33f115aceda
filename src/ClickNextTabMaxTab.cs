/*
 * Switches the growth-detail popup between its max-level and next-level stat views. The view is
 * chosen by the name of the object this script sits on. The script first locates the
 * ClickGrowInfoBtn component, using one of two UI hierarchies depending on whether an active
 * "Ingame" object exists. It then passes the matching grow data from SharedObject2 to
 * SetGrowItemStateInfo, along with the STAT and TEXT objects under Panel_UpgradeNext. The two
 * branches differ only in the path to the button.
 */
using UnityEngine;

public class ClickNextTabMaxTab : MonoBehaviour {
	void OnClick()
	{
		// Converts the found object to bool, so the check is false when no active object named
		// "Ingame" exists.
		if( GameObject.Find("Ingame") )
		{
			// In-game hierarchy: "UI Root (2D)" with a Camera_ui and an Anchor level above the
			// popup.
			ClickGrowInfoBtn growInfoScript = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Button_upcloth"). gameObject.GetComponent<ClickGrowInfoBtn>() ;
			// Any object name other than Panel_Max or Panel_Next falls through and changes
			// nothing.
			switch ( this.name )
			{
			// 吝格 按眉 悼累
			case "Panel_Max":
			{
				// Both tabs write into the same STAT and TEXT objects, so the most recently
				// clicked tab decides what the popup shows.
				GameObject statIconObj = growInfoScript.m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("STAT"). gameObject ; 
				GameObject textObj = growInfoScript.m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("TEXT"). gameObject ; 
				// 父螟凳 眠啊
				growInfoScript.SetGrowItemStateInfo( SharedObject2.GetInstance().g_MaxGrowItemData , statIconObj , textObj ) ;						
			}		
			break ;
			case "Panel_Next":
			{
				GameObject statIconObj = growInfoScript.m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("STAT"). gameObject ; 
				GameObject textObj = growInfoScript.m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("TEXT"). gameObject ; 
				
				// 澜係膏 眠啊
				growInfoScript.SetGrowItemStateInfo( SharedObject2.GetInstance().g_NextGrowItemData , statIconObj , textObj ) ;
			}		
			break ;
			}
		}else {
			// Out-of-game hierarchy: "UI" then Camera, with no Anchor level between the camera and
			// PanelpopupEq.
			ClickGrowInfoBtn growInfoScript = GameObject.Find("UI").transform.FindChild("Camera").FindChild("PanelpopupEq").FindChild("Button_upcloth").gameObject.GetComponent<ClickGrowInfoBtn>() ;
			switch ( this.name )
			{
			// 吝格 按眉 悼累
			case "Panel_Max":
			{
				GameObject statIconObj = growInfoScript.m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("STAT"). gameObject ; 
				GameObject textObj = growInfoScript.m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("TEXT"). gameObject ; 
				// 父螟凳 眠啊
				growInfoScript.SetGrowItemStateInfo( SharedObject2.GetInstance().g_MaxGrowItemData , statIconObj , textObj ) ;						
			}		
			break ;
			case "Panel_Next":
			{
				GameObject statIconObj = growInfoScript.m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("STAT"). gameObject ; 
				GameObject textObj = growInfoScript.m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("TEXT"). gameObject ; 
				
				// 澜係膏 眠啊
				growInfoScript.SetGrowItemStateInfo( SharedObject2.GetInstance().g_NextGrowItemData , statIconObj , textObj ) ;
			}		
			break ;
			}
		}
	}
}
