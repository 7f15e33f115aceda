/*
 * Lets the player drag to rotate the camera during the casting phase, and keeps the casting
 * target, ground cube and character lined up with dummy objects after each turn. ResetCharPos has
 * to run before any drag, since it sets mTrans, the speed and the scene objects that OnDrag reads.
 * Update follows a press, hold and release cycle and skips frames where the pointer is over a UI
 * collider. OnDrag compares the previous and current pointer positions and turns the camera one
 * small step around one axis, within fixed rotation limits.
 */
using UnityEngine;

public class CameraRotate : MonoBehaviour
{
	public Transform target;

	/// <summary>
	/// Pointer position from the previous drag step, with z fixed at 50; OnDrag replaces it with
	/// newpos after every step.
	/// </summary>
	private Vector3 pickpos;

	private Vector3 newpos;

	private Transform mTrans;

	/// <summary>
	/// True from the first frame the left button is down during casting until the first frame it is
	/// up.
	/// </summary>
	private bool m_bPicked;

	/// <summary>
	/// Multiplier on the 0.2-degree base step per drag update; ResetCharPos replaces the default of
	/// 3 with the value from the settings table.
	/// </summary>
	private float speed = 3f;

	private GameObject m_Cube;

	private GameObject m_Character;

	private GameObject m_CastingTarget;

	private GameObject m_CastingDummy;

	private GameObject m_CubeDummy;

	private GameObject m_CharacterPos;

	private GameObject m_FightingTarget;

	private Vector3 m_vOldPos;

	private Vector3 m_vNewPos;

	private Vector3 m_CharPos;

	private Ray m_Ray;

	private RaycastHit m_Hit;

	private GameObject m_UICamera;

	/// <summary>
	/// Caches the UI camera, which Update uses to raycast so that drag frames over UI elements do
	/// not rotate the view.
	/// </summary>
	private void Start()
	{
		this.m_UICamera = GameObject.Find("Camera_ui");
	}

	/// <summary>
	/// Puts the camera back at its base height and tilt, then places the ground cube, casting
	/// target and character from the dummy objects. The ground object is found through the selected
	/// stage's entry, stage minus one, so stage 1 reads element 0. If the map info is missing, it
	/// logs and returns before any scene object is looked up.
	/// </summary>
	public void ResetCharPos()
	{
		this.mTrans = base.transform;
		this.mTrans.position = new Vector3(0f, 3.2f, 0f);
		this.mTrans.localRotation = Quaternion.Euler(6.853466f, 0f, 0f);
		int mapId = GameDataObject.GetInstance().m_iMapID;
		int selectedStage = GameDataObject.GetInstance().m_iSelectedStage;
		cMapInfo mapInfo = XmlDatabase.GetInstance().GetMapInfo(mapId);
		this.speed = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetCameraSpeed("speedvalue");
		if (mapInfo == null)
		{
			Debug.Log("Not find Map : " + mapId);
			return;
		}
		this.m_Cube = GameObject.Find(mapInfo.m_TimeStageInfo[selectedStage - 1].m_sGroundName);
		// Picks the character model by gender and falls back to MyCharacter when no model was
		// found.
		if (SharedObject2.GetInstance().CharacterGender == "M")
		{
			this.m_Character = GameObject.Find("base_m");
		}
		else if (SharedObject2.GetInstance().CharacterGender == "F")
		{
			this.m_Character = GameObject.Find("base_w");
		}
		if (this.m_Character == null)
		{
			this.m_Character = GameObject.Find("MyCharacter");
		}
		this.m_CastingTarget = GameObject.Find("Castingpoint");
		if (this.m_CastingTarget != null)
		{
			this.m_CastingTarget.transform.position = new Vector3(0f, -0.1807172f, 37.90323f);
		}
		// The dummies are put at fixed world positions first; every placement below and in OnDrag
		// is read from them.
		this.m_CastingDummy = GameObject.Find("CastpointDummy");
		this.m_CastingDummy.transform.position = new Vector3(0f, 0.3000001f, 47f);
		this.m_CubeDummy = GameObject.Find("CubeDummy");
		this.m_CubeDummy.transform.position = new Vector3(0f, -2.490675f, 9.171241f);
		this.m_CharacterPos = GameObject.Find("CharPos");
		this.m_CharacterPos.transform.position = new Vector3(0f, -1.746006f, 9.171241f);
		// The target keeps the casting dummy's x and z but is set to y = -0.18, and the character
		// then turns to face it.
		Vector3 position = this.m_CastingDummy.transform.position;
		position.y = -0.18f;
		if (this.m_CastingTarget != null)
		{
			this.m_CastingTarget.transform.position = position;
		}
		if (this.m_Character != null && this.m_CastingTarget != null)
		{
			this.m_Character.transform.LookAt(this.m_CastingTarget.transform);
		}
		position = this.m_CubeDummy.transform.position;
		position.y = 0.337466f;
		this.m_Cube.transform.position = position;
		// Here CharPos is looked up under Main Camera, while OnDrag uses the m_CharacterPos
		// reference cached above.
		position = GameObject.Find("Main Camera").transform.Find("CharPos").gameObject.transform.position;
		position.y = 0.372061f;
		this.m_Character.transform.localPosition = position;
	}

