/*
 * Once per enable, prefixes this object's UILabel text with a color tag and sets its outline
 * color, chosen by which item icon sprite is active. A cash icon gives green, a gold icon gives
 * yellow, and anything else gives white text with a black outline.
 */
using UnityEngine;
using System;

public class ChangeColorInItemIcon : MonoBehaviour {
	
	public GameObject m_ItemObjSprite1;
	public GameObject m_ItemObjSprite2;
	
	private bool m_OneFlage = false;
	
	private string m_TextColor = "[5dae44]";
	private int m_OutLineR = 21;
	private int m_OutLineG = 38;
	private int m_OutLineB = 9;
	
	void OnEnable()
	{
		// Arms the one-shot recolor in Update for each time the object is enabled.
		m_OneFlage = true;
	}
	
    void Update ()
	{
		if(m_OneFlage)
		{
			string converterionStr = "";
			string targetSpriteName = string.Empty;
			
			string tmpString = GetComponent<UILabel>().text;
			// Text that already starts with "[" is taken as colored. The flag stays set, so the
			// check repeats every frame until the text changes or the object is disabled.
			bool bStartsString = tmpString.StartsWith("[");
			if(bStartsString)
				return;
			
			Debug.Log(transform.parent.gameObject);

			if(m_ItemObjSprite1 != null && m_ItemObjSprite1.activeSelf)
			{
				Debug.Log("m_ItemObjSprite1.activeSelf = "+m_ItemObjSprite1.activeSelf);
    			targetSpriteName = m_ItemObjSprite1.GetComponent<UISprite>().spriteName;
			}

			// Sprite2 is checked second, so when both are active its sprite name wins.
			if(m_ItemObjSprite2 != null && m_ItemObjSprite2.activeSelf)
			{
				Debug.Log("m_ItemObjSprite2.activeSelf = "+m_ItemObjSprite2.activeSelf);
    			targetSpriteName = m_ItemObjSprite2.GetComponent<UISprite>().spriteName;
			}			

			if(targetSpriteName == "itemicon_cash")
			{
				converterionStr = "0";
			}
			else if(targetSpriteName == "itemicon_gold")
			{
				converterionStr = "1";
			}
			else
			{
				converterionStr = "2";
			}

			if(converterionStr == "0")
			{
				m_TextColor = "[5dae44]"; // CashColor
				m_OutLineR = 21;
				m_OutLineG = 38;
				m_OutLineB = 9;
			}
			else if(converterionStr == "1")
			{
				m_TextColor = "[f4ff4b]"; // GoldColor
				m_OutLineR = 69;
				m_OutLineG = 61;
				m_OutLineB = 24;
			}
			else
			{
				m_TextColor = "[ffffff]"; // 색상이 어스인 경우 Old 아이템이다.
				m_OutLineR = 0;
				m_OutLineG = 0;
				m_OutLineB = 0;
			}

			string tmpLabel = GetComponent<UILabel>().text;
			GetComponent<UILabel>().text = m_TextColor + tmpLabel;
			// Outline bytes are scaled to 0–1. Example: gold 69, 61, 24 becomes about 0.27, 0.24,
			// 0.094.
			GetComponent<UILabel>().effectColor = new Color(Convert.ToSingle(m_OutLineR)/255.0f, Convert.ToSingle(m_OutLineG)/255.0f, Convert.ToSingle(m_OutLineB)/255.0f);
			
			m_OneFlage = false;
		}
    }
}
