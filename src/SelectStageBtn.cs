/*
 * Handles a click on a stage button. It clears the super-raid and raid-alarm flags in
 * SharedObject2 and maps the GameObject name stage_1 through stage_6 to a stage number in
 * GameDataObject. Then it sends skill info and a stage-select request through the scene's
 * PacketSender.
 */
using UnityEngine;

public class SelectStageBtn : MonoBehaviour {

	public enum Trigger
	{		
		OnClick		   = 0,
		OnMouseOver	   = 1,
		OnMouseOut	   = 2,
		OnPress		   = 3,
		OnRelease	   = 4,
	}

	public Trigger trigger;
	
	void OnClick()
	{
		Debug.LogWarning("====================== SelectStageBtn.OnClick() ================================");
		Debug.LogWarning("==== g_IsSuperRaid:"+ SharedObject2.GetInstance().g_IsSuperRaid);
		Debug.LogWarning("==== g_RaidAlarmFlage:"+ SharedObject2.GetInstance().g_RaidAlarmFlage);
		
		// Both raid flags are cleared on every stage click, after their previous values are logged
		// above.
		SharedObject2.GetInstance().g_IsSuperRaid = false;
		SharedObject2.GetInstance().g_RaidAlarmFlage = false;
		
		// Names outside stage_1 to stage_6 leave m_iSelectedStage at its previous value, and that
		// value is still sent below.
		if(name.CompareTo("stage_1") == 0)
		{
			GameDataObject.GetInstance().m_iSelectedStage = 1;
			Debug.Log("==============================================================> Insert m_iSelectedStage : " + 1);
		}
		else if(name.CompareTo("stage_2") == 0)
		{
			GameDataObject.GetInstance().m_iSelectedStage = 2;
			Debug.Log("==============================================================> Insert m_iSelectedStage : " + 2);
		}
		else if(name.CompareTo("stage_3") == 0)
		{
			GameDataObject.GetInstance().m_iSelectedStage = 3;
			Debug.Log("==============================================================> Insert m_iSelectedStage : " + 3);
		}
		else if(name.CompareTo("stage_4") == 0)
		{
			GameDataObject.GetInstance().m_iSelectedStage = 4;
			Debug.Log("==============================================================> Insert m_iSelectedStage : " + 4);	
		}else if(name.CompareTo("stage_5") == 0)
		{
			GameDataObject.GetInstance().m_iSelectedStage = 5;
			Debug.Log("==============================================================> Insert m_iSelectedStage : " + 5);	
		}
		else if(name.CompareTo("stage_6") == 0)
		{
			GameDataObject.GetInstance().m_iSelectedStage = 6;
			Debug.Log("==============================================================> Insert m_iSelectedStage : " + 6);	
		}
		
		// This lookup throws if SceneManager or its PacketSender child is missing.
		PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		// Skill info goes out before the stage selection, which carries the current map ID, the
		// chosen stage and the target scene SCENE_STAGE_INFO.
		sender.SendSkillInfo();
		sender.SendStageSelect(GameDataObject.GetInstance().m_iMapID,GameDataObject.GetInstance().m_iSelectedStage,eScene.SCENE_STAGE_INFO);
	}
}
