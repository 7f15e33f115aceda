/*
 * On click, turns off auto fishing in the shared SharedObject2 state. It hides Panel_TopText under
 * Panel_Autofishing_Ingame if both objects exist.
 */
using UnityEngine;

public class AutoFishingEnd : MonoBehaviour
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
		{
			SharedObject2.GetInstance().currentAuto = false;

			Debug.Log("==================== auto false 2");

			GameObject autoPanel = GameObject.Find("Panel_Autofishing_Ingame");
			if(autoPanel != null)
			{
				if(autoPanel.transform.Find("Panel_TopText") != null)
				{
					autoPanel.transform.Find("Panel_TopText").gameObject.SetActive(false);
				}
			}

			if(!SharedObject2.GetInstance().g_RetryBtnClick)
			{
				// Shows the casting button again unless g_RetryBtnClick is set; this needs an
				// Ingame object in the scene.
				GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.SetActive(true);
			}
		}
	}
}
