/*
 * Whenever the shared refresh flag is set, reformats the attached UILabel's integer text with
 * thousands separators, then clears the flag.
 */
using UnityEngine;

public class MoneyComma : MonoBehaviour {
	
	string m_Money;
	void Update()
	{
		if(SharedObject2.GetInstance().g_ReflashMoney)
		{
			m_Money = gameObject.GetComponent<UILabel >().text;
			
			string result = string.Format("{0:0,0}", System.Convert.ToInt32( m_Money ));
			
			gameObject.GetComponent<UILabel >().text = result;
			
			SharedObject2.GetInstance().g_ReflashMoney = false;
		}
	}
	
}
