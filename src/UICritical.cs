using UnityEngine;

public class UICritical : MonoBehaviour {

	private bool	m_bStartCritical = false;
	private float	m_fStartTime = 0.0f;
	
	
	// Update is called once per frame
	void Update ()
	{
		
		// The popup hides itself one second after Initialize; calling Initialize again restarts
		// the full second.
		if(m_bStartCritical && m_fStartTime + 1.0f < Time.time)
		{
			m_bStartCritical = false;
			gameObject.SetActive(false);
		}

		
	}

	/// <summary>
	/// 크리티컬시에 보여지는 UI초기화
	/// </summary>
	public void Initialize()
	{
		m_bStartCritical = true;
		m_fStartTime = Time.time;
	}
}
