/*
 * Holds inspector references for twelve slots: accessary, bait, Float, Gbait, gut, hair, pants,
 * rod, upper, upskill, sideskill and downskill. Each slot has four display objects: the slot
 * itself, its count, a slash and its maximum count, so a slot can read as count/max. Start and
 * Update are empty, so this component has no behavior of its own.
 */
using UnityEngine;

public class Inventory : MonoBehaviour
{
	public GameObject accessary;
	public GameObject bait;
	public GameObject Float;
	public GameObject Gbait;
	public GameObject gut;
	public GameObject hair;
	public GameObject pants;
	public GameObject rod;
	public GameObject upper;
	public GameObject upskill;
	public GameObject sideskill;
	public GameObject downskill;
	/// <summary>
	/// The Count fields follow the same twelve-slot order as the slot fields above, and the Slash
	/// and MaxCount groups below repeat that order.
	/// </summary>
	public GameObject accessaryCount;
	public GameObject baitCount;
	public GameObject FloatCount;
	public GameObject GbaitCount;
	public GameObject gutCount;
	public GameObject hairCount;
	public GameObject pantsCount;
	public GameObject rodCount;
	public GameObject upperCount;
	public GameObject upskillCount;
	public GameObject sideskillCount;
	public GameObject downskillCount;
	public GameObject accessarySlash;
	public GameObject baitSlash;
	public GameObject FloatSlash;
	public GameObject GbaitSlash;
	public GameObject gutSlash;
	public GameObject hairSlash;
	public GameObject pantsSlash;
	public GameObject rodSlash;
	public GameObject upperSlash;
	public GameObject upskillSlash;
	public GameObject sideskillSlash;
	public GameObject downskillSlash;
	public GameObject accessaryMaxCount;
	public GameObject baitMaxCount;
	public GameObject FloatMaxCount;
	public GameObject GbaitMaxCount;
	public GameObject gutMaxCount;
	public GameObject hairMaxCount;
	public GameObject pantsMaxCount;
	public GameObject rodMaxCount;
	public GameObject upperMaxCount;
	public GameObject upskillMaxCount;
	public GameObject sideskillMaxCount;
	public GameObject downskillMaxCount;
	private void Start()
	{
	}
	private void Update()
	{
	}
}
