/*
 * Groups the event-aquarium view's objects so they can be switched together: Show activates seven
 * of them and Hide deactivates the same seven. Unlike AquariumObj, no field is checked for null,
 * so all seven must be assigned in the inspector.
 */
using UnityEngine;

public class EventAquaUI : MonoBehaviour {

	public GameObject normalaquamove = null;
	public GameObject btn_reward = null;
	public GameObject btn_target = null;
	public GameObject banner_my = null;
	public GameObject banner_friend = null;
	public GameObject FishList_my = null;
	public GameObject FishList_Friend = null;
	public GameObject myCollectGoalCamera = null;
	public GameObject friendCollectGoalCamera = null;

	public void Show() {

		normalaquamove.SetActive (true);
		btn_reward.SetActive (true);
		btn_target.SetActive (true);
		banner_my.SetActive (true);
		banner_friend.SetActive (true);
		FishList_my.SetActive (true);
		FishList_Friend.SetActive (true);
	}

	/// <summary>
	/// Deactivates the same seven objects that Show activates, in the same order.
	/// </summary>
	public void Hide() {

		normalaquamove.SetActive (false);
		btn_reward.SetActive (false);
		btn_target.SetActive (false);
		banner_my.SetActive (false);
		banner_friend.SetActive (false);
		FishList_my.SetActive (false);
		FishList_Friend.SetActive (false);
	}
}
