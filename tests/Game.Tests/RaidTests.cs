using UnityEngine;
using Xunit;

public class RaidTests
{
	/// <summary>A row of the super raid list as ClickRaidFishListBtn builds it from a super_raid_list entry.</summary>
	static ClickGoRaid RaidRow()
	{
		GameObject row = CatchScene.Obj("UI/Camera/Anchor/Window Root_Fish/Grid/SuperRaid_FishList");
		RaidData data = CatchScene.Obj("UI/Camera/Anchor/Window Root_Fish/Grid/SuperRaid_FishList/Button_Record").AddComponent<RaidData>();
		data.m_SuperRaidSeq = "7001";
		data.m_FishID = "3";
		data.m_FishMaxHp = "1000";
		data.m_FishRemainHP = "400";
		data.m_FishHeight = "100";
		data.m_FishWeight = "20";
		data.m_FishGrade = "4";
		data.m_FishRarity = "5";
		data.m_FishFactor = "1";
		data.m_RemainSec = "600";
		data.m_TimeLimit = "120";
		data.m_TimeObj = CatchScene.Label("UI/Camera/Anchor/Window Root_Fish/Grid/SuperRaid_FishList/Label_Time").gameObject;
		data.m_BtnJoin = CatchScene.Obj("UI/Camera/Anchor/Window Root_Fish/Grid/SuperRaid_FishList/Button_Join");
		data.m_Btnend = CatchScene.Obj("UI/Camera/Anchor/Window Root_Fish/Grid/SuperRaid_FishList/Button_end");
		data.m_BtnClose = CatchScene.Obj("UI/Camera/Anchor/Window Root_Fish/Grid/SuperRaid_FishList/Button_Closing");
		ClickGoRaid join = data.m_BtnJoin.AddComponent<ClickGoRaid>();
		join.m_DataObj = data.gameObject;
		join.m_RegionID = "1";
		join.m_StageID = "3";
		EngineLoop.RunFrame();
		return join;
	}

	// Job 15: super raid. Joining a friend's raid fish from the raid list takes on its remaining HP and enters its
	// stage with the raid fish set up for the fight.
	[Fact]
	public void JoiningARaidEntersItsStageWithTheRaidFish()
	{
		CatchScene.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.g_FishClass = string.Empty;
		ClickGoRaid join = RaidRow();

		join.SendMessage("OnClick");

		Assert.Contains("\"super_raid_seq\":\"7001\"", CatchScene.Pending("super_raid_join"));
		Assert.True(Game.RunUntil(() => so.g_FishClass == "4"));
		Assert.Equal("superRaid", so.curFishType);
		Assert.Equal("3", so.curFishID);
		Assert.Equal(400f, so.g_RaidFishCurHP);
		Assert.Equal(1000f, so.curFishMaxHP);
		Assert.Equal(3, GameDataObject.GetInstance().m_iFightFish);
		Assert.True(so.g_RaidGoBtn);
		Assert.Contains("\"stage_id\":\"3\"", CatchScene.Pending("enter_stage"));
		Assert.NotNull(CatchScene.Pending("skill_info"));
	}

	// Job 16: stage raid fish. The stage panel's reward button asks what its raid fish can give and opens the reward
	// list in place of the old rows (the rows are prefabs, art that is not here, so the reply names none).
	[Fact]
	public void RaidRewardButtonAsksForTheStageRaidFishRewards()
	{
		CatchScene.Scene();
		GameObject list = CatchScene.Obj("UI Root (2DStageSelect)/Camera/Anchor_Raid/Raid_Item_List");
		list.SetActive(false);
		GameObject grid = CatchScene.Obj("UI Root (2DStageSelect)/Camera/Anchor_Raid/Raid_Item_List/UIPanel (Clipped View)/UIGrid");
		grid.AddComponent<UIGrid>();
		GameObject oldRow = CatchScene.Obj("UI Root (2DStageSelect)/Camera/Anchor_Raid/Raid_Item_List/UIPanel (Clipped View)/UIGrid/0");
		GameObject button = CatchScene.Obj("UI Root (2DStageSelect)/Camera/Anchor - Center/Window Root1/Panel/UIPanel (Clipped View)1/UIGrid/Stage_Item3/Button_Item");
		button.AddComponent<MapStageInfo>().RaidID = "3";
		button.AddComponent<StageGetableItem>().ListGrid = list;

		button.SendMessage("OnClick");

		Assert.True(list.activeSelf);
		Assert.Contains("\"fish_id\":\"3\"", CatchScene.Pending("raid_reward_list"));
		Assert.True(CatchScene.Answered());
		Assert.True(oldRow == null);
	}
}
