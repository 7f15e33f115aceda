/*
 * Handles a click in the shop: outside the coupon panel, it either shows the equip popup or sends
 * the equipped-supply info with the default scene.
 */
using UnityEngine;

public class BuyItemEquipPopup : MonoBehaviour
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


	private void OnClick()
	{

		CMyShopManager tMyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		Debug.Log("tMyShop.eNowSelectPanel = " + tMyShop.eNowSelectPanel);
		if(tMyShop.eNowSelectPanel != CMyShopManager.MyRoomPanel.Cupon)
		{
			string strCurID = SharedObject2.GetInstance().g_CurrItemID;
			string strLineTag = FishingSupplyInfo.m_LineID;
			string strBaitTag = FishingSupplyInfo.m_BaitID;
			string strChumTag = FishingSupplyInfo.m_ChumID;
			
			
			// If the current ID matches any equipped line, bait or chum ID, the popup is skipped
			// and the request is sent directly.
			if( strCurID != strLineTag && strCurID != strBaitTag && strCurID != strChumTag )
			{
				GameObject.Find("MyShopManager").GetComponent<CMyShopManager>().EquipPopup.SetActive(true);
			}
			else
			{
				PacketSender mPacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
				mPacketSender.SendMyEquipSupplyInfo(eScene.SCENE_DEFAULT);
			}
			
			
			
		}
		
	}
}
