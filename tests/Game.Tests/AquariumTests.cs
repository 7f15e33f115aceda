using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Scene objects the aquarium and social screens look up by name, made as a scene would hold them.</summary>
static class ScreenObjects
{
	/// <summary>Finds or makes the object at a path such as "UI Root (2D)/Camera".</summary>
	public static GameObject Obj(string path)
	{
		string[] parts = path.Split('/');
		GameObject go = GameObject.Find(parts[0]) ?? new GameObject(parts[0]);
		for (int i = 1; i < parts.Length; i++)
		{
			Transform t = go.transform.Find(parts[i]);
			if (t == null)
			{
				t = new GameObject(parts[i]).transform;
				t.parent = go.transform;
			}
			go = t.gameObject;
		}
		return go;
	}

	public static T Add<T>(string path) where T : Component
	{
		GameObject go = Obj(path);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	/// <summary>Gives every unset GameObject field of c its child named after the field, made if missing (holding a part, if given).</summary>
	public static T Fill<T>(T c, System.Type part = null) where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof(GameObject) && f.GetValue(c) as GameObject == null)
			{
				Transform t = c.transform.Find(f.Name);
				GameObject go = t != null ? t.gameObject : new GameObject(f.Name);
				go.transform.parent = c.transform;
				if (part != null) go.AddComponent(part);
				f.SetValue(c, go);
			}
		return c;
	}

	/// <summary>The game scene with what the replies here pass through.</summary>
	public static GameObject Scene()
	{
		held.Clear();
		GameObject sm = Game.Scene();
		Fill(GameObject.Find("LoopSoundManager").GetComponent<SoundScript>(), typeof(AudioSource));
		Obj("WaitLoading/Camera");
		return sm;
	}

	/// <summary>The touch block SceneManager raises when it moves to another scene.</summary>
	public static void TouchBlock()
	{
		Obj("Touch_Block/Camera");
		Add<Touch_Block_Check>("Touch_Block");
		EngineLoop.RunFrame();
	}

	public static PacketSender Sender()
	{
		return GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
	}

	public static bool Sent(string reqId)
	{
		return SharedObject2.GetInstance().m_SendPacketList.Exists(p => p.m_ReqID == reqId);
	}

	static readonly List<string> held = new List<string>();

	/// <summary>
	/// Runs frames until the game server stand-in's reply to reqId is dispatched, holding back the replies to the
	/// other requests until they are asked for (their order over the sockets is not fixed). A reply given is
	/// dispatched instead.
	/// </summary>
	public static void Reply(string reqId, string reply = null)
	{
		Assert.True(Sent(reqId), reqId + " was not sent");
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
			return !Sent(reqId);
		}), reqId + " was not answered");
	}
}

public class AquariumTests
{
	/// <summary>The aquarium screen's objects: "AquaManager" and the UI roots its Start switches.</summary>
	static AquariumManager AquaScene()
	{
		ScreenObjects.Scene();
		ScreenObjects.Add<UILabel>("AquaManager/fishlistupperbtn/Label_Aqua_Title");
		ScreenObjects.Add<UILabel>("AquaManager/fishlistupperbtn/Label_rep_Aqua");
		ScreenObjects.Obj("UI Root (2D)/Camera");
		ScreenObjects.Obj("UI Root (Event)/Camera");
		AquariumManager am = ScreenObjects.Obj("AquaManager").AddComponent<AquariumManager>();
		am.fishlistupperbtn = ScreenObjects.Obj("AquaManager/fishlistupperbtn");
		return ScreenObjects.Fill(am);
	}

