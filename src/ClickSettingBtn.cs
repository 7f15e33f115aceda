/*
 * Syncs the option panel's controls with the shared settings object each time the settings button
 * is clicked. Sound and vibration flags become slider values of 0 or 1, the user ID label is
 * filled, and the push and message sliders are found under the "UI" root by full path. The push
 * slider shows on when any one of three push flags is "Y". Guest sessions get the withdrawal
 * button in place of logout.
 */
using UnityEngine;
public class ClickSettingBtn : MonoBehaviour 
{
    /// <summary>
    /// Used as the root for finding the effect, bgm and vibration sliders and the ID label by child
    /// name, so it has to be assigned before a click.
    /// </summary>
    public GameObject m_OptionPanel; // 옵션 패널
	
	void OnClick()
    {
		// 소리 설정 정보 갱신
        if(SharedObject2.GetInstance().m_EffectSoundMute) 
        {
             // Sliders act as on/off toggles here: muted gives 0, unmuted gives 1.
             m_OptionPanel.transform.FindChild("Slider_effect").GetComponent<UISlider>().sliderValue = 0.00f;
		} 
        else 
        {
            m_OptionPanel.transform.FindChild("Slider_effect").GetComponent<UISlider>().sliderValue = 1;
		}

        if(SharedObject2.GetInstance().m_BgmSoundMute) 
        {
             m_OptionPanel.transform.FindChild("Slider_bgm").GetComponent<UISlider>().sliderValue = 0.00f;
		} 
        else 
        {
            m_OptionPanel.transform.FindChild("Slider_bgm").GetComponent<UISlider>().sliderValue = 1;
		}
		
		// 진동 설정 정보 갱신
        if(SharedObject2.GetInstance().m_VibFlage) 
        {

             // Vibration runs the other way from the sound flags: the flag being set means on, so
             // the slider goes to 1.
             m_OptionPanel.transform.FindChild("Slider_vive").GetComponent<UISlider>().sliderValue = 1;
		} 
        else 
        {
             m_OptionPanel.transform.FindChild("Slider_vive").GetComponent<UISlider>().sliderValue = 0.00f;
		}

        m_OptionPanel.transform.FindChild("Panel_info/Label_id").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().UserID;

        // These two are found from the scene's "UI" object rather than through m_OptionPanel, so
        // they depend on the panel sitting at Camera/Anchor/Panel_option.
        GameObject toggle_push = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_option/Slider_push").gameObject;
        GameObject toggle_KakaoMesage = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_option/Slider_KakaoMesage").gameObject;

        Debug.Log("SharedObject2.GetInstance().g_PushNibble = " + SharedObject2.GetInstance().g_PushNibble);
        Debug.Log("SharedObject2.GetInstance().g_PushNotice = " + SharedObject2.GetInstance().g_PushNotice);
        Debug.Log("SharedObject2.GetInstance().g_PushSuperRaid = " + SharedObject2.GetInstance().g_PushSuperRaid);

        // One enabled category is enough to show the combined toggle on; e.g. only g_PushNotice
        // "Y" gives 1. Any value other than exactly "Y" counts as off.
        if (SharedObject2.GetInstance().g_PushNibble == "Y" ||
            SharedObject2.GetInstance().g_PushNotice == "Y" ||
            SharedObject2.GetInstance().g_PushSuperRaid == "Y")
        {
            Debug.Log("PushSetting");
            toggle_push.GetComponent<UISlider>().sliderValue = 1.00f;
        }
        else
        {
            toggle_push.GetComponent<UISlider>().sliderValue = 0.00f;
        }

        // 카카오로부터 메세지 수신 여부
        if (SharedObject2.GetInstance().g_KakaoMessageBlock == "Y")
        {
            // The slider reads 1 when the block flag is "Y", so its on state follows the block
            // flag directly.
            toggle_KakaoMesage.GetComponent<UISlider>().sliderValue  = 1.00f;
        }
        else
        {
            toggle_KakaoMesage.GetComponent<UISlider>().sliderValue  = 0.00f;
        }

        // 게스트 로그인 여부
        if (SharedObject2.GetInstance().g_GuestLogin)
        {
            // Exactly one of the two buttons is left active: guests see Btn_GuestSecede, other
            // logins see Btn_logout.
            GameObject secede_btn = GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_option").FindChild("Panel_btn").FindChild("Btn_GuestSecede").gameObject;
            GameObject logout_btn = GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_option").FindChild("Panel_btn").FindChild("Btn_logout").gameObject;
            secede_btn.SetActive(true);
            logout_btn.SetActive(false);
        }
        else
        {
            GameObject secede_btn = GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_option").FindChild("Panel_btn").FindChild("Btn_GuestSecede").gameObject;
            GameObject logout_btn = GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_option").FindChild("Panel_btn").FindChild("Btn_logout").gameObject;
            secede_btn.SetActive(false);
            logout_btn.SetActive(true);
        }
    }
}
