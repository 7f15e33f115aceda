/*
 * Toggles the model between its Index_fish_in and Index_fish_out animations on each click, and
 * lets drags rotate m_Parent while the in animation is the current one. A drag sets m_DragObj, and
 * while it is set, clicks do not toggle. Update clears it when a left or right mouse button is
 * released. SetClickedFlage resets the state to out without playing anything.
 */
using UnityEngine;

public class Detail_IndexBook : MonoBehaviour {

	public Trigger trigger;
	public GameObject m_Parent;
	bool m_Clicked;
	bool m_DragObj;
	
	string m_CurAniName;
	
	float m_RotX;
	float m_RotY;
	
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	// Use this for initialization
	void Start () {
		m_Clicked = false;
		m_DragObj = false;
		m_RotX = this.transform.rotation.y;
		m_RotY = this.transform.rotation.z;
	}
	
	// Update is called once per frame
	void Update () {
	    
		if(Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1))
		{
			if(m_DragObj == true)
			{
				m_DragObj = false;
			}
		}
	}
	
	public void SetClickedFlage(){
		m_Clicked = false;
		m_DragObj = false;
		m_CurAniName = "Index_fish_out";
	}
	
	void OnClick(){
		if(m_DragObj == false)
		{
			m_Clicked = !m_Clicked;
			if(m_Clicked){
				m_CurAniName = "Index_fish_in";
			}else{
				m_CurAniName = "Index_fish_out";
			}
			PlayAnimation(m_CurAniName);
		}
	}
	
	void PlayAnimation(string aniName){
		GetComponent<Animation>().Play(aniName);
	}
	
	void OnDrag(Vector2 value){
		m_DragObj = true;
		GameObject grandPa = m_Parent;
		if(m_CurAniName == "Index_fish_in")
		{
			// Drag deltas accumulate: horizontal movement turns the y Euler angle and vertical
			// movement turns the z angle.
			m_RotX -= value.x;
			m_RotY -= value.y;
			grandPa.transform.localRotation = Quaternion.Euler(0, m_RotX,m_RotY);
		}
	}
}
