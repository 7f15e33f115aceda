using UnityEngine;

// 내 정보 아이템 칸의 아이템 정보 (CMyItemPanelSelect 가 읽는다)
public class CPrefabInfo : MonoBehaviour
{
	public string mID;
	public string mSeq;
	public string mCategory;
	public string EnchantLv;
	public int m_ItemType;		// 1 장비, 2 소모품
}
