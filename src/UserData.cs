/*
 * Re-finds the Panel_userdata object after each scene load. ResetUserData then fills that panel's
 * gold, cash, level, id and experience widgets from the CharacterInfoEx component on SceneManager.
 */
using UnityEngine;

public class UserData : MonoBehaviour {

	public GameObject Panel_userdata;

	/// <summary>
	/// Unity calls this after a scene loads. The field becomes null when the new scene has no
	/// Panel_userdata, and ResetUserData would then throw.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		if ( GameObject.Find("Panel_userdata") != null)
		{
			Panel_userdata = GameObject.Find("Panel_userdata");
		}else
		{
			Panel_userdata = null;
		}
    }		

	/// <summary>
	/// Adds thousands separators to a numeric string. Text that already has a comma is returned
	/// unchanged. For example, "1234567.5" splits at '.' into "1,234,567" plus "5", giving
	/// "1,234,567.5", and "1500" becomes "1,500". The integer part goes through int.Parse, so
	/// non-numeric text or values outside the int range throw.
	/// </summary>
	string LetMoneyTYPE (string Num)
	{
		// 1,000,000 쉼표가 있는경우 return
		if (Num.Contains ( ",")) { return Num; }
		
		// 1,000,000.00 소숫점 자릿수를 체크하여 변환
		if (Num.Contains ( ".") )
		{
			// 소숫점 자릿수 체크
			int count = Num.Substring(Num.IndexOf('.') ).Length;
			
			// 문자열 분리 . 기준
			char[] stringSeparators = new char[] {'.'};			
			string[] PNum = Num.Split(stringSeparators);
			
			// 정수부분 쉼표 표시
			string n1 = string.Format ( "{0:#,0}" , int.Parse (PNum[0]) );			
			string temp = string.Format ( "{0}.{1}"  , n1 , PNum[1] );
			
			return temp;
		}else	{
			// 정수
			string n1 = string.Format ( "{0:#,0}" , int.Parse (Num) );
			string temp = string.Format ( "{0}"  , n1 );
			return temp;			
		}
		
	}

	public void ResetUserData()
	{	
		// 유저 데이터 갱신 
		GameObject userdata = Panel_userdata;
		
		// 유저 골드 셋팅
		if( userdata.transform.Find("Label_gold") != null )
		{
			// The gold and cash labels are optional and skipped if absent. The level and id labels
			// below have no check and must exist.
			userdata.transform.Find("Label_gold").gameObject.GetComponent<UILabel>().text = LetMoneyTYPE(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold);
		}
		
		// 유저 캐쉬 셋팅
		if( userdata.transform.Find("Label_cash") != null )
		{
			userdata.transform.Find("Label_cash").gameObject.GetComponent<UILabel>().text = LetMoneyTYPE(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().cash);			
		}
		
		// 유저 레벨 셋팅
		userdata.transform.Find("Label_level").gameObject.GetComponent<UILabel>().text = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl;
		// 유저 ID 셋팅
		userdata.transform.Find("Label_id").gameObject.GetComponent<UILabel>().text =  GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().char_id;
		
		// 유저 경험치 셋팅
		int level = System.Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl);
		// Progress is exp divided by maxexp. For example, exp 250 and max 1000 give a slider value
		// of 0.25 and the label "25.00". If maxexp is 0, the float division gives Infinity or NaN
		// rather than throwing.
		float maxexp = System.Convert.ToSingle(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_MaxExp);		
		string _exp =  GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().exp;				
		float exp = System.Convert.ToSingle(_exp);		
		if( userdata.transform.Find("Progress Bar") != null )
		{
			userdata.transform.Find("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = System.Convert.ToSingle(exp / maxexp);		
		}
		
		if( userdata.transform.Find("Label_exp") != null )
		{
			float fval = (exp/maxexp)*100;
			userdata.transform.Find("Label_exp").gameObject.GetComponent<UILabel>().text = string.Format ("{0:0.00}", fval);
		}
		
	}	
}
