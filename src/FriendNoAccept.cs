using UnityEngine;

// 친구 요청 거절 (Button_Deny): 거절 요청은 서버에 없으므로 목록에서 그 줄만 뺀다
public class FriendNoAccept : MonoBehaviour
{
	public string m_AccountID;

	void OnClick()
	{
		GameObject row = transform.parent.gameObject;
		GameObject grid = row.transform.parent.gameObject;
		row.transform.parent = null;
		Destroy(row);
		grid.GetComponent<UIGrid>().repositionNow = true;
	}
}
