using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Scene objects the aquarium and social screens look up by name, made as a scene would hold them.</summary>
static class ScreenObjects
{
	/// <summary>The game scene with what the replies here pass through.</summary>
	public static GameObject Scene()
	{
		held.Clear();
		GameObject sm = Game.Scene();
		Game.Sounds();
		Game.Obj("WaitLoading/Camera");
		return sm;
	}

	static readonly List<string> held = new List<string>();

	/// <summary>
	/// Runs frames until the game server stand-in's reply to reqId is dispatched, holding back the replies to the
	/// other requests until they are asked for (their order over the sockets is not fixed). A reply given is
	/// dispatched instead.
	/// </summary>
	public static void Reply(string reqId, string reply = null)
	{
		Assert.True(Game.Pending(reqId) != null, reqId + " was not sent");
		System.Predicate<string> answer = p => p.Contains("\"res_id\":\"" + reqId + "_ok\"") || p.Contains("\"res_id\":\"" + reqId + "_fail\"");
		List<string> packets = NetworkManager.GetInstance().m_PacketList;
		if (reply != null)
		{
			NetworkManager.GetInstance().m_SocketList.Clear();
			packets.Clear();
			held.Clear();
			packets.Add(reply);
		}
		packets.AddRange(held.FindAll(answer));
		held.RemoveAll(answer);
		Assert.True(Game.RunUntil(() =>
		{
			held.AddRange(packets.FindAll(p => !answer(p)));
			packets.RemoveAll(p => !answer(p));
			return Game.Pending(reqId) == null;
		}), reqId + " was not answered");
	}
}

public class AquariumTests
{
	/// <summary>The aquarium screen's objects: "AquaManager" and the UI roots its Start switches.</summary>
	static AquariumManager AquaScene()
	{
		ScreenObjects.Scene();
		Game.Label("AquaManager/fishlistupperbtn/Label_Aqua_Title");
		Game.Label("AquaManager/fishlistupperbtn/Label_rep_Aqua");
		Game.Obj("UI Root (2D)/Camera");
		Game.Obj("UI Root (Event)/Camera");
		AquariumManager am = Game.Obj("AquaManager").AddComponent<AquariumManager>();
		am.fishlistupperbtn = Game.Obj("AquaManager/fishlistupperbtn");
		return Game.Fill(am);
	}

	// Job 27: own aquarium - the screen asks for the tank list; a tank chosen from the list popup shows its fish,
	// and the harvest button gathers that tank's gold.
	[Fact]
	public void HarvestGathersTheSelectedTanksGold()
	{
		AquaScene();
		SharedObject2.GetInstance().IsMissionAqua = false;
		EngineLoop.RunFrame();
		Assert.NotNull(Game.Pending("aquarium_list"));
		Assert.Equal(AquaKind.NormalAqua, SharedObject2.GetInstance().currAquaKind);

		// The tank list popup, then a tank of it (a row the list holds)
		Game.Add<AquaFishAdd>("AquaManager");
		Game.Add<AquaBaseUIInfo>("AquaManager");
		Game.Add<ClickAquaListBtn>("AquaListBtn").SendMessage("OnClick");
		Game.Add<UISlider>("AquariumList/Grid/11/Progress Bar_Gold");
		Game.Label("AquariumList/Grid/11/Gold_Slash");
		Game.Label("AquariumList/Grid/11/Gold_max");
		ClickAquaList row = Game.Add<ClickAquaList>("AquariumList/Grid/11/Button");
		row.m_ClickAquaSeq = "11";
		row.m_CurGold = "90";
		row.m_MaxGold = "100";
		row.m_GoldPerSec = "5";
		row.SendMessage("OnClick");
		Assert.Equal("11", SharedObject2.GetInstance().m_CurAquaSeq);
		Assert.NotNull(Game.Pending("aquarium_fish_list"));

		Game.Add<ControlAquaGoldEffect>("Gold_effect_Aqua");
		Game.Obj("Gold_effect_Aqua/Camera").SetActive(false);
		SharedObject2.GetInstance().g_AquaHavist = false;
		SharedObject2.GetInstance().m_SendPacketList.Clear();
		Game.Add<Clickhavest>("havest/Button").SendMessage("OnClick");
		Assert.Contains("\"aquarium_seq\":\"11\"", Game.Pending("aquarium_gather_gold").Replace(" ", ""));

		ScreenObjects.Reply("aquarium_gather_gold");

		Assert.True(SharedObject2.GetInstance().g_AquaHavist);
		Assert.True(Game.Obj("Gold_effect_Aqua/Camera").activeSelf);
		Assert.NotNull(Game.Pending("aquarium_list")); // the gathered tank is listed again
	}

	// Aquarium gold accrual (AquariumManager.Update): curr_gold += goldpersec once a second, until max_gold.
	[Fact]
	public void TankGoldGrowsOnceASecondUntilFull()
	{
		AquaScene();
		AquaComp tank = Game.Add<AquaComp>("AquaManager/AquariumGrid/11");
		Game.Label("AquaManager/AquariumGrid/11/Gold_Now");
		tank.seq = "11";
		tank.curr_gold = "90";
		tank.max_gold = "100";
		tank.goldpersec = "5";
		EngineLoop.RunFrame();
		NetworkManager.GetInstance().m_SocketList.Clear(); // the tank list the screen asked for would replace this tank
		NetworkManager.GetInstance().m_PacketList.Clear();
		tank.curtime = Time.time;

		EngineLoop.RunFrames(25); // half a second: nothing yet
		Assert.Equal("90", tank.curr_gold);
		EngineLoop.RunFrames(30); // past one second: one step
		Assert.Equal("95", tank.curr_gold);
		Assert.Equal("95", Game.Obj("AquaManager/AquariumGrid/11/Gold_Now").GetComponent<UILabel>().text);
		EngineLoop.RunFrames(200); // full at 100, no further
		Assert.Equal("100", tank.curr_gold);
	}

	// Job 28: event (mission) aquarium - the event tab asks for the event tank, then its fish; an empty tank
	// closes the loading screen.
	[Fact]
	public void EventTabLoadsTheEventTanksFish()
	{
		AquaScene();
		foreach (string tank in new[] { "Aqua1", "Aqua2", "Aqua3", "AquaEvent" })
			Game.Obj("AquaManager/AquaUICamera/" + tank);
		Game.Obj("FishCrowd");
		Game.Fill(Game.Add<NormalAquaUI>("NormalAquaUI"));
		Game.Fill(Game.Add<EventAquaUI>("EventAquaUI"));
		EngineLoop.RunFrame();
		SharedObject2.GetInstance().showwaitloadingback = true;

		Game.Add<EventAquaBtn>("EventAquaUI/normalaquamove/EventTab").SendMessage("OnClick");
		Assert.Equal(AquaKind.EventAqua, SharedObject2.GetInstance().currAquaKind);
		Assert.False(GameObject.Find("NormalAquaUI").GetComponent<NormalAquaUI>().havest.activeSelf);

		ScreenObjects.Reply("event_aqua_info");
		ScreenObjects.Reply("event_aqua_fish_list");

		Assert.False(SharedObject2.GetInstance().showwaitloadingback);
		Assert.False(Game.Obj("WaitLoading/Camera").activeSelf);
		Assert.True(Game.Obj("AquaManager/AquaUICamera/AquaEvent").activeSelf);
		Assert.False(Game.Obj("AquaManager/AquaUICamera/Aqua1").activeSelf);
	}
}
