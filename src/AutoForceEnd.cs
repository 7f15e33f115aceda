/*
 * Ends auto fishing when this object is enabled: it shows the auto-on and casting buttons, and if
 * auto was on it turns it off and sets waitAutoFishingPopup. When the object is disabled, that
 * flag and AutoPopupCount are reset, but only if the flag was set.
 */
using UnityEngine;

public class AutoForceEnd : MonoBehaviour 
{
	void OnDisable()
	{
		if(SharedObject2.GetInstance().waitAutoFishingPopup)
		{
			SharedObject2.GetInstance().AutoPopupCount = 0;
			SharedObject2.GetInstance().waitAutoFishingPopup = false;
		}
	}
	
	void OnEnable()
	{
		GameObject autoUI = null;

		autoUI = GameObject.Find("Panel_Autofishing_Ingame");
		
		autoUI.transform.Find("Button_off").gameObject.SetActive(false);
		autoUI.transform.Find("Button_on").gameObject.SetActive(true);
		autoUI.transform.Find("Panel_TopText").gameObject.SetActive(false);
		GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.gameObject.SetActive(true);

		
		if(SharedObject2.GetInstance().currentAuto == true)
		{
			SharedObject2.GetInstance().currentAuto = false;
			SharedObject2.GetInstance().waitAutoFishingPopup = true;
		}
	}
}
