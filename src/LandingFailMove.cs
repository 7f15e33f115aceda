/*
 * Handles the click that leaves the failed-landing screen. Outside a friend's aquarium, it first
 * sends any pending super raid invite. It then either loads the main scene when g_RaidGoBtn is
 * set, or restarts fishing in place. In both cases it swaps from the fighting camera back to the
 * main camera. Inside a friend's aquarium, it loads that aquarium scene instead.
 */
using UnityEngine;

public class LandingFailMove : MonoBehaviour
{
	public LandingFailMove.Trigger trigger;
	private void OnClick()
	{
		// Cleared on every click, so LandingX.SetLandingXFish shows the normal give-up button
		// rather than the raid one next time.
		SharedObject2.GetInstance().g_RaidGiveUpBtn = false;
		if (!SharedObject2.GetInstance().bFriendAqua)
		{
			Debug.Log("123123");
			Ingame component = GameObject.Find("Ingame").GetComponent<Ingame>();
			if (SharedObject2.GetInstance().g_SuperRaidInvite)
			{
				PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
				Debug.Log("SharedObject2.GetInstance().g_FriendRaidFishSeq = " + SharedObject2.GetInstance().g_FriendRaidFishSeq);
				packetSender.SendRaidInvite(SharedObject2.GetInstance().g_FriendRaidFishSeq);
				// Cleared after sending, so one invite goes out per request.
				SharedObject2.GetInstance().g_SuperRaidInvite = false;
			}
			if (SharedObject2.GetInstance().g_RaidGoBtn)
			{
				SharedObject2.GetInstance().g_RaidGoBtn = false;
				SharedObject2.GetInstance().g_RaidAlarmFlage = false;
				SharedObject2.GetInstance().NextScene = "Scene_main";
				SceneManager.GetInstance().MoveLoadingScene(true);
			}
			else
			{
				SharedObject2.GetInstance().g_RaidBtnSetFlage = false;
				SharedObject2.GetInstance().m_CameraAniScene = "Scene_Ingame";
				component.ReTryFising();
			}
			component.m_FightingCamera.SetActive(false);
			component.m_MainCamera.SetActive(true);
			component.m_MainCamera.GetComponent<CameraRotate>().ResetCharPos();
		}
		else
		{
			Debug.Log("123123");
			SharedObject2.GetInstance().FriendAquaBaseInfoSetFlag = true;
			SharedObject2.GetInstance().NextScene = "Scene_FriendAquarium";
			SceneManager.GetInstance().MoveLoadingScene(false);
		}
	}

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease
	}
}
