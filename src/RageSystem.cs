using UnityEngine;

// 물고기 분노 게이지. 거리(미터)별 분노값은 RageValueTable 에서 얻는다.
public class RageSystem : MonoBehaviour
{
	public GameObject m_RageGage;		// UISlider (0 ~ 1)

	float m_CurMeter;					// 마지막으로 알려진 물고기 거리
	float m_OneSecondTime;

	public void InitRageGage()
	{
		m_OneSecondTime = 0f;
		SetGage(0f);
	}

	// 릴 공격 시
	public void CalculationRageGageByDamage(string key, float v)
	{
		AddGage(key, v);
	}

	// 거리에 따라 1초마다 증가
	public void CalculationRageGageByOneSecond(string key, float dist)
	{
		m_CurMeter = dist;
		m_OneSecondTime += Time.deltaTime;
		if (m_OneSecondTime < 1f)
			return;
		m_OneSecondTime = 0f;
		AddGage(key, dist);
	}

	// 홀딩 중
	public void CalculationRageGageByHold(string key, float v)
	{
		AddGage(key, v);
	}

	// 물고기를 끌어올 때
	public void CalculationRageGageByWallWays(string key, float v)
	{
		AddGage(key, v);
	}

	// 분노/광폭 상태 진입, 풀어줄 때 감소
	public void RageGageMinus(string key, float v)
	{
		SetGage(GetGage() - GetValue(key, v));
	}

	void AddGage(string key, float v)
	{
		SetGage(GetGage() + GetValue(key, v));
	}

	// v 가 0 이면 현재 거리로 찾는다
	float GetValue(string key, float v)
	{
		if (v != 0f)
			m_CurMeter = v;
		return GameObject.Find("SceneManager").GetComponent<RageValueTable>().GetRageValueByMeter(key, m_CurMeter);
	}

	float GetGage()
	{
		return m_RageGage.GetComponent<UISlider>().sliderValue;
	}

	void SetGage(float v)
	{
		m_RageGage.GetComponent<UISlider>().sliderValue = Mathf.Clamp01(v);
	}
}
