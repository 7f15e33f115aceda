using UnityEngine;

// 인게임 인벤토리 목록 한 줄의 아이템 정보 (InGameListItem 이 읽는다)
public class InvenItemComp : MonoBehaviour
{
	public string Seq;		// 아이템 시리얼
	public string Ctg;		// 부위
	public string Now;		// 현재 내구도/수량
	public string Max;		// 최대 내구도/수량
	public string m_Qty;	// 수량 ("-1" 무제한)
}
