/*
 * On click, marks the next confirmation as withdrawal rather than logout and opens one of two
 * withdrawal popups: Popup_Secede_guest for guest sessions, Popup_Secede otherwise. Both get the
 * same localized text entry 103 under the same child path; only the popup root differs.
 */
using UnityEngine;

public class ClickUnregist : MonoBehaviour {

    void OnClick()
    {
        SharedObject2.GetInstance().g_KakaoLogOut = false;   // 확인은 로그아웃이 아닌 탈퇴 (SecedeGame)
        if (SharedObject2.GetInstance().g_GuestLogin)
        {
            GameObject popup = GameObject.Find("Popup_Secede_guest").transform.FindChild("Camera").gameObject;
            GameObject popupText = GameObject.Find("Popup_Secede_guest").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_Secede").FindChild("text").gameObject;
            popupText.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["103"].ToString();
            popup.SetActive(true);
        }
        else
        {
            GameObject popup = GameObject.Find("Popup_Secede").transform.FindChild("Camera").gameObject;
            GameObject popupText = GameObject.Find("Popup_Secede").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_Secede").FindChild("text").gameObject;
            popupText.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["103"].ToString();
            popup.SetActive(true);
        }
    }
}
