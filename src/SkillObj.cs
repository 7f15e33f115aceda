using UnityEngine;

// 인게임 스킬 버튼(위, 좌우, 아래), 스킬 진행 상태와 쿨타임
public class SkillObj : MonoBehaviour
{
	public GameObject up;
	public GameObject side;
	public GameObject down;

	// 스킬 진행중
	public bool bUpSkill;
	public bool bSideSkill;
	public bool bDownSkill;
	public bool AniCheck = true;

	float[] m_CoolTimeEnd = new float[3];	// 위, 좌우, 아래 쿨타임 끝나는 시간
	GameObject m_ChargeEffect;

	// 스킬 레벨별 쿨타임 시작
	public void SetSkillCoolTime()
	{
		SkillTable table = GameObject.Find("SceneManager").GetComponent<SkillTable>();
		string[] lev = { SkillDataInfo.m_UpSkillLev, SkillDataInfo.m_LarSkillLev, SkillDataInfo.m_DownSkillLev };
		for (int i = 0; i < 3; i++)
			m_CoolTimeEnd[i] = Time.time + System.Convert.ToSingle(table.GetSkillCooltime(i + 1, System.Convert.ToInt32(lev[i])));
	}

	public void ResetCoolTime()
	{
		for (int i = 0; i < 3; i++)
			m_CoolTimeEnd[i] = 0f;
	}

	// 스킬 충전 이펙트: 쿨타임이 끝난 동안 보여준다
	public void OnSkillCChargeEffect()
	{
		m_ChargeEffect = GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Panel_1/Panel_Skill_btn/Skill_charge");
	}

	void Update()
	{
		if (m_ChargeEffect == null || cStage.GetInstance().m_eGameState != eIngameState.eIngameState_Fighting)
			return;
		bool ready = Time.time >= m_CoolTimeEnd[0] || Time.time >= m_CoolTimeEnd[1] || Time.time >= m_CoolTimeEnd[2];
		m_ChargeEffect.SetActive(ready);
	}
}
