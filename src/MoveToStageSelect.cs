/*
 * On click, copies this button's QuestComp stage name and now/max counts into three labels under
 * Quest.StageQuestName. It then stores the button's world and stage indices in SharedObject2,
 * rebuilds the stage quest list through SetStageQuestList and asks the server for that stage's
 * quest info. Unlike the list-selection path, the indices come ready-made from QuestComp instead
 * of being parsed from quest text.
 */
using UnityEngine;

public class MoveToStageSelect : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick()
	{
		// Only the exact string "N" blocks the click; any other value, including null, proceeds.
		if(GetComponent<QuestComp>().enable == "N")
			return;
		
		// All three labels must exist under StageQuestName, or the chained Find returns null and
		// .gameObject throws.
		GameObject Label_Stagename = GameObject.Find("PanelQuest").GetComponent<Quest>().StageQuestName.transform.Find("Label_StageName").gameObject;
		GameObject Label_Now = GameObject.Find("PanelQuest").GetComponent<Quest>().StageQuestName.transform.Find("Label_Now").gameObject;
		GameObject Label_Max = GameObject.Find("PanelQuest").GetComponent<Quest>().StageQuestName.transform.Find("Label_Max").gameObject;
		
		
		Label_Stagename.GetComponent<UILabel>().text = GetComponent<QuestComp>().stagenm;
		Label_Now.GetComponent<UILabel>().text = GetComponent<QuestComp>().now;
		Label_Max.GetComponent<UILabel>().text = GetComponent<QuestComp>().max;
		
		int _WorldIdx = GetComponent<QuestComp>().WorldIdx;
		int _StageIdx = GetComponent<QuestComp>().StageIdx;
		
				
		SharedObject2.GetInstance().curSelectWorldIdx = _WorldIdx;
		SharedObject2.GetInstance().curSelectStageIdx = _StageIdx;
		GameObject.Find("PanelQuest").GetComponent<Quest>().SetStageQuestList(_WorldIdx, _StageIdx);				
		PacketSender pack = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		pack.SendStageQuestInfo(_WorldIdx.ToString(), _StageIdx.ToString());
	}
}
