using UnityEngine;
using Xunit;

/// <summary>The game scene of Game.Scene() with what PacketListCheck looks up, and no request or reply left from another test.</summary>
static class Net
{
	public static GameObject Scene()
	{
		NetworkManager.GetInstance().m_PacketList.Clear();
		GameObject sm = Game.Scene();
		sm.AddComponent<BackBtnPress>();
		SharedObject2.GetInstance().m_SendPacketList.Clear();
		SharedObject2.GetInstance().m_IsTutorial = false;
		NetworkManager.GetInstance().m_PacketList.Clear();
		NetworkManager.GetInstance().m_SocketList.Clear();
		GameDataObject.GetInstance().m_sLastPlayID = "1";
		Path("LoadingCircle/Camera");
		return sm;
	}

	/// <summary>Creates the objects of a path ("Popup_Basic/Camera/Anchor") that are not there yet; gives the last.</summary>
	public static GameObject Path(string path)
	{
		Transform parent = null;
		foreach (string name in path.Split('/'))
		{
			Transform t = parent == null ? (GameObject.Find(name) ? GameObject.Find(name).transform : null) : parent.Find(name);
			if (t == null)
			{
				t = new GameObject(name).transform;
				t.parent = parent;
			}
			parent = t;
		}
		return parent.gameObject;
	}
}

public class CoreTests
{
}
