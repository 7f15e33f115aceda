/*
 * Shows three sprites only when the shared rank type is "height"; otherwise Start hides them, and
 * any click on this object hides them too.
 */
using UnityEngine;

public class RankingOpening : MonoBehaviour {

	public GameObject m_Sprite1;
	public GameObject m_Sprite2;
	public GameObject m_Sprite3;

	// Use this for initialization
	void Start ()
	{
		if(SharedObject2.GetInstance().SendRankType != "height")
		{
			m_Sprite1.SetActive(false);
			m_Sprite2.SetActive(false);
			m_Sprite3.SetActive(false);
		}
    }

    void OnClick()
    {
        m_Sprite1.SetActive(false);
        m_Sprite2.SetActive(false);
        m_Sprite3.SetActive(false);
    }
}
