using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What the fishing screens hold for the catch and raid tests, made as a scene would hold them.</summary>
static class CatchScene
{
	/// <summary>Finds or makes the object at a path such as "UI/Camera/Anchor".</summary>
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

	public static UILabel Label(string path)
	{
		GameObject go = Obj(path);
		return go.GetComponent<UILabel>() ?? go.AddComponent<UILabel>();
	}

	/// <summary>Game.Scene() with the back key, the language table, the scene change's objects, no request or reply left over.</summary>
	public static GameObject Scene()
	{
		GameObject sm = Game.Scene();
		sm.AddComponent<BackBtnPress>();
		sm.AddComponent<CConvertKorean>();
		Obj("LoadingCircle/Camera");
		Obj("Touch_Block/Camera");
		Obj("Touch_Block").AddComponent<Touch_Block_Check>();
		FakeLoading fake = Obj("WaitLoading").AddComponent<FakeLoading>();
		Obj("WaitLoading/Camera");
		fake.Tips = Obj("WaitLoading/Tips");
		Obj("WaitLoading/Tips/Loading_Tip_1");
		fake.RandomCount = 2;
		SharedObject2.GetInstance().m_SendPacketList.Clear();
		NetworkManager.GetInstance().m_PacketList.Clear();
		NetworkManager.GetInstance().m_SocketList.Clear();
		EngineLoop.RunFrame();
		return sm;
	}

	public static PacketSender Sender()
	{
		return GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
	}

	/// <summary>The request still waiting for its reply under req_id, or null.</summary>
	public static string Pending(string reqId)
	{
		return SharedObject2.GetInstance().m_SendPacketList.Where(p => p.m_ReqID == reqId).Select(p => p.m_PackData).FirstOrDefault();
	}

	/// <summary>Runs frames until no request waits for its reply.</summary>
	public static bool Answered()
	{
		return Game.RunUntil(() => SharedObject2.GetInstance().m_SendPacketList.Count == 0);
	}

	/// <summary>Hands a reply to the packet analyzer as the socket would and runs the frame that dispatches it.</summary>
	public static void Reply(string json)
	{
		NetworkManager.GetInstance().m_PacketList.Add(json);
		EngineLoop.RunFrame();
	}
}

public class CatchTests
{
	// Job 14: bite alert ("nibble") fishing. The Bite button casts at the stage the alert names; the fish it hooks
	// is taken on in the game scene.
	[Fact]
	public void BiteButtonCastsAtTheAlertStageAndEntersTheGameScene()
	{
		CatchScene.Scene();
		SharedObject2.GetInstance().g_NibbleStageID = "2";
		SharedObject2.GetInstance().g_NibbleRegionID = "1";

		CatchScene.Obj("UI/Camera/Anchor/Panel_AutoBite/popup_YN/Button_Yes").AddComponent<GoNibbleFising>().SendMessage("OnClick");

		Assert.Contains("\"casting_type\":\"3\"", CatchScene.Pending("casting"));
		Assert.Contains("\"stage_id\":\"2\"", CatchScene.Pending("casting"));
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Ingame_Android")));
		Assert.Equal("1", SharedObject2.GetInstance().curFishID);
		Assert.True(SharedObject2.GetInstance().g_IsNibbleFising);
		Assert.Empty(NetworkManager.GetInstance().m_PacketList); // the reply was handled to its end
	}
}
