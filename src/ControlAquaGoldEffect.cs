using UnityEngine;

// 어항 골드 수확 이펙트 ("Gold_effect_Aqua"): 켜진 뒤 m_LifeTime 초가 지나면 끈다
public class ControlAquaGoldEffect : MonoBehaviour
{
	public float m_LifeTime = 2f;
	float m_StartTime;

	public void ResetLifeTime()
	{
		m_StartTime = Time.time;
	}

	void Update()
	{
		GameObject effect = transform.FindChild("Camera").gameObject;
		if (effect.activeSelf && Time.time > m_StartTime + m_LifeTime)
			effect.SetActive(false);
	}
}
