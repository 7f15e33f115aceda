/*
 * On click, opens the basic two-button popup and fills its text from entry "95" of
 * CConvertKorean.KoreaHashTable. It then raises the g_KakaoLogOut flag in SharedObject2.
 */
using UnityEngine;

public class LogOutBtn : MonoBehaviour {

	void OnClick () 
	{
		GameObject.Find("Popup_Basic_2").transform.FindChild("Camera").gameObject.SetActive(true);
		GameObject LogoutMent = GameObject.Find("Popup_Basic_2").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_a-2").FindChild("text").gameObject;
		LogoutMent.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["95"].ToString();
		SharedObject2.GetInstance().g_KakaoLogOut = true;
	}
}
