/*
 * On click, flags the pending confirmation as withdrawal rather than logout, sets the basic
 * popup's text from localized entry 103, then shows that popup's camera.
 */
using UnityEngine;

// 탈퇴
public class ClickSecede : MonoBehaviour {

    private void OnClick()
    {
        SharedObject2.GetInstance().g_KakaoLogOut = false;   // 확인은 로그아웃이 아닌 탈퇴 (SecedeGame)
        GameObject popup = GameObject.Find("Popup_Basic_2").transform.FindChild("Camera").gameObject;
        GameObject popupText_2 = GameObject.Find("Popup_Basic_2").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_a-2").FindChild("text").gameObject;
        popupText_2.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["103"].ToString();
        popup.SetActive(true);
    }
}