	/// <summary>
	/// Acts only in the casting state. The first press records the start position. While the button
	/// is held, each frame passes the new position to OnDrag unless the ray from the UI camera hits
	/// a collider tagged UI. Releasing the button clears the picked flag.
	/// </summary>
	private void Update()
	{
		eIngameState eIngameState = GameDataObject.GetInstance().m_MyStage.m_eGameState;
		switch (eIngameState)
		{
		case eIngameState.eIngameState_Casting:
			if (!this.m_bPicked)
			{
				if (Input.GetMouseButton(0))
				{
					this.m_bPicked = true;
					if (this.mTrans != null)
					{
						// Each new press moves the camera back to its base position; the current
						// rotation is kept.
						this.mTrans.position = new Vector3(0f, 3.2f, 0f);
					}
					this.pickpos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 50f);
				}
			}
			else if (Input.GetMouseButton(0))
			{
				this.m_Ray = this.m_UICamera.camera.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(this.m_Ray, out this.m_Hit) && this.m_Hit.collider.gameObject.tag == "UI")
				{
					return;
				}
				this.newpos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 50f);
				this.OnDrag(this.pickpos);
			}
			else
			{
				this.m_bPicked = false;
			}
			break;
		}
	}

	/// <summary>
	/// The delta argument is the previous pointer position and is compared with newpos, and the
	/// larger difference picks the axis. For example, moving from (100,200) to (130,205) gives dx
	/// 30 &gt; dy 5, so a horizontal step; equal dx and dy leaves axis 0 and nothing turns. One
	/// step is 0.2 × speed degrees, so 0.6 degrees at speed 3, and after it the target, character
	/// and cube are placed again.
	/// </summary>
	private void OnDrag(Vector3 delta)
	{
		if (this.m_CastingTarget == null)
		{
			return;
		}
		int axis = 0;
		float dx = Mathf.Abs(delta.x - this.newpos.x);
		float dy = Mathf.Abs(delta.y - this.newpos.y);
		if (dx > dy)
		{
			axis = 1;
		}
		else if (dx < dy)
		{
			axis = 2;
		}
		if (axis == 1)
		{
			// The limits test raw quaternion components, not angles: a rightward drag applies a
			// negative yaw step only while rotation.y is above -0.1, and a leftward drag a
			// positive step only while it is below 0.1.
			if (delta.x < this.newpos.x && this.mTrans.localRotation.y > -0.1f)
			{
				this.mTrans.localRotation = Quaternion.Euler(0f, -0.2f * this.speed, 0f) * this.mTrans.localRotation;
				Vector3 position = this.m_CastingDummy.transform.position;
				position.y = -0.18f;
				this.m_CastingTarget.transform.position = position;
				this.m_Character.transform.LookAt(this.m_CastingTarget.transform);
				position = this.m_CubeDummy.transform.position;
				position.y = 0.337466f;
				this.m_Cube.transform.position = position;
				position = this.m_CharacterPos.transform.position;
				position.y = 0.372061f;
				this.m_Character.transform.localPosition = position;
			}
			if (delta.x > this.newpos.x)
			{
				if (this.mTrans.localRotation.y < 0.1f)
				{
					this.mTrans.localRotation = Quaternion.Euler(0f, 0.2f * this.speed, 0f) * this.mTrans.localRotation;
					Vector3 position = this.m_CastingDummy.transform.position;
					position.y = -0.18f;
					this.m_CastingTarget.transform.position = position;
					this.m_Character.transform.LookAt(this.m_CastingTarget.transform);
					position = this.m_CubeDummy.transform.position;
					position.y = 0.337466f;
					this.m_Cube.transform.position = position;
					position = this.m_CharacterPos.transform.position;
					position.y = 0.372061f;
					this.m_Character.transform.localPosition = position;
				}
			}
		}
		else if (axis == 2)
		{
			// A downward pointer move applies a negative pitch step only while quaternion x is
			// above 0.04, and an upward move a positive step only while it is below 0.07, which
			// keeps pitch in a narrow band.
			if (delta.y > this.newpos.y && this.mTrans.localRotation.x > 0.04f)
			{
				this.mTrans.localRotation = Quaternion.Euler(-0.2f * this.speed, 0f, 0f) * this.mTrans.localRotation;
				Vector3 position = this.m_CastingDummy.transform.position;
				position.y = -0.18f;
				this.m_CastingTarget.transform.position = position;
				this.m_Character.transform.LookAt(this.m_CastingTarget.transform);
				position = this.m_CubeDummy.transform.position;
				position.y = 0.337466f;
				this.m_Cube.transform.position = position;
				position = this.m_CharacterPos.transform.position;
				position.y = 0.372061f;
				this.m_Character.transform.localPosition = position;
			}
			if (delta.y < this.newpos.y && this.mTrans.localRotation.x < 0.07f)
			{
				this.mTrans.localRotation = Quaternion.Euler(0.2f * this.speed, 0f, 0f) * this.mTrans.localRotation;
				Vector3 position = this.m_CastingDummy.transform.position;
				position.y = -0.18f;
				this.m_CastingTarget.transform.position = position;
				this.m_Character.transform.LookAt(this.m_CastingTarget.transform);
				position = this.m_CubeDummy.transform.position;
				position.y = 0.337466f;
				this.m_Cube.transform.position = position;
				position = this.m_CharacterPos.transform.position;
				position.y = 0.372061f;
				this.m_Character.transform.localPosition = position;
			}
		}
		// Storing newpos as the next start makes each step relative to the last frame rather than
		// to the original press.
		this.pickpos = this.newpos;
	}
}
