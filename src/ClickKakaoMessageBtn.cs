/*
 * On click, logs a message and shows localized popup entry "155".
 */
using UnityEngine;

public class ClickKakaoMessageBtn : MonoBehaviour 
{
	void OnClick()
	{
		Debug.Log("kakaoblock popup2");
		GlobalFunc.LocalLanguagePopup("155");
	}
}
