/*
 * Drives a casting marker that slides back and forth along local x between leftMax and rightMax
 * while a cast is active, and on stop decides whether it landed in the target zone. SetCastingArea
 * must run before the bar is stopped, because it loads the zone bounds that
 * SetStartCastingBar(false) tests. While sliding, Update also drops a cast left running past the
 * configured wait time and returns fishing to the ready state. In auto mode GetCastingSuccess
 * always reports success.
 */
using UnityEngine;

public class CastingPoint : MonoBehaviour {
	private static CastingPoint	_instance = null;
	public static CastingPoint GetInstance() 
	{
		if( _instance==null )
		{ 
			_instance = (CastingPoint)FindObjectOfType(typeof(CastingPoint)); 
		}
		
		return _instance; 
	}

	bool	m_bStartCastingBar = false;

	int	m_iPosition = -1;
	bool	m_bDir = true;
	float	m_fRotateTime;

	public float	leftMax = -245.0f;
	public float	rightMax = 245.0f;

	/// <summary>
	/// Current x offset of the marker; starting a cast does not reset it, so a new cast resumes
	/// from where the last one stopped.
	/// </summary>
	float			m_fMoveValue;
	/// <summary>
	/// Speed in units per second: at 650 and 60 frames per second the marker moves about 10.8 units
	/// a frame and crosses the 490-unit span in roughly 0.75 s.
	/// </summary>
	public float	m_fAcummTime = 650.0f;
	bool	m_bCastingSuccess = false;

	bool	m_bCheckCancel = false;
	float	m_fCheckCancel = 0.0f;

	int left;
	int right;

	void Update () 
	{
		if(m_bStartCastingBar)
		{
			if(m_bDir)
			{
				m_fMoveValue += Time.deltaTime * m_fAcummTime;
				if(m_fMoveValue > rightMax)
				{
					// Clamping to the edge before flipping direction keeps the marker inside the
					// bounds on the turning frame.
					m_fMoveValue = rightMax;
					m_bDir = false;
				}
				
				transform.localPosition = new Vector3(m_fMoveValue, 0 , 0);
			}
			else
			{
				m_fMoveValue -= Time.deltaTime * m_fAcummTime;
				if(m_fMoveValue < leftMax)
				{
					m_fMoveValue = leftMax;
					m_bDir = true;
				}

				transform.localPosition = new Vector3(m_fMoveValue, 0 , 0);
			}

			if (!SharedObject2.GetInstance().m_IsTutorial){
				if (SharedObject2.GetInstance().g_CurTutorialIndex  == "5" ||
				    SharedObject2.GetInstance().g_CurTutorialIndex == "6" ||
				    SharedObject2.GetInstance().g_CurTutorialIndex == "7" ||
				    SharedObject2.GetInstance().g_CurTutorialIndex == "8"){
					return;
				}else{
					if(m_bCheckCancel)
					{
						float seleteTime = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetCastingWaitTime();

						// The wait time comes from SettingTable and is counted from the moment the
						// bar was started.
						if(m_fCheckCancel+seleteTime < Time.time)
						{
							Ingame temp = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
							m_bCheckCancel = false;
							m_fCheckCancel = 0;

							temp.ResetIngame();
							
							SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
							SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);
						}
					}
				}
			}

		}
	}

	public void	SetCastingArea(int iArea)							
	{ 
		m_iPosition = iArea; 

		// Consecutive entries of the range table form the zone: area n spans from entry n to entry
		// n+1.
		left = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetCastingRange(m_iPosition);
		right = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetCastingRange(m_iPosition+1);
	}

	public int	GetCastingArea()									{ return m_iPosition; }

	public void	SetStartCastingBar(bool bStart)						
	{	
		m_bStartCastingBar = bStart;

		if( m_bStartCastingBar )
		{
			transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
			m_bDir = true;
			
			m_bCheckCancel = true;
			m_fCheckCancel = Time.time;
		}
		else
		{
			// Both bounds are inclusive, so a marker exactly on left or right counts as a hit.
			if( m_fMoveValue>=left && m_fMoveValue<=right )
			{
				m_bCastingSuccess = true;
			}
			else
			{
				GameObject.Find("Ingame").GetComponent("Ingame").GetComponent<Ingame>().m_LuckyCastingEffect.SetActive(false);
				m_bCastingSuccess = false;
			}

			if(SharedObject2.GetInstance().currentAuto == true)
			{
				m_bCastingSuccess = true;
				SharedObject2.GetInstance().g_NiceCasting = true;
			}
		}
	}
	public bool	GetStartCastingBar()								
	{ 
		return m_bStartCastingBar; 
	}

	public void ChangeStartCastingBar(bool flage)
	{
		m_bStartCastingBar = flage;
	}

	public bool GetCastingSuccess()
	{
		if(SharedObject2.GetInstance().currentAuto == true)
			return true;

		return m_bCastingSuccess; 
	}
}
