using UnityEngine;

/// <summary>
/// The fail screen's retry button (LandingX.Retry, its cost in RetryCash): buys a retry of the
/// lost fish. retry_ok fights it again (RetryObj); without the cash, retry_fail asks to buy some.
/// </summary>
public class ClickRetryBtn : MonoBehaviour
{
	void OnClick()
	{
		// Until the retried fight ends, the reset it goes through keeps the cast button away and
		// the raid alert off.
		SharedObject2.GetInstance().g_RetryBtnClick = true;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendRetry(System.Convert.ToInt32(SharedObject2.GetInstance().curFishSeq));
	}
}
