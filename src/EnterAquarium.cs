/*
 * Runs when an aquarium entry is clicked. It reads the parent entry's AquaComp and highlights only
 * that entry among its siblings. It then asks for either its fish list or, when viewing a friend,
 * the friend's aquarium info. It fills the top fish labels, and the harvest panel if one exists,
 * and stores the selection in SharedObject2. Last it shows AquariumObj and moves the list window
 * aside. The component must sit on a direct child of an entry that has an AquaComp and a "Sprite
 * (bg_aquaselect)" child.
 */
using UnityEngine;
using System;

public class EnterAquarium : MonoBehaviour {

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

		// Copies the entry's fish count into the shared previous-selection info before any request
		// is sent.
		SharedObject2.GetInstance().prevSelectAquaInfo.curr_fish_cnt = aquaComp.cur_fish;

		// Turns off the highlight on every sibling entry, skipping the buy button, and then turns
		// on only the clicked entry's highlight.
		for (int i = 0; i < this.transform.parent.transform.parent.childCount; i++) {
			if(this.transform.parent.transform.parent.GetChild(i).gameObject.name == "zAquaBuyBtn"){
				continue;
			}
			this.transform.parent.transform.parent.GetChild (i).gameObject.transform.Find ("Sprite (bg_aquaselect)").gameObject.SetActive (false);
		}
		
		aquaObject.transform.Find ("Sprite (bg_aquaselect)").gameObject.SetActive (true);
		
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		if(!SharedObject2.GetInstance().IsFriendAqurium) {
			packetSender.SendAquariumFishList(aquaComp.seq);
		}else{

			packetSender.SendFriendAquariumInfo(aquaComp.seq);
		}
		
		AquariumManager aquaManager = GameObject.Find ("AquaManager").GetComponent<AquariumManager> ();
		aquaManager.normalAquaFishTop.transform.Find ("Label_Now_Fish").gameObject.GetComponent<UILabel> ().text = aquaComp.cur_fish;
		aquaManager.normalAquaFishTop.transform.Find ("Label_Max_Fish").gameObject.GetComponent<UILabel> ().text = aquaComp.max_fish;
		aquaManager.normalAquaFishTop.transform.Find ("Label_Aqua_Title").gameObject.GetComponent<UILabel> ().text = aquaComp.aquaname;
		
		// Only entries with baseAqua "Y" get the fixed caption. Every other entry empties the
		// label, so an earlier caption does not stay.
		if(aquaComp.baseAqua == "Y"){
			aquaManager.normalAquaFishTop.transform.Find("Label_rep_Aqua").gameObject.GetComponent<UILabel>().text = "[查看水族館]";
		}else{
			aquaManager.normalAquaFishTop.transform.Find("Label_rep_Aqua").gameObject.GetComponent<UILabel>().text = string.Empty;
		}
		SharedObject2.GetInstance().selectAquaSeq = aquaComp.seq;
		SharedObject2.GetInstance().currAquaEvent = AquaEvent.SelectAqua;
		Debug.LogWarning ("DEV 111 Gold:" + aquaComp.curr_gold);

		// The harvest panel is optional. When it exists, gold per second is shown per hour, e.g.
		// 0.5 × 3600 = 1800.
		if (GameObject.Find ("havest") != null) {
			
			Debug.LogWarning ("DEV 222 Gold:" + aquaComp.curr_gold);
			float curr_gold = Convert.ToSingle (aquaComp.curr_gold);
			// The cast cuts off the fraction, so 45.9 gold is shown as 45.
			int iCurr_gold = (int)curr_gold;

			GameObject.Find ("havest").transform.Find ("Label_Currgold").gameObject.GetComponent<UILabel> ().text = "" + iCurr_gold;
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
