/*
 * Holds inspector-assigned references to a quest popup's text, icon, progress, reward, button and
 * decoration objects; it has no logic of its own, so other code reads and fills these fields.
 */
using UnityEngine;

public class GlobalQuestPopup : MonoBehaviour
{

	public GameObject Title;
	public GameObject Desc;
	public GameObject Icon;
	public GameObject Condition;
	public GameObject Now;
	public GameObject Max;
	public GameObject Gold;
	public GameObject Exp;
	public GameObject Item;
	public GameObject m_SkipCash;
	public GameObject Btn_reward;
	public GameObject Btn_skip;
	public GameObject m_SkilValue;

	public GameObject Npc;
	public GameObject Panel_money;
	public GameObject GradeBack;
	public GameObject Etc;
}
