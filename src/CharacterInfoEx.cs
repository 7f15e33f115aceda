/*
 * Holds one character's profile values as public fields, most kept as strings, plus flags for the
 * direct-buy display.
 */
using UnityEngine;

public class CharacterInfoEx : MonoBehaviour {
	public string exp;
	public string m_MaxExp;
	public string lvl;
	public string char_id;
	public string gold;
	public string cash;
	public string ench;
	public string m_UnreadMail;
	public string m_LastFish;
	public string m_LastFishSize;
	public string m_ResFriend;
	//이벤트 여부
	public bool isDirectBuyShown;
	public int nowDirectBuyDir;	//0-left, 1-right
	public bool leftSoldOut;
	public bool rightSoldOut;

	public string m_CurrQuest;
}
