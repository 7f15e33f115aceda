/*
 * Animates one digit sprite like a slot reel: StartRolling shows a random digit and arms the roll.
 * Update then steps the digit every 0.1 s and, after one second of frame time, stops on the
 * requested digit.
 */
using UnityEngine;

public class RollingLength : MonoBehaviour 
{
	private int		m_iResult;
	private UISprite m_UISprite;
	private bool	m_bStart;
	private float	m_fStart;
	private float	m_fAccumTime;
	private int		m_iCount;

	// Use this for initialization
	void Start () 
	{
		// Keep a roll that StartRolling began before this Start ran.
		if (m_bStart) return;
		m_bStart = false;
		m_fStart = 0f;
		m_fAccumTime = 0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (m_bStart)
		{
			m_fAccumTime += Time.deltaTime;

			if (m_fStart + 0.1f < Time.time)
			{
				m_iCount++;
				// Digits wrap from 9 back to 0, so the sprites used are num_size_0 to num_size_9.
				if (m_iCount == 10) m_iCount = 0;
				string strSpriteName = "num_size_" + m_iCount;
				m_UISprite.spriteName = strSpriteName;
				m_fStart = Time.time;
			}

			// Once 1 s of deltaTime has added up, the roll ends on m_iResult, whatever digit the
			// stepping last showed.
			if (m_fAccumTime >= 1f)
			{
				m_bStart = false;
				string strSpriteName = "num_size_" + m_iResult;
				m_UISprite.spriteName = strSpriteName;
			}

			Debug.Log("rolling!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
		}
	}

	public void StartRolling(UISprite sprite, int iResult)
	{
		Debug.Log("rolling!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
		m_iResult = iResult;
		m_UISprite = sprite;

		// Random.Range with int bounds excludes the maximum, so the starting digit is 0 to 8.
		m_iCount = Random.Range(0, 9);
		string strSpriteName = "num_size_" + m_iCount;
		sprite.spriteName = strSpriteName;

		m_bStart = true;
		m_fStart = Time.time;
		m_fAccumTime = 0f;
	}
}
