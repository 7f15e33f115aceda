/*
 * Closes the shop popup by deactivating the object assigned to m_PupUpCloseBtn.
 */
using UnityEngine;

public class ClickAquariumShopClose : MonoBehaviour {

	public GameObject m_PupUpCloseBtn;


	void OnClick () {
		m_PupUpCloseBtn.SetActive (false);
		Debug.Log("Click Shop Close");
	}
}
