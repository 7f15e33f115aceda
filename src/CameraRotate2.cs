/*
 * Rotates this object's transform by dragging with mouse button 0. Update records the press
 * position, then on each held frame OnDrag compares it with the current position. Movement that is
 * mainly horizontal turns the transform about Y, and mainly vertical movement turns it about X.
 */
using UnityEngine;

public class CameraRotate2 : MonoBehaviour {
		
	public Transform target;
	
	private Vector3 pickpos;
	private Vector3 newpos;
	
	private Transform mTrans;
	
    private bool m_bPicked = false;
	float speed = 3;	
	
	GameObject m_Cube ;
	GameObject m_Character ;
	GameObject m_CastingTarget;
	GameObject m_CastingDummy;
	GameObject m_CubeDummy;
	GameObject m_CharacterPos;
	GameObject m_FightingTarget;
	
	Vector3 m_vOldPos ;
	Vector3 m_vNewPos ;
	Vector3 m_CharPos ;
	
	void Start()
	{
		ResetCharPos();
		
		mTrans = transform;
	}
	
	public void ResetCharPos()
	{
	}

	void Update()
	{		
		if (!m_bPicked)
		{			
			if (Input.GetMouseButton(0))
	        { 	        	
	        	m_bPicked = true;
				pickpos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);	        	
			}
		}
		else
		{		
	        if (Input.GetMouseButton(0)) 
	        {	        	
	        	newpos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
				// pickpos is passed as the old position, while the current one arrives through the
				// newpos field.
				OnDrag(pickpos);
	        }     
	        else
	        {	        	
	        	m_bPicked = false;
	        }		
		}	
	}
			
	/// <summary>
	/// Each frame adds a fixed 0.6 degrees (0.2 × speed 3), whatever the drag distance. Example: a
	/// move 10 px right and 2 px up yaws by -0.6. Equal x and y movement leaves kind 0 and no
	/// rotation. Resetting pickpos at the end makes the next frame compare with this one.
	/// </summary>
	void OnDrag(Vector3 delta)
	{
		int kind = 0;
		Vector3 oldpos = delta;
		Vector3 tmp = newpos;
		
		float f0 = Mathf.Abs(oldpos.x-tmp.x);
		float f1 = Mathf.Abs(oldpos.y-tmp.y);
		
		if (f0 > f1)
		{
			kind = 1;
		}
		else if (f0 < f1)
		{
			kind = 2;
		}
		
		if (kind == 1)
		{
			if (oldpos.x < tmp.x)
			{
				mTrans.localRotation = Quaternion.Euler(0.0f, -0.2f * speed, 0.0f) * mTrans.localRotation;
			}
			
			if (oldpos.x > tmp.x)
			{
				mTrans.localRotation = Quaternion.Euler(0.0f, 0.2f * speed, 0.0f) * mTrans.localRotation;
			}	
		}
		else if (kind == 2)
		{
			if (oldpos.y > tmp.y)
			{
				mTrans.localRotation = Quaternion.Euler(-0.2f * speed, 0.0f, 0.0f) * mTrans.localRotation;
			}
			
			if (oldpos.y < tmp.y)
			{
				mTrans.localRotation = Quaternion.Euler(0.2f * speed, 0.0f, 0.0f) * mTrans.localRotation;
			}
		
		}
		pickpos = newpos;
	}	
}
