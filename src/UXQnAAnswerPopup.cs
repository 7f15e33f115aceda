/*
 * Popup showing one complaint's question and answer; closing it only deactivates it.
 */
using UnityEngine;

public class UXQnAAnswerPopup : MonoBehaviour {
	public UILabel _lbQDesc;
	public UILabel _lbADesc;

	#region 事件
	void OnCloseClick(GameObject obj)
	{
		gameObject.SetActive(false);
	}
	#endregion // 事件
}
