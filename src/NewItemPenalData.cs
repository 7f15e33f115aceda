/*
 * Holds two inspector panel references, m_NewGoldCashNamePenal and m_NewItemNamePenal, with no
 * behavior of its own.
 */
using UnityEngine;

public class NewItemPenalData : MonoBehaviour
{
	public GameObject m_NewGoldCashNamePenal;
	public GameObject m_NewItemNamePenal;
}
