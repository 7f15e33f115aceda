/*
 * Sets the frame sprites of five assigned equipment slots back to the normal item box, removing
 * any grade frame shown earlier.
 */
using UnityEngine;

public class ShopEquipPenal : MonoBehaviour 
{
	public GameObject m_SlotGrade1;
	public GameObject m_SlotGrade2;
	public GameObject m_SlotGrade3;
	public GameObject m_SlotGrade4;
	public GameObject m_SlotGrade5;
	
	public void InitItemSlotGrade()
	{
		m_SlotGrade1.GetComponent<UISprite>().spriteName = "itembox_normal";
		m_SlotGrade2.GetComponent<UISprite>().spriteName = "itembox_normal";
		m_SlotGrade3.GetComponent<UISprite>().spriteName = "itembox_normal";
		m_SlotGrade4.GetComponent<UISprite>().spriteName = "itembox_normal";
		m_SlotGrade5.GetComponent<UISprite>().spriteName = "itembox_normal";
	}
}
