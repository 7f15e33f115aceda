/*
 * Calls GlobalFunc.QuestExec with "6" on every click, then advances whichever enchant tutorials
 * SharedObject2's flags mark as pending.
 */
using UnityEngine;

public class CheckEnchantQuest : MonoBehaviour {


	void OnClick()
	{
		GlobalFunc.QuestExec ("6", false, string.Empty);

		// Item-enchant tutorial: hides Enchant7 and Enchant5, opens the tutorial text box and
		// shows tip 58. Both flags are then cleared, so this branch runs once until
		// g_MyRoomEnchantTutorial is set again.
		if (SharedObject2.GetInstance().g_MyRoomEnchantTutorial)
		{
			GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Item_Enchant/Enchant7").gameObject.SetActive(false);
			GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Item_Enchant/Enchant5").gameObject.SetActive(false);

			GameObject tMyRoom = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
			tMyRoom.gameObject.SetActive(true);
			// The alarm popups are hidden only when an object named Ingame exists. The popup_alarm
			// parent is switched off after its three children.
			if (GameObject.Find("Ingame") != null)
			{
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
			}
			GlobalFunc.ShowTutorial("58", tMyRoom.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);

			SharedObject2.GetInstance().g_MyRoomEnchantTutorial = false;
			SharedObject2.GetInstance().g_MyRoomTutorialEnchant5 = false;
		}

		// Tip 63 is shown whenever both flags are true. This branch clears neither flag, so it
		// repeats on every click. When both branches run, they target the same Label_tip, and this
		// call comes last.
		if (SharedObject2.GetInstance().g_MyRoomSkillEnchantDone && SharedObject2.GetInstance().g_MyRoomSkillTutorialYN)
		{
			GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Skill_Enchant/Enchant4").gameObject.SetActive(false);

			GameObject tMyRoom = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
			tMyRoom.gameObject.SetActive(true);
			if (GameObject.Find("Ingame") != null)
			{
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
			}
			GlobalFunc.ShowTutorial("63", tMyRoom.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
		}
	}
}
