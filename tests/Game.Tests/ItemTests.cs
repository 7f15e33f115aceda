using UnityEngine;
using Xunit;

public class ItemTests
{
	/// <summary>The my-info scene's "MyInfoManager" (its Start is the scene's, not the job's) with the stat panel and the popups.</summary>
	static cMyRoomPanel MyRoom()
	{
		ShopScene.Scene();
		cMyRoomPanel room = ShopScene.Make<cMyRoomPanel>("MyInfoManager");
		room.enabled = false;
		room.m_ItemPenalParent = ShopScene.Make("UI/ItemList");
		ShopScene.StatPanel();
		foreach (string tab in new[] { "Equip", "Costume", "Skill", "UseItem", "Coupon" })
		{
			ShopScene.Make("Panel_tap/" + tab + "Select");
			ShopScene.Make("Panel_tap/" + tab + "NoSelect");
		}
		foreach (string text in new[] { "equipment", "cloth", "skill", "supplies", "coupon" })
		{
			ShopScene.Make("Panel_tap/Sprite (txt_" + text + "_on)");
			ShopScene.Make("Panel_tap/Sprite (txt_" + text + "_off)");
		}
		return room;
	}

	// Job 20: my info / inventory - the equipment tab lists my items, then selling one refreshes the lists.
	[Fact]
	public void MyInfoListsMyItemsAndSellsOne()
	{
		cMyRoomPanel room = MyRoom();
		room.mSelectedCategory = "0";
		room.m_IconGrade1 = ShopScene.Make<UISprite>("UI/IconGrade1").gameObject;
		GameObject sold = ShopScene.Make("MyInfoUIPopup/Camera/Anchor/Panel/MyInfoPopup/Panel_popupSell2");
		ShopScene.Make("MyInfoUIPopup/Camera/Anchor/Panel/MyInfoPopup/Panel_popupSell1");
		sold.SetActive(false);
		MyItemdataSetting items = GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>();

		GameObject.Find("Panel_tap/EquipNoSelect").AddComponent<cMenuSelect>().SendMessage("OnClick");
		Assert.True(ShopScene.Until(() => items.m_MyItemList.Count > 0));
		Assert.Equal(new[] { "7", "1" }, items.m_MyItemList.ConvertAll(i => i.m_IssueSeq)); // the higher level first
		Assert.Equal(0, SharedObject2.GetInstance().m_MyRoomClickMenuIndex);

		SharedObject2.GetInstance().m_SelectMyItemType = (int)eItemType.eIT_Equip;
		SharedObject2.GetInstance().SelectItemSeq = "7";
		ShopScene.Make("MyInfoUIPopup/Camera/Anchor/Panel/MyInfoPopup/Panel_popupSell1/Button_sell").AddComponent<CMyInfoSellItem>().SendMessage("OnClick");
		Assert.Contains(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "myitem_sell" && p.m_PackData.Contains("\"7\""));
		Assert.True(ShopScene.Until(() => sold.activeSelf));

		Assert.Equal("-1", SharedObject2.GetInstance().SelectItemSeq);
		Assert.Equal("itembox_normal", room.m_IconGrade1.GetComponent<UISprite>().spriteName);
		Assert.Contains(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "myitem_list");
	}
}
