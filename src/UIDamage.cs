using UnityEngine;

public class UIDamage : MonoBehaviour {

	private	bool		m_StartDamage	= false;
	private float		m_fStartTime	= 0.0f;
	
	
	// Update is called once per frame
	void Update ()
	{

		// The damage image stays up for a quarter second after InitTime, then deactivates itself.
		if(m_StartDamage && m_fStartTime + 0.25f < Time.time)
		{
			m_StartDamage = false;
			gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// 데미지 팝업창 이미지를 출력함
	/// </summary>
	public void InitTime()
	{
		m_StartDamage = true;

		m_fStartTime = Time.time;
	}

}
