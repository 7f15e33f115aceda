using UnityEngine;

// 기본 팝업(Popup_Basic/.../popup_a-1)을 띄운 응답의 res_id.
// 팝업이 떠 있는 동안 다른 화면이 이 값을 보고 기다리며(예: cReel2), 팝업이 닫히면 지운다.
public class PopupAfter : MonoBehaviour
{
	public string res_id = string.Empty;

	void OnDisable()
	{
		res_id = string.Empty;
	}
}
