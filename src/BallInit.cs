/*
 * Saves each child's local position at Start; InitBasePos restores them by index, so children must
 * keep their order and count.
 */
using UnityEngine;
using System.Collections.Generic;

public class BallInit : MonoBehaviour
{

	List<Vector3> m_BasePosList = new List<Vector3>();

	void Start()
	{
		for(int i = 0; i < transform.childCount; i++)
		{
			Vector3 vBasePos = transform.GetChild(i).localPosition;
			m_BasePosList.Add(vBasePos);
		}
	}

	public void InitBasePos()
	{
		for(int i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).localPosition = m_BasePosList[i];
		}
	}
}
