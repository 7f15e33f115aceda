/*
 * When a list selection changes, finds the first quest whose stagename equals the selected text.
 * It stores that quest's world and stage numbers in SharedObject2, rebuilds the stage quest list
 * and asks the server for that stage's quest info.
 */
using UnityEngine;

public class ListItemChange : MonoBehaviour
{
	
	public void OnSelectionChange (string item)
	{
		
		// QuestInfos
		System.Collections.Generic.List<QuestInfo> list = GameObject.Find("SceneManager").GetComponent<QuestInfos>().GetQuestList();
		for (int i = 0; i < list.Count; ++i) 
		{
			if (list[i].stagename.CompareTo(item) == 0) 
			{
				// Convert.ToInt32 throws on non-numeric text. A null world or stage becomes 0.
				int iWorldIdx =  System.Convert.ToInt32( list[i].world );
				int iStageIdx =  System.Convert.ToInt32( list[i].stage );
												
				SharedObject2.GetInstance().curSelectWorldIdx = iWorldIdx;
				SharedObject2.GetInstance().curSelectStageIdx = iStageIdx;
				
				GameObject.Find("PanelQuest").GetComponent<Quest>().SetStageQuestList2(iWorldIdx, iStageIdx);	
				PacketSender pack = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();		
				pack.SendStageQuestInfo(iWorldIdx.ToString(), iStageIdx.ToString());
				
				// Only the first matching quest is used. If no stagename matches, nothing is
				// updated or sent.
				break;
			}
		}
		
	}
}
