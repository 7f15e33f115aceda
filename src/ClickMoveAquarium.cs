/*
 * Builds the popup that lists move destinations. It empties MoveAquaGrid, then adds one aqua_Move
 * prefab for each entry in AquariumGrid, skipping the buy button and the aquarium that is selected
 * now. Each copy gets the aquarium's labels, gold bar and background sprite and is named by its
 * sequence. At the end the grid is repositioned and the shared event is set to FishMove.
 */
using UnityEngine;
using System;

public class ClickMoveAquarium : MonoBehaviour {




	void OnClick() {


		AquariumManager aquaManager = GameObject.Find ("AquaManager").GetComponent<AquariumManager> ();

		GameObject AquariumGrid;
		
		AquariumGrid = aquaManager.AquariumGrid;
		int acount = AquariumGrid.transform.childCount;

		Debug.Log ("chcount : " + acount);

		GameObject MoveAquaGrid;
		MoveAquaGrid = aquaManager.MoveAquaGrid;
		aquaManager.MoveAquaPopup.SetActive (true);

		int movechildcnt = MoveAquaGrid.transform.childCount;

		// Destroy takes effect at the end of the frame, so childCount and GetChild stay valid
		// while this loop runs.
		for (int i = 0; i < movechildcnt; i++) {
			
			Transform child = MoveAquaGrid.transform.GetChild (i);
			Destroy(child.gameObject);
		}
		
		MoveAquaGrid.SetActive (false);
		MoveAquaGrid.SetActive (true);
		
		for (int index = 0; index < acount; index++) {
			
			Transform child = AquariumGrid.transform.GetChild (index);
			
			// The buy button sits in the same grid but is not an aquarium entry, so it gets no
			// copy.
			if (child.name == "zAquaBuyBtn") {
				continue;
			}
			
			AquaComp aquaComp = child.gameObject.GetComponent<AquaComp> ();

			Debug.Log ("aqua comp.seq : " + aquaComp.seq);
//------------------------------------현재 먹이주는 수족관 필터-----------------------------------
			if(aquaComp.seq == SharedObject2.GetInstance().selectAquaSeq){
				continue;
			}
			GameObject move = (GameObject)Instantiate( Resources.Load("2D/Prefebs/aqua_Move") );
			
			move.transform.parent = MoveAquaGrid.transform;
			move.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			move.transform.localPosition = new Vector3 (0, 0, 0);
			
			move.transform.Find("Label_name").gameObject.GetComponent<UILabel>().text = aquaComp.aquaname;
			move.transform.Find("Label_maxgold").gameObject.GetComponent<UILabel>().text = aquaComp.max_gold;
			move.transform.Find("Label_maxfish").gameObject.GetComponent<UILabel>().text = aquaComp.max_fish;
			// Current gold is shown rounded with "f0", e.g. "45.6" appears as "46".
			move.transform.Find("Label_Gold").gameObject.GetComponent<UILabel>().text =
				Convert.ToSingle(aquaComp.curr_gold).ToString("f0");
			move.transform.Find("Label_Cash").gameObject.SetActive(false);

			Debug.Log("=============================================> current fish2 : " + aquaComp.cur_fish);
			
			move.transform.Find("Label_NowFish").gameObject.GetComponent<UILabel>().text = aquaComp.cur_fish;

			// Fraction of capacity for the bar, e.g. 300 of 1200 gold gives 0.25.
			float sliderPosition = Convert.ToSingle (aquaComp.curr_gold) / Convert.ToSingle(aquaComp.max_gold);

			move.transform.Find("Progress Bar_Gold").gameObject.GetComponent<UISlider> ().sliderValue = sliderPosition;
			
			move.name = aquaComp.seq;
			
			AquaBackInfo backInfo = null;
			
			// Searches the background table one by one for this aquarium's id. If none matches,
			// the prefab keeps its default icon.
			for(int backcnt=0; backcnt < AquaBackTable.AquaBacklist.Count; backcnt++) {
				
				backInfo = AquaBackTable.AquaBacklist[backcnt];
				
				if(backInfo.ID == aquaComp.id) {
					move.transform.Find("Icon_aqua").gameObject.GetComponent<UISprite>().spriteName = backInfo.Back;

					break;
				}
			}		
		}
		
		// Asks the grid to lay out the newly added children on its next update.
		MoveAquaGrid.GetComponent<UIGrid>().repositionNow = true;

		string curFishSeq = SharedObject2.GetInstance().curFishSeq;
		Debug.Log("select fish seq : " + curFishSeq);
		
		SharedObject2.GetInstance().currAquaEvent = AquaEvent.FishMove;
	}
}
