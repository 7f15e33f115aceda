/*
 * Closes the aquarium list by deactivating the object assigned to m_CloseAquaListBtn.
 */
using UnityEngine;

public class ClickCloseAquaListBtn : MonoBehaviour {


	public GameObject m_CloseAquaListBtn;

	void OnClick () {
		Debug.Log ("Click X btn");

		m_CloseAquaListBtn.SetActive(false);

	}

}
