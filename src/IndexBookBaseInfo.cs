/*
 * Fills the index-book user panel from the CharacterInfoEx on SceneManager. It sets labels for
 * level, id, gold, experience and cash, then an experience progress bar and percentage. Both use
 * the current experience divided by the level maximum from ExpTable.
 */
using UnityEngine;

public class IndexBookBaseInfo : MonoBehaviour {

	public GameObject m_IndexUserDataPenal;
	public void SetIndexBookUserInfo(){
		CharacterInfoEx charInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
		m_IndexUserDataPenal.transform.FindChild("Label_level").GetComponent<UILabel>().text = charInfo.lvl;
		m_IndexUserDataPenal.transform.FindChild("Label_id").GetComponent<UILabel>().text = charInfo.char_id;
		m_IndexUserDataPenal.transform.FindChild("Label_gold").GetComponent<UILabel>().text = charInfo.gold;
		m_IndexUserDataPenal.transform.FindChild("Label_exp").GetComponent<UILabel>().text = charInfo.exp;
		m_IndexUserDataPenal.transform.FindChild("Label_cash").GetComponent<UILabel>().text = charInfo.cash;
		
		// Level and experience are stored as strings and must parse as numbers. For example, exp
		// 150 against a level maximum of 600 gives a slider value of 0.25 and a label of 25.
		int nMyLevel = System.Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl);
		string curExp = GameObject.Find("SceneManager").GetComponent<ExpTable>().GetMaxExp(nMyLevel);
		float nExp = System.Convert.ToSingle(curExp);
		string charExp = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().exp;
		float nCurExp = System.Convert.ToSingle(charExp);
		if(m_IndexUserDataPenal.transform.FindChild("Progress Bar")!=null)
		{
			m_IndexUserDataPenal.transform.FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = System.Convert.ToSingle(nCurExp / nExp);
		}
		// This replaces the raw experience written above with the percentage rounded to a whole
		// number.
		if(m_IndexUserDataPenal.transform.FindChild("Label_exp") != null)
		{
			m_IndexUserDataPenal.transform.FindChild("Label_exp").gameObject.GetComponent<UILabel>().text = System.Convert.ToSingle(nCurExp / nExp * 100).ToString("f0");
			
		}
	}
}