	// Job 27: own aquarium - the screen asks for the tank list; a tank chosen from the list popup shows its fish,
	// and the harvest button gathers that tank's gold.
	[Fact]
	public void HarvestGathersTheSelectedTanksGold()
	{
		AquaScene();
		SharedObject2.GetInstance().IsMissionAqua = false;
		EngineLoop.RunFrame();
		Assert.True(ScreenObjects.Sent("aquarium_list"));
		Assert.Equal(AquaKind.NormalAqua, SharedObject2.GetInstance().currAquaKind);

		// The tank list popup, then a tank of it (a row the list holds)
		ScreenObjects.Add<AquaFishAdd>("AquaManager");
		ScreenObjects.Add<AquaBaseUIInfo>("AquaManager");
		ScreenObjects.Add<ClickAquaListBtn>("AquaListBtn").SendMessage("OnClick");
		ScreenObjects.Add<UISlider>("AquariumList/Grid/11/Progress Bar_Gold");
		ScreenObjects.Add<UILabel>("AquariumList/Grid/11/Gold_Slash");
		ScreenObjects.Add<UILabel>("AquariumList/Grid/11/Gold_max");
		ClickAquaList row = ScreenObjects.Add<ClickAquaList>("AquariumList/Grid/11/Button");
		row.m_ClickAquaSeq = "11";
		row.m_CurGold = "90";
		row.m_MaxGold = "100";
		row.m_GoldPerSec = "5";
		row.SendMessage("OnClick");
		Assert.Equal("11", SharedObject2.GetInstance().m_CurAquaSeq);
		Assert.True(ScreenObjects.Sent("aquarium_fish_list"));

		ScreenObjects.Add<ControlAquaGoldEffect>("Gold_effect_Aqua");
		ScreenObjects.Obj("Gold_effect_Aqua/Camera").SetActive(false);
		SharedObject2.GetInstance().g_AquaHavist = false;
		SharedObject2.GetInstance().m_SendPacketList.Clear();
		ScreenObjects.Add<Clickhavest>("havest/Button").SendMessage("OnClick");
		Assert.Contains("\"aquarium_seq\":\"11\"", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "aquarium_gather_gold").m_PackData.Replace(" ", ""));

		ScreenObjects.Reply("aquarium_gather_gold");

		Assert.True(SharedObject2.GetInstance().g_AquaHavist);
		Assert.True(ScreenObjects.Obj("Gold_effect_Aqua/Camera").activeSelf);
		Assert.True(ScreenObjects.Sent("aquarium_list")); // the gathered tank is listed again
	}

	// Aquarium gold accrual (AquariumManager.Update): curr_gold += goldpersec once a second, until max_gold.
	[Fact]
	public void TankGoldGrowsOnceASecondUntilFull()
	{
		AquaScene();
		AquaComp tank = ScreenObjects.Add<AquaComp>("AquaManager/AquariumGrid/11");
		ScreenObjects.Add<UILabel>("AquaManager/AquariumGrid/11/Gold_Now");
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
		Assert.Equal("95", ScreenObjects.Obj("AquaManager/AquariumGrid/11/Gold_Now").GetComponent<UILabel>().text);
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
			ScreenObjects.Obj("AquaManager/AquaUICamera/" + tank);
		ScreenObjects.Obj("FishCrowd");
		ScreenObjects.Fill(ScreenObjects.Add<NormalAquaUI>("NormalAquaUI"));
		ScreenObjects.Fill(ScreenObjects.Add<EventAquaUI>("EventAquaUI"));
		EngineLoop.RunFrame();
		SharedObject2.GetInstance().showwaitloadingback = true;

		ScreenObjects.Add<EventAquaBtn>("EventAquaUI/normalaquamove/EventTab").SendMessage("OnClick");
		Assert.Equal(AquaKind.EventAqua, SharedObject2.GetInstance().currAquaKind);
		Assert.False(GameObject.Find("NormalAquaUI").GetComponent<NormalAquaUI>().havest.activeSelf);

		ScreenObjects.Reply("event_aqua_info");
		ScreenObjects.Reply("event_aqua_fish_list");

		Assert.False(SharedObject2.GetInstance().showwaitloadingback);
		Assert.False(ScreenObjects.Obj("WaitLoading/Camera").activeSelf);
		Assert.True(ScreenObjects.Obj("AquaManager/AquaUICamera/AquaEvent").activeSelf);
		Assert.False(ScreenObjects.Obj("AquaManager/AquaUICamera/Aqua1").activeSelf);
	}
}
