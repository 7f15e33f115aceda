/*
 * Turns the normal-aquarium UI on and off as a group. Show leaves both event-move objects off,
 * while Hide also turns them off.
 */
using UnityEngine;

public class NormalAquaUI : MonoBehaviour {

	public GameObject aqualist;
	public GameObject basebtn;
	public GameObject sellbtn;
	public GameObject havestback;
	public GameObject havest;
	public GameObject eventaquamove;
	public GameObject eventaquamoveFriend;
	public GameObject fishlist;
	
	public void Show()
	{
		aqualist.SetActive (true);
		basebtn.SetActive (true);
		sellbtn.SetActive (true);
		havestback.SetActive (true);
		havest.SetActive (true);
		fishlist.SetActive (true);
	}
	
	public void Hide()
	{
		aqualist.SetActive (false);
		basebtn.SetActive (false);
		sellbtn.SetActive (false);
		havestback.SetActive (false);
		havest.SetActive (false);
		eventaquamove.SetActive (false);
		eventaquamoveFriend.SetActive (false);
		fishlist.SetActive (false);
	}
}
