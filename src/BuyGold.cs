/*
 * Opens the gold purchase popup on click and asks PacketSender to send a shop info request with 5
 * and SCENE_GLOBAL_SHOP. The same countdown as in BuyCash blocks further clicks until
 * delayClickTime has been clamped back to exactly 0, about half a second after the last accepted
 * click.
 */
using UnityEngine;

public class BuyGold : MonoBehaviour {
	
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
	public float delayClickTime;


	private void Update()
	{
		if( delayClickTime > 0.0f )	{	delayClickTime -= Time.deltaTime;	}
		else						{	delayClickTime = 0.0f;				}
	}
	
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

		//골드 구매 팝업
		GameObject tBuyGoldPop = GameObject.Find("Popup_BuyGold");
		tBuyGoldPop.transform.FindChild("Camera").gameObject.SetActive(true);

		GameObject SceneManager = GameObject.Find("SceneManager");
		PacketSender tSender = SceneManager.transform.Find("PacketSender").GetComponent<PacketSender>();
		tSender.SendShopInfo(5, eScene.SCENE_GLOBAL_SHOP);

	}
}
