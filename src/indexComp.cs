/*
 * Per-entry strings for one index book collection; SelectIndex reads them to fill the detail panel
 * and pick the reward button.
 */
using UnityEngine;

public class indexComp : MonoBehaviour
{
	public string IndexName;

	public string Desc;

	public string Now;

	public string Max;

	public string Gold;

	public string m_Cash;

	public string Exp;

	public string Item;

	public string m_EnableReward;

	public string m_ItemGrade;

	public string m_ItemRewardCnt;
}
