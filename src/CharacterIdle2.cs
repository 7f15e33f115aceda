/*
 * Registers gender-specific animation clips from XmlDatabase on this object's Animation component,
 * then plays clips by index. Awake adds every available clip under the name for the current gender
 * and sets its wrap mode. PlayAnimation looks up that same name and starts it with Play, without
 * blending. NextAnimationCheck records a follow-up index and timer for certain clips. Start opens
 * with the boast clip, after Awake has registered the clips it needs.
 */
using UnityEngine;

public class CharacterIdle2 : MonoBehaviour 
{
	bool bIdleStart =false;
	float fIdlestartTime;
	int m_iPlayIndex = -1;
	int m_iNextIndex = -1;
	
	
	float m_tChangeAnimation;
	float m_tStartAniTime;
	bool m_bStartAnimation;
	
	/// <summary>
	/// Walks every animation entry and fetches the male or female clip at the same index. Entries
	/// without a clip are skipped. The entry's loop flag sets Loop or Once wrap mode on the added
	/// clip.
	/// </summary>
	void Awake()
	{
		AnimationClip clip;
		byte gendernum = 0;
		bool bloop;
		
		bool MaleOK = true;
		
		// Entries are read by index from 0 up to this count minus one.
		int iAnimationTotalSize = XmlDatabase.GetInstance().GetAnimationInfoCount();
		
		if(SharedObject2.GetInstance().CharacterGender == "M") {
			MaleOK = true;
		}
		else {
			MaleOK = false;
		}
		
		for(int i=0; i<iAnimationTotalSize ; i++)
		{
			stAnimation aniinfo = XmlDatabase.GetInstance().GetAnimationInfo(i);
			bloop = aniinfo.m_bLoop;
			// Gender index 0 for male and 1 otherwise, the same choice PlayAnimation makes, so the
			// names registered here match the names played later.
			if(MaleOK)
				gendernum = 0;
			else
				gendernum = 1;
			
			if(MaleOK)
				clip = XmlDatabase.GetInstance().GetAnimationOjbect(eAniType.eAniType_Male, i);
			else 
				clip = XmlDatabase.GetInstance().GetAnimationOjbect(eAniType.eAniType_Female, i);
			
			if(clip == null)
				continue;
			
			// The clip is registered under the name that PlayAnimation later passes to Play. Both
			// places must use the same gender index, or Play will not find the clip.
			GetComponent<Animation>().AddClip(clip, aniinfo.m_sAnimationName[gendernum]);
			
			if(bloop) {
				// The indexer looks up the state just added by name, so it relies on AddClip
				// having run first.
				GetComponent<Animation>()[aniinfo.m_sAnimationName[gendernum]].wrapMode = WrapMode.Loop;
			}
			else {
				GetComponent<Animation>()[aniinfo.m_sAnimationName[gendernum]].wrapMode = WrapMode.Once;
			}
		}
	}
	
	// Use this for initialization
	void Start ()
	{	
		// Runs after this object's Awake, so the boast clip is already registered when it is
		// played.
		PlayAnimation( (int)AnimationList.player_boast );
	}
	
	/// <summary>
	/// Chooses a follow-up index for angry, hide, gold, cry and attendance clips, and arms a timer
	/// equal to the played clip's length. The attendance clips follow up with tension idle when
	/// BigTension is true, and with its end clip otherwise.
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
				// Gold and cry clips switch 1.5 seconds before they end, e.g. a 3-second clip
				// switches after 1.5 seconds.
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
			int gendernum = 0;
			if(SharedObject2.GetInstance().CharacterGender == "M")
				gendernum = 0;
			else
				gendernum = 1;
			
			// Play switches to the clip at once, with no blend.
			GetComponent<Animation>().Play(aniinfo.m_sAnimationName[gendernum]);
			NextAnimationCheck(iAniIndex,aniinfo.m_sAnimationName[gendernum]);
			
			// Only the idle clip records an idle start time; any other index clears the idle flag.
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
