/*
 * On click, activates the globalquest root and opens its "Panel_immediate commit" popup. When an
 * object named "Ingame" exists, it first hides the background, main, daily and side panels so that
 * only the popup shows.
 */
using UnityEngine;

public class PopupQuestSkip : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick()
	{
		GameObject globalquest = GameObject.Find("GlobalQuest").GetComponent<GlobalQuest>().globalquest;
		globalquest.SetActive(true);
		// 인게임에서 호출시 모든 판넬을 비활성화 시킨다.
		if(GameObject.Find("Ingame") != null)
		{
			// Transform.Find also finds inactive children, so these lookups work whatever each
			// panel's current state is.
			globalquest.transform.Find("Panel_background").gameObject.SetActive(false);
			globalquest.transform.Find("Panel_Main1").gameObject.SetActive(false);
			globalquest.transform.Find("Panel_Main2").gameObject.SetActive(false);
			globalquest.transform.Find("Panel_daily").gameObject.SetActive(false);
			globalquest.transform.Find("PanelSideBlack").gameObject.SetActive(false);
		}
		
		// Outside the in-game scene, the other panels keep their current active state and the
		// popup is shown on top.
		globalquest.transform.Find("Popup").gameObject.SetActive(true);
		globalquest.transform.Find("Popup").transform.Find("Panel_immediate commit").gameObject.SetActive(true);	
	}	
}
