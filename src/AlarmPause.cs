/*
 * Refreshes the pause screen's alarm panel on click, showing or hiding each of its three alarm
 * icons from shared state in SharedObject2. Update counts down a click cooldown so that clicks
 * arriving within the delay are ignored.
 */
using UnityEngine;

public class AlarmPause : MonoBehaviour
{
	public const float DEFAULT_CLICKDELAY = 0.5f;

	public float delayClickTime;

	/// <summary>
	/// Counts the cooldown down by frame time and sets it to exactly zero once it runs out, because
	/// OnClick accepts a click only on an exact zero.
	/// </summary>
	private void Update()
	{
		if (this.delayClickTime > 0f)
		{
			this.delayClickTime -= Time.deltaTime;
		}
		else
		{
			this.delayClickTime = 0f;
		}
	}

	public void SetDelay(float tTime)
	{
		this.delayClickTime = tTime;
	}

	private void OnClick()
	{
		// A click is accepted only at zero and restarts a 0.5 s cooldown; further clicks during
		// that half second return without touching the panel.
		if (this.delayClickTime == 0f)
		{
			this.delayClickTime = DEFAULT_CLICKDELAY;
		}
		else
		{
			return;
		}
		GameObject alarmPausePanel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_pause").FindChild("Panel_Alarm_Pause").gameObject;
		if (SharedObject2.GetInstance().g_AlarmCollection > 0)
		{
			alarmPausePanel.transform.FindChild("Alarm_Collection_pause").gameObject.SetActive(true);
		}
		else
		{
			alarmPausePanel.transform.FindChild("Alarm_Collection_pause").gameObject.SetActive(false);
		}
		if (SharedObject2.GetInstance().g_AlarmAquaFish == "Y")
		{
			alarmPausePanel.transform.FindChild("Alarm_Aqua_Fish_pause").gameObject.SetActive(true);
		}
		else
		{
			alarmPausePanel.transform.FindChild("Alarm_Aqua_Fish_pause").gameObject.SetActive(false);
		}
		if (SharedObject2.GetInstance().g_AlarmAquaGold == "Y")
		{
			alarmPausePanel.transform.FindChild("Alarm_Aqua_Gold_pause").gameObject.SetActive(true);
		}
		else
		{
			alarmPausePanel.transform.FindChild("Alarm_Aqua_Gold_pause").gameObject.SetActive(false);
		}
	}
}
