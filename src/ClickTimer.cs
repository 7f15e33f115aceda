/*
 * Disables this object's BoxCollider on click and re-enables it 0.7 seconds later, so repeat
 * clicks are blocked.
 */
using UnityEngine;

public class ClickTimer : MonoBehaviour 
{
	bool m_ClickFlage = false;

	float m_ClickTime = 0;
	void Update()
	{
		if( m_ClickFlage )
		{
			m_ClickTime += Time.deltaTime;

			// The elapsed time resets to zero, so each click gets a fresh 0.7-second window.
			if( m_ClickTime >= 0.7f )
			{
				this.gameObject.GetComponent<BoxCollider>().enabled = true;
				m_ClickFlage = false;
				m_ClickTime = 0;
			}
		}
	}

	void OnClick()
	{
		m_ClickFlage = true;
		this.gameObject.GetComponent<BoxCollider>().enabled = false;
	}



}
