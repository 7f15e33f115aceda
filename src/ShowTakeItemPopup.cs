/*
 * On each collision, shows the next won item through LuckDataSetting and hides Sprite_turchx. Once
 * collisions reach m_LuckCnt, it clears m_LuckPlayFlage and restarts its own count.
 */
using UnityEngine;
using System;

public class ShowTakeItemPopup : MonoBehaviour {
	int m_TakeItemCnt;

	void OnCollisionEnter(Collision collObj)
	{
			int luckCnt = Convert.ToInt32(SharedObject2.GetInstance().m_LuckCnt);

			m_TakeItemCnt++;
			LuckDataSetting m_LuckData = GameObject.Find ("LuckData").GetComponent<LuckDataSetting>();
			m_LuckData.SetTakeItemPupup();
		    GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Anchor/PanelBg/Sprite_turchx").gameObject.SetActive(false);
			if (luckCnt <= m_TakeItemCnt) 
			{
				SharedObject2.GetInstance().m_LuckPlayFlage = false;
				m_TakeItemCnt = 0;
			} 
	}
}
