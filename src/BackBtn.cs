/*
 * Shows the back-button popup by activating the first assigned object and hiding the other two.
 */
using UnityEngine;

public class BackBtn : MonoBehaviour
{
	public GameObject object1;

	public GameObject object2;

	public GameObject object3;

	public void ShowBackBtnPopup()
	{
		this.object1.SetActive(true);
		this.object2.SetActive(false);
		this.object3.SetActive(false);
	}
}
