/*
 * Sends the repair-all request on click, limited to one per DEFAULT_CLICKDELAY seconds. Update
 * counts the delay down and snaps it to exactly 0, which OnClick requires.
 */
using UnityEngine;

public class ClickAllRepair : MonoBehaviour
{
	public const float DEFAULT_CLICKDELAY = 0.5f;
	public float delayClickTime = 0;

	void Update()
	{
		if (delayClickTime > 0)
		{
			delayClickTime -= Time.deltaTime;
		}
		else
		{
			delayClickTime = 0;
		}
	}

	void OnClick()
	{
		if (delayClickTime == 0)
		{
			delayClickTime = DEFAULT_CLICKDELAY;
		}
		else
		{
			return;
		}

		PacketSender tPacketSend = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		tPacketSend.SendAllRepairItem();
	}

	public void SetDelay(float tTime)
	{
		delayClickTime = tTime;
	}
}
