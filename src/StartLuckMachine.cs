/*
 * Runs the ball machine for one draw. StartMachine sets the shared play flags, a power of 120 and
 * a random delay, then starts the BallCtrl animation and loop sound. FixedUpdate waits for the
 * delay, then decrements m_Power once per step: at 30 it reveals one random ball, and at 0 it
 * stops the animation and sound and resets the machine. Colliding bodies are pushed up by
 * m_LuckPower.
 */
using UnityEngine;

public class StartLuckMachine : MonoBehaviour {
	float m_Time;
	float m_TimeFiveLuck;
	int m_LuckBallCnt;
	float m_Power = 130;
	GameObject m_BallCtrlObj;
	GameObject m_CreateBallPos;
	bool m_FiveFlage;


	public StartLuckMachine()
	{

	}
	// Use this for initialization
	void Start () 
	{
		m_BallCtrlObj = GameObject.Find ("luckyball__machine").transform.FindChild ("BallCtrlBox").gameObject;
		m_CreateBallPos = GameObject.Find ("CreateLuckBall");

	}
	
	void FixedUpdate () 
	{
		if (SharedObject2.GetInstance ().m_LuckPlayFlage)
		{
			// Inside FixedUpdate, Time.deltaTime returns the fixed step length.
			m_Time += Time.deltaTime;
	
			if (SharedObject2.GetInstance ().m_LuckPlayTime <= m_Time) 
			{
				// m_Power starts at 130, so every draw counts down from 130 before it reaches
				// the stop branch.
				m_Power--;
				if (m_Power <= 30 && SharedObject2.GetInstance().m_LuckBallCreateFlage) 
				{
						if(SharedObject2.GetInstance ().m_LuckCnt.CompareTo("1") == 0)
						{
							CreateLuckBall ();
							SharedObject2.GetInstance().m_LuckBallCreateFlage = false;
						}

						else
						{
							CreateLuckBall ();
							SharedObject2.GetInstance().m_LuckBallCreateFlage = false;
						}
				}

				if(m_Power <=0)
				{
					// A play time of 0 with m_LuckPlayFlage still set restarts the countdown on
					// the next step, and the cycle repeats until ShowTakeItemPopup clears the
					// flag.
					SharedObject2.GetInstance().m_LuckPlayTime = 0;
					m_BallCtrlObj.gameObject.GetComponent<Animation>().Stop("BallCtrl");
					m_Power = 130;
					m_Time = 0;
					SharedObject2.GetInstance().m_LuckPower = 0;
					GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(26);
					GameObject m_LuckBall = GameObject.Find("LuckData").GetComponent<LuckDataSetting>().m_LuckBall;
					m_LuckBall.GetComponent<BallInit>().InitBasePos(); 
				}
			}
		}
	}

	public void CreateLuckBall()
	{
		// The int overload excludes 9, so one of ball_001 to ball_008 is chosen.
		int ran = UnityEngine.Random.Range (1, 9);		
		m_CreateBallPos.transform.FindChild ("ball_00" + ran).gameObject.SetActive (true);
		SceneManager.GetInstance().PlayEffectSound (83);
	}

	void SendLuck()
	{
	}

	void OnCollisionEnter(Collision collObj)
	{
		collObj.transform.rigidbody.AddForce (Vector3.up * SharedObject2.GetInstance ().m_LuckPower);
	}

	public void StartMachine()
	{
		// The integer Range gives a delay of 1 or 2 seconds.
		SharedObject2.GetInstance().m_LuckPlayTime = UnityEngine.Random.Range (1, 3);
		SharedObject2.GetInstance().m_LuckPlayFlage = true;
		SharedObject2.GetInstance().m_LuckPower = 120;
		SharedObject2.GetInstance().m_LuckBallCreateFlage = true;
		GameObject.Find("CreateLuckBall").GetComponent<InitCreateBall>().Init();
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(26, true);
		m_BallCtrlObj.gameObject.SetActive(false);
		m_BallCtrlObj.gameObject.SetActive(true);
		m_BallCtrlObj.gameObject.GetComponent<Animation>().Play ("BallCtrl");
	}
}
