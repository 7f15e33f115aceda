/*
 * Tracks a hold gauge that fills while the player holds, judges each release against the
 * PerfectHold table, and counts consecutive successes as a combo. InitHoldGage or InitProgressBar
 * empties the gauge, PerfectHolding fills it every frame, and CheckPerfectHolding judges the
 * release. The gauge bar shows the hold value as a fraction of the largest m_Max in
 * PerfectHold.m_PerfectHoldList. A success sets a combo flag in SharedObject2, lowers the reel
 * tension by the table's down value and starts the table's cool time.
 */
using UnityEngine;

// 완벽한 손맛(퍼펙트 홀딩): 홀딩 게이지, 성공 판정, 콤보
public class PerpectHoldingSystem : MonoBehaviour
{
	public int counter_perfect_holding;		// 연속 성공 횟수

	float m_HoldValue;						// 이번 홀딩 게이지 값
	float m_CoolTimeEnd;					// 다음 성공까지 기다릴 시간

	// 홀딩 시작
	public void InitHoldGage()
	{
		m_HoldValue = 0f;
		SetProgressBar();
	}

	// 홀딩 중 매 프레임 증가
	public void PerfectHolding()
	{
		// Scaled by deltaTime, so the gauge grows per second and not per frame; at a rate of 0.5,
		// two seconds of holding reach 1.0.
		m_HoldValue += GameDataObject.GetInstance().m_PerpectHoldRealTime * Time.deltaTime;
		SetProgressBar();
	}

	// 테이블의 가장 큰 값을 넘기면 너무 오래 홀딩한 것
	public bool IsHoldingOver()
	{
		// When MaxHold is 0, as with an empty table, there is no over-hold.
		return MaxHold() > 0f && m_HoldValue > MaxHold();
	}

	// 오버 홀딩: 콤보 끊김
	public void PerfectHoldingOverTension()
	{
		counter_perfect_holding = 0;
		GetReel().PerfectHoldingPenalty();
	}

	// 홀딩을 놓았을 때 판정
	public void CheckPerfectHolding()
	{
		if (m_HoldValue <= 0f)
			return;
		// The value is copied before the reset so that the gauge empties on every release, even
		// one that is then rejected.
		float holdValue = m_HoldValue;
		m_HoldValue = 0f;
		SetProgressBar();
		// An over-hold or a release during the cool time gets no judgment and leaves the combo
		// count unchanged.
		if ((MaxHold() > 0f && holdValue > MaxHold()) || Time.time < m_CoolTimeEnd)
			return;

		PerfectDownValueType value = GameObject.Find("SceneManager").GetComponent<PerfectHold>().GetPerfectHoldValueByCurrHoldValue(holdValue.ToString());
		// A down value of "0" means a failed hold and breaks the combo.
		if (value.m_DownValue == "0")
		{
			counter_perfect_holding = 0;
			return;
		}
		m_CoolTimeEnd = Time.time + System.Convert.ToSingle(value.m_HoldingCoolTime);
		counter_perfect_holding++;
		// 두번째 성공부터 콤보 X2 ~ X20 표시
		switch (System.Math.Min(counter_perfect_holding, 20))
		{
			// A first success sets no flag, and counts above 20 are clamped, so they keep setting
			// X20.
			case 2: SharedObject2.GetInstance().comboDamage_X2 = true; break;
			case 3: SharedObject2.GetInstance().comboDamage_X3 = true; break;
			case 4: SharedObject2.GetInstance().comboDamage_X4 = true; break;
			case 5: SharedObject2.GetInstance().comboDamage_X5 = true; break;
			case 6: SharedObject2.GetInstance().comboDamage_X6 = true; break;
			case 7: SharedObject2.GetInstance().comboDamage_X7 = true; break;
			case 8: SharedObject2.GetInstance().comboDamage_X8 = true; break;
			case 9: SharedObject2.GetInstance().comboDamage_X9 = true; break;
			case 10: SharedObject2.GetInstance().comboDamage_X10 = true; break;
			case 11: SharedObject2.GetInstance().comboDamage_X11 = true; break;
			case 12: SharedObject2.GetInstance().comboDamage_X12 = true; break;
			case 13: SharedObject2.GetInstance().comboDamage_X13 = true; break;
			case 14: SharedObject2.GetInstance().comboDamage_X14 = true; break;
			case 15: SharedObject2.GetInstance().comboDamage_X15 = true; break;
			case 16: SharedObject2.GetInstance().comboDamage_X16 = true; break;
			case 17: SharedObject2.GetInstance().comboDamage_X17 = true; break;
			case 18: SharedObject2.GetInstance().comboDamage_X18 = true; break;
			case 19: SharedObject2.GetInstance().comboDamage_X19 = true; break;
			case 20: SharedObject2.GetInstance().comboDamage_X20 = true; break;
		}

		cReel2 reel = GetReel();
		reel.SetTensionDown(System.Convert.ToSingle(value.m_DownValue));
		reel.PerfectHoldingSucessEffect();
		reel.CreatePerfectHoldingSucessEffect();
	}

	public void InitProgressBar()
	{
		m_HoldValue = 0f;
		SetProgressBar();
	}

	public void InitHoldingEffect()
	{
		m_CoolTimeEnd = 0f;
	}

	float MaxHold()
	{
		float max = 0f;
		foreach (PerfectHoldData data in PerfectHold.m_PerfectHoldList)
			max = System.Math.Max(max, System.Convert.ToSingle(data.m_Max));
		return max;
	}

	cReel2 GetReel()
	{
		return GetComponent<Ingame>().m_UIIngame.m_OutReelUI.GetComponent<cReel2>();
	}

	// 게이지는 테이블 최대값 대비 비율
	void SetProgressBar()
	{
		UISlider[] bar = GetComponent<Ingame>().m_PerfectHoldingGage.GetComponentsInChildren<UISlider>();
		float max = MaxHold();
		// With a hold value of 1.5 and a max of 3, the bar shows 0.5. Values past the max show 1,
		// and an empty table shows 0.
		bar[0].sliderValue = max > 0f ? Mathf.Clamp01(m_HoldValue / max) : 0f;
	}
}
