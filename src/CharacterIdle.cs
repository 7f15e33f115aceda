/*
 * Drives a character's Animation component by index. PlayAnimation looks up the clip name for the
 * current gender in XmlDatabase, cross-fades to it and asks NextAnimationCheck whether a follow-up
 * clip is due. For clips with a follow-up, a timer is armed, and Update plays the follow-up once
 * the clip's length has elapsed. After the idle clip has run for more than 7 seconds, Update plays
 * a random index, 1 or 2. Start begins with the idle clip.
 */
using UnityEngine;

public class CharacterIdle : MonoBehaviour 
{
	bool bIdleStart =false;
	float fIdlestartTime;
	int m_iPlayIndex = -1;
	/// <summary>
	/// Follow-up index chosen by NextAnimationCheck and played by Update when the timer runs out.
	/// </summary>
	int m_iNextIndex = -1;

	/// <summary>
	/// Timer armed by NextAnimationCheck: the follow-up plays once Time.time reaches
	/// m_tStartAniTime + m_tChangeAnimation.
	/// </summary>
	float m_tChangeAnimation;
	float m_tStartAniTime;
	bool m_bStartAnimation;
	
	// Use this for initialization
	void Start ()
	{	
		PlayAnimation( (int)AnimationList.player_idle );
	}
	
	// Update is called once per frame
	void Update ()
	{
		if( m_bStartAnimation && (m_tStartAniTime + m_tChangeAnimation) <= Time.time ) //몇 초 후 Idle로 돌아가줘 
		{
			m_bStartAnimation = false;
			PlayAnimation(m_iNextIndex);
		}

		// Only playing player_idle sets bIdleStart. Random.Range with int bounds excludes the
		// upper bound, so ranvalue is 1 or 2. The flag is cleared after the call, so the 7-second
		// wait restarts only when player_idle is played again.
		if( bIdleStart && fIdlestartTime + 7.0f < Time.time)
		{
			int ranvalue = UnityEngine.Random.Range(1, 3);
			PlayAnimation(ranvalue);
			bIdleStart = false;
		}
	}

	/// <summary>
	/// Maps clips that need a follow-up to that follow-up index. The four attendance clips go to
	/// tension idle when SharedObject2's BigTension is true, and to the tension idle end clip
	/// otherwise. For an unlisted index the timer fields are left as they were, so a follow-up
	/// armed by an earlier clip can still fire.
	/// </summary>
	void NextAnimationCheck(int iAniIndex, string aniname)
	{
		bool NextEnter = false;

		if( iAniIndex == (int)AnimationList.player_angry )
		{
			m_iNextIndex = (int)AnimationList.player_angry_end;
			NextEnter = true;
		}
		else if(iAniIndex == (int)AnimationList.player_inven_hide)
		{
			m_iNextIndex = (int)AnimationList.player_inven_hide_end;
			NextEnter = true;
		}
		else if(iAniIndex == (int)AnimationList.player_gold_hap_single || iAniIndex == (int)AnimationList.player_gold_hap_mu)
		{
			m_iNextIndex = (int)AnimationList.player_idle;
			NextEnter = true;
		}
		else if(iAniIndex == (int)AnimationList.player_gold_hap_single_noani || iAniIndex == (int)AnimationList.player_gold_hap_mu_noani)
		{
			m_iNextIndex = (int)AnimationList.player_idle;
			NextEnter = true;
		}
		else if(iAniIndex == (int)AnimationList.player_cry)
		{
			m_iNextIndex = (int)AnimationList.player_cry_end;
			NextEnter = true;
		}
		else if( iAniIndex == (int)AnimationList.player_attendance_jump )
		{
			if( SharedObject2.GetInstance().BigTension == true )
				m_iNextIndex = (int)AnimationList.player_tension_idle;
			else
				m_iNextIndex = (int)AnimationList.player_tension_idle_end;

			NextEnter = true;
		}
		else if( iAniIndex == (int)AnimationList.player_attendance_spread )
		{
			if( SharedObject2.GetInstance().BigTension == true )
				m_iNextIndex = (int)AnimationList.player_tension_idle;
			else
				m_iNextIndex = (int)AnimationList.player_tension_idle_end;

			NextEnter = true;
		}
		else  if( iAniIndex == (int)AnimationList.player_attendance_grab )
		{
			if( SharedObject2.GetInstance().BigTension == true )
				m_iNextIndex = (int)AnimationList.player_tension_idle;
			else
				m_iNextIndex = (int)AnimationList.player_tension_idle_end;

			NextEnter = true;
		}
		else if( iAniIndex == (int)AnimationList.player_attendance_bigjump )
		{
			if( SharedObject2.GetInstance().BigTension == true )
				m_iNextIndex = (int)AnimationList.player_tension_idle;
			else
				m_iNextIndex = (int)AnimationList.player_tension_idle_end;

			NextEnter = true;
		}

		if(NextEnter == true)
		{
			if(iAniIndex == (int)AnimationList.player_gold_hap_single ||
			   iAniIndex == (int)AnimationList.player_gold_hap_mu ||	
			   iAniIndex == (int)AnimationList.player_cry)
			{	
				// These three clips hand over 1.5 seconds before their end, e.g. a 4-second clip
				// switches after 2.5 seconds. The length comes from the gender-specific name that
				// was actually played.
				m_tChangeAnimation = GetComponent<Animation>().GetClip(aniname).length - 1.5f;
			}
			else
			{
				m_tChangeAnimation = GetComponent<Animation>().GetClip(aniname).length;
			}

			m_tStartAniTime = Time.time;
			m_bStartAnimation = true;
		}
	}
	
	public void PlayAnimation(int iAniIndex)
	{ 	
		GameObject mychar = GameObject.Find("MyCharacter");
		
		stAnimation aniinfo = XmlDatabase.GetInstance().GetAnimationInfo(iAniIndex);
	
			if(aniinfo != null)
			{
				m_iPlayIndex = iAniIndex;
				// Names are stored per gender: index 0 when CharacterGender is "M", 1 for any
				// other value. A null info returns with every field unchanged.
				int gendernum = 0;
				if(SharedObject2.GetInstance().CharacterGender == "M")
					gendernum = 0;
				else
					gendernum = 1;
				
					// CrossFade blends from the current clip over 1.2 seconds.
					GetComponent<Animation>().CrossFade(aniinfo.m_sAnimationName[gendernum], 1.2f);
					NextAnimationCheck(iAniIndex,aniinfo.m_sAnimationName[gendernum]);

					if(iAniIndex == (int)AnimationList.player_idle)
					{
						bIdleStart = true;
						fIdlestartTime = Time.time;
					}
					else
					{
						bIdleStart = false;
					}
			}
	}
}
