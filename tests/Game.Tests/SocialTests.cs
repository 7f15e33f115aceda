using UnityEngine;
using Xunit;

public class SocialTests
{
	// Job 29: visit a friend's profile - the visit button opens the friend screen, whose Start asks for the
	// friend's info; the reply fills the friend's equipment and level.
	[Fact]
	public void VisitingAFriendShowsTheirInfo()
	{
		ScreenObjects.Scene();
		ScreenObjects.Mover();
		ScreenObjects.Add<VisitFriend>("FriendList/friend1").m_CharID = "friend1";
		ScreenObjects.Obj("FriendList/friend1").SendMessage("OnClick");
		EngineLoop.RunFrame();
		Assert.Equal("Scene_Frdinfo_Android", EngineLoop.LoadedLevels[0]);

		// The friend screen
		ScreenObjects.Scene();
		ScreenObjects.Add<CFishingLoad>("ItemTables");
		ScreenObjects.Add<CCostumeLoad>("ItemTables");

		ScreenObjects.Add<Animation>("3D/Panel/Male/Orc/friend_m");
		ScreenObjects.Add<Animation>("3D/Panel/Female/Orc/friend_w");
		FriendEquipData info = ScreenObjects.Fill(ScreenObjects.Add<FriendEquipData>("FriendInfoManager"));
		string[,] slots = { { "m_SlotRod", "ItemRod" }, { "m_SlotHair", "ItemHair" }, { "m_SlotBob", "ItemFloat" },
			{ "m_SlotTop", "ItemUpper" }, { "m_SlotAccessory", "ItemAccessory" }, { "m_SlotPants", "ItemPants" } };
		for (int i = 0; i < slots.GetLength(0); i++)
		{
			string slot = "FriendInfoManager/" + slots[i, 0] + "/";
			ScreenObjects.Add<UISprite>(slot + "Item/" + slots[i, 1]);
			foreach (string label in new[] { "MaxDur", "NowDur", "DurSlash" }) ScreenObjects.Add<UILabel>(slot + "PanelDur/" + label);
			ScreenObjects.Add<UISprite>(slot + "Icon_grade");
			ScreenObjects.Add<UISprite>(slot + "Sprite (Icon_Synth_Star)");
		}
		foreach (string label in new[] { "Label_id", "Label_level", "day/Label_daynum", "hour/Label_hournum", "minute/Label_minnum" })
			ScreenObjects.Add<UILabel>("FriendInfoManager/m_BaseInfoPenal/" + label);
		EngineLoop.RunFrame();

		Assert.Contains("friend1", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "target_info").m_PackData);
		Assert.True(ScreenObjects.Answered("target_info"));

		Assert.Equal("friend1", SharedObject2.GetInstance().TargetID);
		Assert.Equal("5", SharedObject2.GetInstance().TargetLv);
		Assert.Equal("icon_rod_2", ScreenObjects.Obj("FriendInfoManager/m_SlotRod/Item/ItemRod").GetComponent<UISprite>().spriteName);
		Assert.Equal("2", ScreenObjects.Obj("FriendInfoManager/m_BaseInfoPenal/hour/Label_hournum").GetComponent<UILabel>().text);
		Assert.True(info.m_FriendGiftBtn.activeSelf); // friends, no gift sent yet
	}
}
