/*
 * Drives a casting marker that sweeps along local x from -245 to 245 and back, and on stop judges
 * whether it lies in the 81-unit zone of the chosen area. Each quarter of the sweep takes
 * m_fRotateTime seconds, read from XmlDatabase in Start. Outside the tutorial steps it skips,
 * Update resets the game and hides the casting effects once a cast has run for five seconds. There
 * is no auto-mode override of the result.
 */
using UnityEngine;

public class CastingPoint2 : MonoBehaviour 
{
	private static CastingPoint2	_instance = null;
	public static CastingPoint2 GetInstance() 
	{
		if( _instance==null )
		{ 
			_instance = (CastingPoint2)FindObjectOfType(typeof(CastingPoint2)); 
		}
		
		return _instance; 
	}

	bool	m_bStartCastingBar = false;

	int		m_iPosition = -1;
	bool	m_bDir = true;
	float	m_fRotateTime;
	float	m_fAcummTime;
	/// <summary>
	/// Together with m_bDir, picks one of four quarter phases of the sweep.
	/// </summary>
	bool	m_Invers;

	float			m_fRotateValue;
	bool	m_bCastingSuccess = false;

	bool	m_bCheckCancel = false;
	float	m_fCheckCancel = 0.0f;

	bool	m_bCancelCasting = false;
					
	void Start() 
	{
		m_fRotateTime = XmlDatabase.GetInstance().m_XmlCastingRotateTime.m_fCastingRotateTime;
	}

	void Update () 
	{
		if(m_bStartCastingBar)
		{
			// From a fresh start the phases run: dir and not inverse goes -245 to 0, not dir and
			// not inverse goes 0 to 245, dir and inverse goes 245 back to 0, not dir and inverse
			// goes 0 to -245, then the cycle repeats, so one full cycle takes four times
			// m_fRotateTime.
			if(m_bDir)
			{
				if(!m_Invers)
				{
					m_fAcummTime += Time.deltaTime;
					// Example with m_fRotateTime 1: after 0.5 s the value is 245*0.5/1 - 245 =
					// -122.5.
					m_fRotateValue = 245.0f*m_fAcummTime / m_fRotateTime - 245.0f;

					transform.localPosition = new Vector3(m_fRotateValue, 0 , 0);

					if(m_fAcummTime > m_fRotateTime)
					{
						m_fAcummTime = 0.0f;
						m_bDir = false;
					}
				}
				else
				{	
					m_fAcummTime -= Time.deltaTime;
						m_fRotateValue = 245.0f*m_fAcummTime / m_fRotateTime;
					transform.localPosition = new Vector3(m_fRotateValue, 0 , 0);

					if(m_fAcummTime <= 0)
					{
						m_fAcummTime = 0.0f;
						m_bDir = false;
						m_Invers = true;
					}
				}
			}
			else
			{
				if(!m_Invers)
				{
					m_fAcummTime += Time.deltaTime;
						m_fRotateValue = 245.0f*m_fAcummTime / m_fRotateTime;
					transform.localPosition = new Vector3(m_fRotateValue, 0 , 0);

					if(m_fAcummTime > m_fRotateTime)
					{
						m_fAcummTime = m_fRotateTime;
						m_bDir = true;
						m_Invers = true;
					}
				}
				else
				{
					m_fAcummTime += Time.deltaTime;
						m_fRotateValue = -245.0f*m_fAcummTime / m_fRotateTime;
					transform.localPosition = new Vector3(m_fRotateValue, 0 , 0);

					if(m_fAcummTime >= m_fRotateTime)
					{
						m_fAcummTime = 0.0f;
						m_bDir = true;
						m_Invers = false;
					}
				}
			}

			if (!SharedObject2.GetInstance().m_IsTutorial){
				if (SharedObject2.GetInstance().g_CurTutorialIndex  == "5" ||
				    SharedObject2.GetInstance().g_CurTutorialIndex == "6" ||
				    SharedObject2.GetInstance().g_CurTutorialIndex == "7" ||
				    SharedObject2.GetInstance().g_CurTutorialIndex == "8"){
					Debug.Log("Tutorial Playing");
					return;

				}else{
					if(m_bCheckCancel)
					{
						// The timeout here is a fixed five seconds, not read from SettingTable.
						if(m_fCheckCancel+5.0f < Time.time)
						{
							Ingame temp = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
							m_bCheckCancel = false;
							m_fCheckCancel = 0;
							
							temp.ResetIngame();
							
							SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
							SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);

							// Turns off each post-cast effect so none stays on screen after the
							// forced reset.
							GameObject CastingEffects = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/PanelEffect/Casting_After_Effect").gameObject;
							CastingEffects.transform.FindChild("1_Casting/BigFishCasting").gameObject.SetActive(false);
							CastingEffects.transform.FindChild("1_Casting/NiceCasting").gameObject.SetActive(false);
							CastingEffects.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(false);
							CastingEffects.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
							CastingEffects.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
							Debug.Log("Tutorial reset ingame");
						}
					}
				}
			}
		}
	}

	public void	SetCastingArea(int iArea)							
	{ 
		m_iPosition = iArea; 
	}

	public int	GetCastingArea()									
	{ 
		return m_iPosition; 
	}

	public void	SetStartCastingBar(bool bStart)						
	{	
		m_bStartCastingBar = bStart;

		if( m_bStartCastingBar )
		{
			transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
			// m_Invers is not cleared here, so a start while it is true enters the phase running
			// from 0 toward -245 instead of the sweep from -245.
			m_fAcummTime = 0.0f;
			m_bDir = true;

			m_bCheckCancel = true;
			m_fCheckCancel = Time.time;
		}
		else
		{
			if(m_fRotateValue<0.0f)
			{
				// Area n covers -243+(n-1)*81 to -243+n*81, both bounds inclusive; for example
				// area 1 is -243 to -162 and area 4 is 0 to 81, so areas 1 to 6 tile -243 to 243.
				if( (-243 + (m_iPosition-1)*81)<= m_fRotateValue &&
				    ( -243 + m_iPosition*81)>= m_fRotateValue )
				{
					m_bCastingSuccess = true;
				}
				else
				{
					GameObject.Find("Ingame").GetComponent("Ingame").GetComponent<Ingame>().m_LuckyCastingEffect.SetActive(false);
					m_bCastingSuccess = false;
				}
			}
			else 
			{
				// Same zone bounds as the negative branch, with the terms reordered.
				if( ((m_iPosition-1)*81 - 243)<= m_fRotateValue &&
				    (m_iPosition*81 - 243)>= m_fRotateValue )
				{
					m_bCastingSuccess = true;
				}
				else
				{
					GameObject.Find("Ingame").GetComponent("Ingame").GetComponent<Ingame>().m_LuckyCastingEffect.SetActive(false);
					m_bCastingSuccess = false;
				}
			}

			Debug.Log("m_bCastingSuccess = " + m_bCastingSuccess);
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
		return m_bCastingSuccess; 
	}
}
