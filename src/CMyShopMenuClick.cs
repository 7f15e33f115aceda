/*
 * Switches the shop tab according to the clicked object's name, and asks the server for that tab's
 * shop list. The shop category codes are 0 for equipment, 1 for use items, 2 for costumes, 3 for
 * skills and 4 for coupons.
 */
using UnityEngine;

public class CMyShopMenuClick : MonoBehaviour {
	
	
	
	void OnClick()
	{
		
		
		
		
		PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		CMyShopManager manager = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();

		// The preview costume, the equipment and the revision values are reset before the switch.
		// So the reset happens on every click, even when the name matches no case and no request
		// is sent.
		GlobalFunc.ReturnOriCos();
		GlobalFunc.ReturnOriEquip();
		CCharacterStatusInfo.InitRevisionPenal();
		
		switch(name)
		{
			case "EquipNoSelect":
				manager.eNowSelectPanel = CMyShopManager.MyRoomPanel.FishingEquip;
				ps.SendShopInfo(0, eScene.SCENE_DEFAULT);
            break;
			
			case "CouponNoSelect":
				manager.eNowSelectPanel = CMyShopManager.MyRoomPanel.Cupon;
				ps.SendShopInfo(4, eScene.SCENE_DEFAULT);
            break;
			
			case "CostumeNoSelect":
				manager.eNowSelectPanel = CMyShopManager.MyRoomPanel.Costume;
				ps.SendShopInfo(2, eScene.SCENE_DEFAULT);
            break;
			
			case "SkillNoSelect":
				manager.eNowSelectPanel = CMyShopManager.MyRoomPanel.Skill;
				ps.SendShopInfo(3, eScene.SCENE_DEFAULT);
            break;
			
			case "UseItemNoSelect":
				manager.eNowSelectPanel = CMyShopManager.MyRoomPanel.FishingUseItem;
				ps.SendShopInfo(1, eScene.SCENE_DEFAULT);
            break;
			
		}
	}
}
