/*
 * On click, destroys every child of FriendUIGrid, then switches the grid off and on again.
 */
using UnityEngine;

public class RecommendFriendBtn : MonoBehaviour {

	public Trigger trigger;
	
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	void OnClick()
	{
		GameObject grid = GameObject.Find("FriendUIGrid");
		int nChild = grid.transform.childCount;
		for(int i = 0; i < nChild; ++i)
			Destroy(grid.transform.GetChild(i).gameObject);
		
		// Because Destroy is deferred, nChild stays valid; the toggle fires the grid's OnDisable
		// and OnEnable.
		grid.SetActive(false);
		grid.SetActive(true);
	}
}
