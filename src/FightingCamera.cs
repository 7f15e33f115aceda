/*
 * During the fighting state, keeps the camera aimed at a target that follows the hooked fish, and
 * pins the ground and character to their dummy positions each frame. Start finds every scene
 * object by name once. The ground comes from the map's stage entry and the character is chosen by
 * gender, falling back to MyCharacter. In the tutorial, Update does nothing while m_StopIngame is
 * set.
 */
using UnityEngine;

public class FightingCamera : MonoBehaviour {

	public Transform target;
	
	Vector3 pickpos;
	Vector3 newpos;
	Transform mTrans;
	
	bool m_bPicked = false;
	
	public float speed = 1f;
	GameObject m_Cube;
	GameObject m_Character;
	GameObject m_CastingTarget;
	GameObject m_CastingDummy;
	GameObject m_CubeDummy;
	GameObject m_CharacterPos;
	GameObject m_FightingTarget;
	GameObject m_FighingFish;
	
	Vector3 m_vOldPos;
	Vector3 m_vNewPos;
	
	// Use this for initialization
	void Start () {
		mTrans = transform;
		
		int mapid = GameDataObject.GetInstance().m_iMapID;
		int stageid = GameDataObject.GetInstance().m_iSelectedStage;

		cMapInfo map = XmlDatabase.GetInstance().GetMapInfo(mapid);
		
		// m_iSelectedStage is 1-based: stage 1 reads m_TimeStageInfo[0].
		m_Cube = GameObject.Find(map.m_TimeStageInfo[stageid-1].m_sGroundName);
		
		if(SharedObject2.GetInstance().CharacterGender == "M")
		{
			m_Character = GameObject.Find("base_m");			
		}
		else if(SharedObject2.GetInstance().CharacterGender == "F")
		{
			m_Character = GameObject.Find("base_w");
		}
		
		if(m_Character == null)
		{
			m_Character = GameObject.Find("MyCharacter");
		}
		
		m_CastingTarget = GameObject.Find("Castingpoint");
		
		m_CastingDummy = GameObject.Find("CastpointDummy");
			
		m_CubeDummy = GameObject.Find("CubeDummy");
		
		m_CharacterPos = GameObject.Find("CharPos");

		m_FightingTarget = GameObject.Find( "FightingTargetObject" );
	}
	
	void Update()
	{
		if(SharedObject2.GetInstance().m_IsTutorial && SharedObject2.GetInstance().m_StopIngame)
			return;
		
		eIngameState StageState = GameDataObject.GetInstance().m_MyStage.m_eGameState;

		if( StageState == eIngameState.eIngameState_Fighting )
		{
			// The fish is searched for by name each frame until found, then cached; while none
			// exists, the frame is skipped.
			if( m_FighingFish == null )
			{
				m_FighingFish = GameObject.Find("FightingFish");
			
				if( m_FighingFish == null )
					return;
			}
			// The look-at uses the target's position from the previous frame, since the target is
			// moved below.
			transform.LookAt( m_FightingTarget.transform );
			
			Vector3 pos = m_FighingFish.transform.position;
			pos.y = -2.343654f;
			pos.z = 47f;
			m_FightingTarget.transform.position = pos;
			
			pos = m_CubeDummy.transform.position;
			pos.y = 0.337466f;
			m_Cube.transform.localPosition = pos;
			
			pos = m_CharacterPos.transform.position;
			pos.y = 0.372061f;
			m_Character.transform.localPosition = pos;
		}
	}
}
