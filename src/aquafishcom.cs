using UnityEngine;

// 어항 속 물고기 한 마리의 정보
public class aquafishcom : MonoBehaviour
{
	public int ID;
	public int seq;
	public int sell_cost;
	public string m_GoldPerHour;
	public string m_Height;
}
