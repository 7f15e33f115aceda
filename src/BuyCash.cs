/*
 * Opens the cash purchase popup on click, with a half-second guard against repeated clicks.
 * OnClick asks the scene's PacketSender to send an in-app cash request for the current market
 * type. It then shows the popup's camera and fills six price labels from the LocalCashPrice
 * component on SceneManager. Update runs the click cooldown down every frame, and SetDelay lets
 * other code set it.
 */
using UnityEngine;

public class BuyCash : MonoBehaviour
{	
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger;

	public const float DEFAULT_CLICKDELAY	= 0.5f;
	/// <summary>
	/// Seconds left before another click is accepted. Update counts it down and clamps it to
	/// exactly 0, which is the value OnClick tests for.
	/// </summary>
	public float delayClickTime;


	private void Update()
	{
		// Example: a click sets 0.5, about half a second of frames takes it to zero or below, and
		// the next Update snaps it to 0.0 so the exact comparison in OnClick passes.
		if( delayClickTime > 0.0f )	{	delayClickTime -= Time.deltaTime;	}
		else						{	delayClickTime = 0.0f;				}
	}

	/// <summary>
	/// A negative value is reset to 0 on the next Update.
	/// </summary>
	public void SetDelay(float tTime)
	{
		delayClickTime = tTime;
	}
	
	
	void OnClick ()
	{
		//==============================================
		//Anti Double-Clicking
		if( delayClickTime == 0.0f )	{	delayClickTime = DEFAULT_CLICKDELAY;	}
		else							{	return;	  }
		//==============================================

		GameObject SceneManager = GameObject.Find("SceneManager");
		PacketSender tSender = SceneManager.transform.Find("PacketSender").GetComponent<PacketSender>();
		tSender.SendInAppCash(GLOBAL.strMarketType);
		
		GameObject tBuyCashShopPop = GameObject.Find("Popup_BuyCash");
		tBuyCashShopPop.transform.FindChild("Camera").gameObject.SetActive(true);
		
		LocalCashPrice lcp = GameObject.Find("SceneManager").GetComponent<LocalCashPrice>();
		
		GameObject goPanelItem2 = GameObject.Find("PanelItem2");
		
		// Prices come from the Google column for indices "1" to "6" whatever the market type. An
		// index missing from the table yields an empty string, which is passed to LetMoneyTYPE,
		// and each companion label gets the fixed text "NT".
		goPanelItem2.transform.FindChild("cash_1/Button_Charge_1/Cost").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(lcp.GetGooglePrice("1"));
		goPanelItem2.transform.FindChild("cash_1/Button_Charge_1/Label").gameObject.GetComponent<UILabel>().text = "NT";
		
		goPanelItem2.transform.FindChild("cash_2/Button_Charge_2/Cost").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(lcp.GetGooglePrice("2"));
		goPanelItem2.transform.FindChild("cash_2/Button_Charge_2/Label").gameObject.GetComponent<UILabel>().text = "NT";
		
		goPanelItem2.transform.FindChild("cash_3/Button_Charge_3/Cost").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(lcp.GetGooglePrice("3"));
		goPanelItem2.transform.FindChild("cash_3/Button_Charge_3/Label").gameObject.GetComponent<UILabel>().text = "NT";
		
		goPanelItem2.transform.FindChild("cash_4/Button_Charge_4/Cost").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(lcp.GetGooglePrice("4"));
		goPanelItem2.transform.FindChild("cash_4/Button_Charge_4/Label").gameObject.GetComponent<UILabel>().text = "NT";
		
		goPanelItem2.transform.FindChild("cash_5/Button_Charge_5/Cost").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(lcp.GetGooglePrice("5"));
		goPanelItem2.transform.FindChild("cash_5/Button_Charge_5/Label").gameObject.GetComponent<UILabel>().text = "NT";
		
		goPanelItem2.transform.FindChild("cash_6/Button_Charge_6/Cost").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(lcp.GetGooglePrice("6"));
		goPanelItem2.transform.FindChild("cash_6/Button_Charge_6/Label").gameObject.GetComponent<UILabel>().text = "NT";
	}
}
