/*
 * Click handler for an aquarium entry in the friend view. It highlights the clicked entry among
 * its siblings, stores the entry's id as FriendAquaID, and asks for either the fish list or the
 * friend's aquarium info, depending on IsFriendAqurium. It fills labels on the
 * FriendAquariumManager top panel and on the optional harvest panel. Then it records the
 * selection, shows AquariumObj and moves the list window aside.
 */
using UnityEngine;
using System;

public class EnterFriendAquarium : MonoBehaviour {
	
	public Trigger trigger;
	
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	void OnClick () {
		
		GameObject aquaObject = this.transform.parent.gameObject;
		AquaComp aquaComp = aquaObject.GetComponent<AquaComp> ();
		
		SharedObject2.GetInstance().prevSelectAquaInfo.curr_fish_cnt = aquaComp.cur_fish;
		
		// Turns off every sibling's highlight except the buy button's, and then turns on the
		// clicked entry's highlight.
		for (int i = 0; i < this.transform.parent.transform.parent.childCount; i++) {
			if(this.transform.parent.transform.parent.GetChild(i).gameObject.name == "zAquaBuyBtn"){
				continue;
			}
			this.transform.parent.transform.parent.GetChild (i).gameObject.transform.Find ("Sprite (bg_aquaselect)").gameObject.SetActive (false);
		}
		
		aquaObject.transform.Find ("Sprite (bg_aquaselect)").gameObject.SetActive (true);

		// The aquarium id, not its sequence, is stored here. The sequence goes into selectAquaSeq
		// further down.
		SharedObject2.GetInstance ().FriendAquaID = aquaComp.id;

		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		if(!SharedObject2.GetInstance().IsFriendAqurium) {
			packetSender.SendAquariumFishList(aquaComp.seq);
		}else{
			
			packetSender.SendFriendAquariumInfo(aquaComp.seq);
		}
		
		// The labels come from a FriendAquariumManager on AquaManager, so this handler only works
		// in a scene that has that manager.
		FriendAquariumManager aquaManager = GameObject.Find ("AquaManager").GetComponent<FriendAquariumManager> ();
		aquaManager.normalAquaFishTop.transform.Find ("Label_Now_Fish").gameObject.GetComponent<UILabel> ().text = aquaComp.cur_fish;
		aquaManager.normalAquaFishTop.transform.Find ("Label_Max_Fish").gameObject.GetComponent<UILabel> ().text = aquaComp.max_fish;
		aquaManager.normalAquaFishTop.transform.Find ("Label_Aqua_Title").gameObject.GetComponent<UILabel> ().text = aquaComp.aquaname;
		
		if(aquaComp.baseAqua == "Y"){
			aquaManager.normalAquaFishTop.transform.Find("Label_rep_Aqua").gameObject.GetComponent<UILabel>().text = "[查看水族館]";
		}else{
			aquaManager.normalAquaFishTop.transform.Find("Label_rep_Aqua").gameObject.GetComponent<UILabel>().text = string.Empty;
		}
		SharedObject2.GetInstance().selectAquaSeq = aquaComp.seq;
		SharedObject2.GetInstance().currAquaEvent = AquaEvent.SelectAqua;
		Debug.LogWarning ("DEV 333 Gold:" + aquaComp.curr_gold);

		if (GameObject.Find ("havest") != null) {
			// Current gold is rounded with "f0" here, e.g. 45.6 appears as 46, and gold per second
			// is multiplied by 3600 to show gold per hour.
			GameObject.Find ("havest").transform.Find ("Label_Currgold").gameObject.GetComponent<UILabel> ().text = Convert.ToSingle (aquaComp.curr_gold).ToString ("f0");
			GameObject.Find ("havest").transform.Find ("Label_Maxgold").gameObject.GetComponent<UILabel> ().text = aquaComp.max_gold;
			GameObject.Find ("havest").transform.Find ("Label_hourgoldnum").gameObject.GetComponent<UILabel> ().text =
				(Convert.ToSingle (aquaComp.goldpersec) * 3600).ToString ("f0");
		}

		GameObject.Find ("AquariumObj").GetComponent<AquariumObj> ().Show ();
		
		Vector3 pos = GameObject.Find ("AquariumList").transform.FindChild ("Camera/Anchor/popup/Anchor - Center/Window Root").gameObject.transform.position;
		// Moves the list window to world x 820 and keeps its y and z.
		pos.x = 820;
		GameObject.Find ("AquariumList").transform.FindChild ("Camera/Anchor/popup/Anchor - Center/Window Root").gameObject.transform.position = pos; 
		
	}
}
