using UnityEngine;

// 재도전(Retry) 연출: 흰색 페이드 후 다시 파이팅 준비
public class RetryObj : MonoBehaviour
{
	const float FADE_TIME = 1f;

	public bool bRetryWait;
	public float fTime;		// 페이드 시작 시간

	void Update()
	{
		if (!bRetryWait || Time.time < fTime + FADE_TIME)
			return;
		bRetryWait = false;

		GameObject ingame = GameObject.Find("Ingame");
		Transform landingX = ingame.transform.FindChild("LandingX");
		landingX.FindChild("UI").FindChild("effect_white").gameObject.SetActive(false);
		landingX.gameObject.SetActive(false);
		// bRetry 상태이므로 바로 파이팅 카메라와 321 카운트로 들어간다.
		ingame.GetComponent<Ingame>().FishingReady(false);
	}
}
