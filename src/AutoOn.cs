/*
 * Turns auto fishing on, from its button or from other code, only when auto bait is equipped: it
 * sets the shared auto flags, swaps this button for its off twin, shows the saved bait count, and
 * starts casting at once if the stage is ready.
 */
using UnityEngine;

// 자동낚시 켜기 버튼 (AutoOff 의 반대)
public class AutoOn : MonoBehaviour
{
	void OnClick()
	{
		AutoStart();
	}

	public void AutoStart()
	{
		Ingame ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
		// 자동낚시용 미끼가 없으면 켜지 않는다.
		if (!ingame.GetAutoBaitEquip())
			return;

		SharedObject2.GetInstance().currentAuto = true;
		SharedObject2.GetInstance().bAutoRetry = true;
		SharedObject2.GetInstance().bAutoCastingBar = true;
		SharedObject2.GetInstance().AutoCatchWaitTime = Time.time;

		// Button_on -> Button_off, Button_on_Release -> Button_off_Release ...
		transform.parent.Find(name.Replace("_on", "_off")).gameObject.SetActive(true);
		// The off button is found under the same parent, so both buttons must be siblings.
		gameObject.SetActive(false);

		Transform topText = transform.parent.Find("Panel_TopText");
		topText.Find("QTY").GetComponent<UILabel>().text = SharedObject2.GetInstance().SavedBaitQty;
		topText.gameObject.SetActive(true);

		// 대기 상태면 바로 캐스팅 시작
		if (cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Ready)
		{
			ingame.m_UIIngame.m_CastingBtn.SetActive(false);
			ingame.m_UIIngame.m_CastingBtn.GetComponent<IngameInvoke>().CheckFishingState();
		}
	}
}
