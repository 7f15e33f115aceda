using UnityEngine;

// 어항 목록 한 칸의 어항 정보 (AquariumManager.Update 가 curr_gold 를 1초마다 올린다)
public class AquaComp : MonoBehaviour
{
	public string id;
	public string seq;
	public string cur_fish;
	public string baseAqua;		// "Y" 대표 어항
	public string aquaname;
	public string curr_gold;
	public string max_gold;
	public string max_fish;
	public string goldpersec;
	public string sell_cost;
	public float curtime;		// 마지막으로 골드를 올린 시간
}
