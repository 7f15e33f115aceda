/*
 * Reacts to option-panel slider changes by switching on the name of the GameObject this component
 * is attached to. The BGM and effect sliders mute their sound at zero, the vibration slider sets a
 * flag at one, and the push and message-block sliders update shared settings and send them to the
 * server. Every value is also stored in the SharedObject2 singleton. The message-block path only
 * sends when g_OptionKakaoMyServer is set; otherwise it resets the slider from the stored value
 * and clears one of two flags.
 */
using UnityEngine;


public class SettingSound : MonoBehaviour {
	
	public GameObject m_SliderBGM;
	public GameObject m_SliderEffect;
	public GameObject m_SliderVib;

	/// <summary>
	/// Each case reads the sliderValue of its assigned slider field rather than val, so each field
	/// must be set to the matching slider.
	/// </summary>
	public void OnSliderChange(float val)
	{
		Debug.Log ("name = " + gameObject.name);
		// Only the five names below act; any other object name passes through the switch with no
		// effect.
		switch (gameObject.name) {

		case "Slider_bgm":
			// Only exact zero mutes; any value above zero, such as 0.1, unmutes.
			if(m_SliderBGM.GetComponent<UISlider>().sliderValue == 0)
			{
				GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().MuteBgm(true);
				SharedObject2.GetInstance().m_BgmSoundMute = true;
			}
			else
			{
				GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().MuteBgm(false);
				SharedObject2.GetInstance().m_BgmSoundMute =false;
			}
			break;
		
		case "Slider_effect":
			if(m_SliderEffect.GetComponent<UISlider>().sliderValue == 0)
			{
				GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().MuteEffect(true);
				SharedObject2.GetInstance().m_EffectSoundMute = true;
			}
			
			else
			{
				GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().MuteEffect(false);
				SharedObject2.GetInstance().m_EffectSoundMute = false;
			}
			break;
		
		case "Slider_vive":
			// Vibration is on only at exactly 1, so a partly moved slider such as 0.5 turns it
			// off.
			if(m_SliderVib.GetComponent<UISlider>().sliderValue == 1)
			{
				SharedObject2.GetInstance().m_VibFlage = true;
			}
			else
			{
				SharedObject2.GetInstance().m_VibFlage = false;
			}
			break;

		case "Slider_push":
			PushSetting();
			break;
		case "Slider_KakaoMesage":
			KakaoMessage();
			break;
		}
		

	}

	private void KakaoMessage()
	{
		Debug.Log ("kakaoblock SharedObject2.GetInstance().g_OptionKakaoMyServer : " + SharedObject2.GetInstance().g_OptionKakaoMyServer);
		Debug.Log ("kakaoblock SharedObject2.GetInstance().g_KakaoMessageBlock : " + SharedObject2.GetInstance().g_KakaoMessageBlock);
		Debug.Log ("kakaoblock SharedObject2.GetInstance().g_OptionFirst : " + SharedObject2.GetInstance().g_OptionFirst);
		Debug.Log ("kakaoblock SharedObject2.GetInstance().g_OptingSecond : " + SharedObject2.GetInstance().g_OptingSecond);
		// This slider is found by its path under the UI object, not through the serialized fields
		// used above.
		GameObject kakaoMessageObj = GameObject.Find ("UI").transform.FindChild ("Camera/Anchor/Panel_option/Slider_KakaoMesage").gameObject;

		// When this flag is set, a slider at 1 stores "Y" and any other value stores "N", and then
		// the push settings are sent.
		if (SharedObject2.GetInstance().g_OptionKakaoMyServer)
		{
			
			if(kakaoMessageObj.GetComponent<UISlider>().sliderValue == 1)
			{
				SharedObject2.GetInstance().g_KakaoMessageBlock = "Y";
			}
			else
			{
				SharedObject2.GetInstance().g_KakaoMessageBlock = "N";
				
			}
			PacketSender mPacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			
			mPacketSender.SendPushSetting();
		}
		else
		{
			// When the flag is not set, no packet is sent. Each branch snaps the slider back to
			// the stored g_KakaoMessageBlock value ("Y" gives 1, otherwise 0) and returns.
			if(!SharedObject2.GetInstance().g_OptionFirst)
			{
				if(!SharedObject2.GetInstance().g_OptingSecond)
				{
					if (SharedObject2.GetInstance().g_KakaoMessageBlock == "Y")
					{
						kakaoMessageObj.GetComponent<UISlider>().sliderValue =1;
					}
					else
					{
						kakaoMessageObj.GetComponent<UISlider>().sliderValue =0;
					}
					
					// The first pass through this branch only sets blockmessageonce; later passes
					// show the localized popup for key "155".
					if(!SharedObject2.GetInstance().blockmessageonce)
					{
						Debug.Log("kakaoblock popup once true");
						SharedObject2.GetInstance().blockmessageonce =true;
					}
					else
					{
						Debug.Log("kakaoblock popup1");
						GlobalFunc.LocalLanguagePopup("155");


					}

					return;
				}
				else
				{
					if (SharedObject2.GetInstance().g_KakaoMessageBlock == "Y")
					{
						kakaoMessageObj.GetComponent<UISlider>().sliderValue =1;
					}
					else
					{
						kakaoMessageObj.GetComponent<UISlider>().sliderValue =0;
					}
					// Clearing this flag sends the next change into the branch above.
					SharedObject2.GetInstance().g_OptingSecond = false;
					return;
				}
				
				
			}
			else
			{
				if (SharedObject2.GetInstance().g_KakaoMessageBlock == "Y")
				{
					kakaoMessageObj.GetComponent<UISlider>().sliderValue =1;
				}
				else
				{
					kakaoMessageObj.GetComponent<UISlider>().sliderValue =0;
				}
				// Clearing this flag sends the next change to the g_OptingSecond check.
				SharedObject2.GetInstance().g_OptionFirst = false;
				return;
			}


		}
		}

	private void BlockMessageComplete()
	{
		Debug.Log("BlockMessageComplete");
		PacketSender mPacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		mPacketSender.SendPushSetting();
	}
	
	private void BlockMessageError(string state, string message)
	{
		Debug.Log("state = " + state);
		Debug.Log("state = " + message);
	}

	private void PushSetting()
	{
		GameObject pushObj = GameObject.Find ("UI").transform.FindChild ("Camera/Anchor/Panel_option/Slider_push").gameObject;
		PacketSender mPacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

		// A slider at exactly 1 turns all four push categories on; any other value turns all four
		// off, and the settings are then sent.
		if(pushObj.GetComponent<UISlider>().sliderValue == 1)
		{
			SharedObject2.GetInstance().g_PushMail = "Y";
			SharedObject2.GetInstance().g_PushNibble = "Y";
			SharedObject2.GetInstance().g_PushNotice = "Y";
			SharedObject2.GetInstance().g_PushSuperRaid = "Y";
		}
		else
		{
			SharedObject2.GetInstance().g_PushMail = "N";
			SharedObject2.GetInstance().g_PushNibble = "N";
			SharedObject2.GetInstance().g_PushNotice = "N";
			SharedObject2.GetInstance().g_PushSuperRaid = "N";
		}
		
		mPacketSender.SendPushSetting();
		
	}
}
