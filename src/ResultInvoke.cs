/*
 * Handles a result-screen button. Only when the component is enabled and set to the aquarium
 * trigger does a click send the fish to the aquarium, and tutorial steps can divert or block that
 * request. Every click, of either trigger, then sets the shared quest display flags and stops loop
 * sound 21. Tutorial state is read from and written to the SharedObject2 singleton.
 */
using UnityEngine;

public class ResultInvoke : MonoBehaviour
{
	public enum Trigger
	{
		OnClickedIngameBtn,
		OnClickedAquariumBtn,
	}
	
	public Trigger trigger = Trigger.OnClickedIngameBtn;

	void OnClick()
	{
        if (enabled && trigger == Trigger.OnClickedAquariumBtn) 
        {
			SharedObject2.GetInstance().IsMissionAqua = false;
			PacketSender packetSender = GameObject.Find("SceneManager").transform.FindChild("PacketSender").GetComponent<PacketSender>();
			Debug.Log("SharedObject2.GetInstance().g_TutorialNum = " + SharedObject2.GetInstance().g_TutorialNum);
			// In the tutorial, step "3" sets the release flag and calls SendExecGorwCostome with
			// the current fish sequence instead of sending the fish to the aquarium, then hides
			// the landing guide.
			if(SharedObject2.GetInstance().m_IsTutorial)
			{
                if (SharedObject2.GetInstance().g_TutorialNum == "3")
                {
                    GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(21);
                    SharedObject2.GetInstance().g_ReleaseFish = true;
                    packetSender.SendExecGorwCostome(SharedObject2.GetInstance().curFishSeq);
                    GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("guide_randing2").gameObject.SetActive(false);
                }
                else
                {
                        Debug.Log("SharedObject2.GetInstance().m_TutorialAquaBtn = " + SharedObject2.GetInstance().m_TutorialAquaBtn);
                        // Other tutorial steps send the fish only while m_TutorialAquaBtn is set;
                        // otherwise the click sends nothing.
                        if (SharedObject2.GetInstance().m_TutorialAquaBtn)
                        {
                            packetSender.SendFishToAquarium();

                            GameObject g = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                            GameObject text = g.transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;

                            g.SetActive(true);
                            // Inside the in-game scene, the alarm popup and its range and tension
                            // children are hidden before tutorial tip 19 is shown in Label_tip.
                            if (GameObject.Find("Ingame"))
                            {
                                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
                                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
                            }

                            GlobalFunc.ShowTutorial("19", g.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
                        }
                }
            }
            else
            {
            	// Outside the tutorial, the aquarium trigger always sends the fish to the
            	// aquarium.
            	packetSender.SendFishToAquarium();
            }
        }

        Debug.Log("SharedObject2.GetInstance().g_TutorialNum = " + SharedObject2.GetInstance().g_TutorialNum);

        // These run after either trigger, including clicks that sent nothing.
        SharedObject2.GetInstance().g_TutorialQuestShow = true;
        SharedObject2.GetInstance().g_NextQuestShowFlage = true;
        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(21);
    }
}
