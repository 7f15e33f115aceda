/*
 * Spins the fish given to SetFish about its vertical axis with a horizontal drag, restarting at 90
 * degrees each time.
 */
using UnityEngine;

// 런처 화면의 물고기를 드래그로 돌려 본다
public class DragLuncherFish : MonoBehaviour
{
	GameObject m_Fish;
	float rotatey = 90f;

	public void SetFish(GameObject fish)
	{
		m_Fish = fish;
		rotatey = 90f;
	}

	void OnDrag(Vector2 delta)
	{
		if (m_Fish == null)
			return;
		rotatey -= delta.x;
		m_Fish.transform.localRotation = Quaternion.Euler(0f, rotatey, 0f);
	}
}
