/*
 * On click, this either shows the aquarium-full exit popup and stops, or hides the friend list
 * camera and picks the next scene from the previous and current scene names kept in SharedObject2.
 * It then asks SceneManager to load that scene, and the bool passed to MoveLoadingScene differs
 * per branch. The m_BeforScene checks run before the currentScene checks, so a remembered previous
 * scene wins.
 */
using UnityEngine;

public class MainMenuInvoke : MonoBehaviour
{
    public enum Trigger
    {
        OnClickedStartBtn,
        OnClickedExitBtn
    }
    public Trigger trigger;
	void OnClick()
	{
		// The aquarium-full check applies only while an object named AquaManager exists in the
		// scene.
		if (GameObject.Find ("AquaManager") != null) {

			Debug.Log ("==================> AddToAquaFail : " + SharedObject2.GetInstance ().AddToAquaFail.ToString());
			Debug.Log ("==================> AddToAquaFailFish : " + SharedObject2.GetInstance ().AddToAquaFailFish);

			// Any failed aquarium add blocks the scene change. The popup with the fish name and
			// price is filled in only when a fish id was recorded.
			if (SharedObject2.GetInstance ().AddToAquaFail == true) {
				if (SharedObject2.GetInstance ().AddToAquaFailFish != string.Empty) {
					GameObject.Find ("Aquarium_Popup").transform.FindChild ("Camera/Anchor/Panel/Panel_aquafull_exit").gameObject.SetActive (true);
					GameObject.Find ("Aquarium_Popup").transform.FindChild ("Camera/Anchor/Panel/Panel_aquafull_exit/Label_name").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance ().AddToAquaFailFishName;
					GameObject.Find ("Aquarium_Popup").transform.FindChild ("Camera/Anchor/Panel/Panel_aquafull_exit/Label_price").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance ().AddToAquaFailFishCost;
				}
				return;
			}
		}

		// The rank type is cleared before every scene change below.
		SharedObject2.GetInstance ().SendRankType = string.Empty;
		
		Debug.Log ("CameraOff7");
		
		GameObject.Find ("SceneManager_friendList").transform.FindChild ("Camera").gameObject.SetActive (false);
		
		// Unlike the next two branches, this one leaves m_BeforScene as it is, and it calls
		// StopSound(4) on the loop sound manager first.
		if (SharedObject2.GetInstance ().m_BeforScene.CompareTo ("Scene_Ingame") == 0) {
			GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (4);
			SharedObject2.GetInstance ().NextScene = "Scene_Ingame";
			SceneManager.GetInstance ().MoveLoadingScene (true);
			return;
		} else if (SharedObject2.GetInstance ().m_BeforScene == "Scene_stage") {
			SharedObject2.GetInstance ().m_BeforScene = string.Empty;
			SharedObject2.GetInstance ().NextScene = "Scene_stage";
			SceneManager.GetInstance ().MoveLoadingScene (false);
			return;
		} else if (SharedObject2.GetInstance ().m_BeforScene == "Scene_Ranking") {
			SharedObject2.GetInstance ().m_BeforScene = string.Empty;
			SharedObject2.GetInstance ().NextScene = "Scene_Ranking";
			SceneManager.GetInstance ().MoveLoadingScene (false);
			return;
		} else if (SharedObject2.GetInstance ().currentScene == "Scene_FriendAquarium") {
			SharedObject2.GetInstance ().NextScene = "Scene_Frdinfo";
			SceneManager.GetInstance ().MoveLoadingScene (true);
			return;
		} else if (SharedObject2.GetInstance ().currentScene == "Scene_Frdinfo") {
			// When leaving Scene_Frdinfo, the previous scene is set to Scene_main before moving to
			// friends.
			SharedObject2.GetInstance ().m_BeforScene = "Scene_main";
			SharedObject2.GetInstance ().NextScene = "friends";
			SceneManager.GetInstance ().MoveLoadingScene (false);
			return;
		} else {
			// With no remembered scene, both trigger values lead to Scene_main. A disabled
			// component does nothing here, but the camera above has already been hidden.
			if (this.enabled && this.trigger == Trigger.OnClickedStartBtn) {
				SharedObject2.GetInstance ().NextScene = "Scene_main";
				SceneManager.GetInstance ().MoveLoadingScene (true);
			} else if (this.enabled && this.trigger == Trigger.OnClickedExitBtn) {
				SharedObject2.GetInstance ().NextScene = "Scene_main";
				SceneManager.GetInstance ().MoveLoadingScene (true);
			}
		}
	}
}
