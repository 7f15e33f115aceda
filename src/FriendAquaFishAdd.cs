/*
 * Sets up the friend aquarium scene. Start sets fish selling to friend mode, asks for the selected
 * friend's info, switches the loop sound to track 4, and then asks for the visited friend's
 * aquarium list. The static helpers destroy the children of FishCrowd and UIFishGrid. FishAdd also
 * loads the model for fish info 0 when asset bundles are on, then refreshes the grid layout and
 * the panel position.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FriendAquaFishAdd : MonoBehaviour {
	
	/// <summary>
	/// Static list, so every instance and both static methods share one list.
	/// </summary>
	public static List<AquaFishRecvInfo> LRecvInfo = new List<AquaFishRecvInfo>();

	void Start () {

		SharedObject2.GetInstance().status_SellFish = eSellFish.Friend;
		
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		packetSender.SendFriendInfo (SharedObject2.GetInstance().SelectFriend, eScene.SCENE_AQUA_INFO);

		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript>().AllStopSound();
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript>().Mute(0, true);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(4, true);
		
		if (packetSender) {

			SharedObject2.GetInstance().FriendAquaBaseInfoSetFlag = true;
			packetSender.SendFriendAquariumList (SharedObject2.GetInstance().g_VisiteFriendCharID, "");
		}
	}

	public static void ClearAquaInfo()
	{
		// Destroy takes effect at the end of the frame, so childCount stays fixed during the loop
		// and every child is reached.
		for (int i=0; i < GameObject.Find("FishCrowd").transform.childCount; i++) {
			
			Destroy(GameObject.Find("FishCrowd").transform.GetChild(i).gameObject);
		}
		
		GameObject gridGameObject = GameObject.Find ("UIPanelAqua(Clipped View)").transform.FindChild ("UIFishGrid").gameObject;
		
		int count = gridGameObject.transform.childCount;
		for (int i = 0; i < count; i++) {
			
			Destroy(gridGameObject.transform.GetChild(i).gameObject);
		}
	}

	public static void FishAdd ()
	{
		
		for (int i=0; i < GameObject.Find("FishCrowd").transform.childCount; i++) {
			
			Destroy(GameObject.Find("FishCrowd").transform.GetChild(i).gameObject);
		}
		
		// Fish info 0 is always looked up, and its file name is passed to the asset-bundle loader.
		int currFishID = Convert.ToInt32(0);
		cFishInfo finfo = XmlDatabase.GetInstance().GetFishInfo(currFishID);
		
		if(SharedObject2.GetInstance().m_IsAssetBundle) {
			
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("fish", finfo.m_sFileName, -1, 0);
		}
		
		GameObject gridGameObject = GameObject.Find ("UIPanelAqua(Clipped View)").transform.FindChild ("UIFishGrid").gameObject;
		
		int count = gridGameObject.transform.childCount;
		for (int i = 0; i < count; i++) {

			Destroy(gridGameObject.transform.GetChild(i).gameObject);
		}
		
		// Switching the grid off and on, then asking for a reposition, lays out whatever children
		// remain once the deferred destroys are done.
		gridGameObject.SetActive(false);
		gridGameObject.SetActive(true);
		
		gridGameObject.GetComponent<UIGrid> ().repositionNow = true;
		
		// Returns the draggable panel to its reset position after the grid is rebuilt.
		GameObject.Find ("UIPanelAqua(Clipped View)").GetComponent<UIDraggablePanel>().ResetPosition();
	}
}
