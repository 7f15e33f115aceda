/*
 * On click, sends an equip request for each queued just-equipped item if the character's level
 * meets the item's required level; otherwise it shows the basic popup with a localized message.
 */
using UnityEngine;

public class BuyItemJustEquip : MonoBehaviour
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
		JustEquipItem[] tArrJustEquipHistory = SharedObject2.GetInstance().JustEquipQue.ToArray();
		PacketSender mPacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		CharacterInfoEx tCharEx = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();

		int nCharLevel 	= System.Convert.ToInt32(tCharEx.lvl);
		int nReqLevel 	= System.Convert.ToInt32(SharedObject2.GetInstance().g_ItemReqLev);

		// Equal levels pass, so a level 10 character with a required level of 10 sends the
		// requests.
		if( nCharLevel >= nReqLevel )
		{
			for(int i=0; i<tArrJustEquipHistory.Length; i++)
			{
				JustEquipItem tJustItem 	= tArrJustEquipHistory[i];
				
				// Items whose category is not "1" are sent by their own issue sequence. Category
				// "1" sends the shared current item ID instead, so each such entry resends the
				// same ID.
				if(tJustItem.ctg != "1") 	// 배치물
				{
					mPacketSender.SendEquipInfo(tJustItem.issue_seq, eScene.SCENE_SHOP_INFO);
				}
				else 						// 보급품
				{
					mPacketSender.SendSupplyEquipInfo(SharedObject2.GetInstance().currentItemID, eScene.SCENE_SHOP_INFO);
				}
			}
		}
		else
		{
			// The message text comes from the localized table under key "104" and is written into
			// the popup's text label after its camera is activated.
			string strLocalLanguage = CConvertKorean.KoreaHashTable["104"].ToString();
			
			GameObject tObjPopupBasicCam = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;
			GameObject tObjPopupBasicPos = tObjPopupBasicCam.transform.FindChild("Anchor").transform.FindChild("popup_a-1").gameObject;
			
			tObjPopupBasicCam.SetActive(true);
			
			tObjPopupBasicPos.transform.Find("text").gameObject.GetComponent<UILabel>().text = strLocalLanguage;
		}
	}
}
