/*
 * CompQuestInfo is a plain record of a quest's location, ids and rewards. QuestComp is a
 * per-button component whose values MoveToStageSelect reads; an enable value of "N" makes that
 * button ignore clicks.
 */
using UnityEngine;


public class CompQuestInfo
{
	public int worldidx;
	public int stageidx;
	public int questnum;
	public string main_yn;
	public string quest_id;
	public string quest_seq;
	public string squest_id;
	
	public string m_RewardGold;
	public string m_RewardCash;
}

public class QuestComp : MonoBehaviour
{
	public int WorldIdx;
	public int StageIdx;
	public int Questnum;
	
	public string stagenm ; // ListView에 선택된 스테이지 명 
	public string now;
	public string max;
	
	public string enable;
	public string clear;
}
