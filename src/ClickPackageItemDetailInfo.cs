/*
 * On click, sets the package-item-detail flag and the current item ID, then requests that item's
 * details with false.
 */
using UnityEngine;

public class ClickPackageItemDetailInfo : MonoBehaviour {

	public string m_ItemID;
	
	void OnClick()
	{
		SharedObject2.GetInstance().g_ClickPackageItemDetailList = true;

		SharedObject2.GetInstance().currentItemID = m_ItemID;
		
		PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		ps.SendShopItemDetailInfo(m_ItemID, false);
	
	}
}
