/*
 * Shows the bait list for the current super-raid fish. OnClick opens the bait window and requests
 * bait info. InitRaidBaitList clears the list, SetSuperRaidBaitListOK adds one entry per call, and
 * RePosition asks the grid to lay the entries out again.
 */
using UnityEngine;

public class ClickRaidBait : MonoBehaviour {

	public GameObject m_BaitListParent;
	private GameObject m_BaitObj;

	// Use this for initialization
	void Start () {
		// Loaded once in Start. SetSuperRaidBaitListOK instantiates it, so that method must not
		// run before Start.
		m_BaitObj = (GameObject)Resources.Load ("2D/Prefebs/SuperRaid_Bait");
	}	
	
	void OnClick()
	{
		PacketSender		packetSender	= GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		GameObject.Find ("UI").transform.FindChild ("Camera/Anchor/Window Root_Fish/Window Root_Bite").gameObject.SetActive(true);

		packetSender.SendRaidBaitInfo(SharedObject2.GetInstance().g_SuperRaidFishID);
	}

	public void InitRaidBaitList()
	{
		for(int i = 0 ; i < m_BaitListParent.transform.childCount ; i++ )
		{
			// Destroy is deferred to the end of the frame, so childCount stays fixed and every
			// child is visited.
			GameObject.Destroy( m_BaitListParent.transform.GetChild(i).gameObject );		
		}
	}

	public void SetSuperRaidBaitListOK(string baitID, string itemGrade)
	{
		GameObject	baitInfo				= (GameObject)GameObject.Instantiate(m_BaitObj);
		baitInfo.transform.parent			= m_BaitListParent.transform;

		// Reset after parenting so the entry sits at the grid origin at unit scale until the grid
		// places it.
		baitInfo.transform.localPosition	= new Vector3(0, 0, 0);
		baitInfo.transform.localScale		= new Vector3(1, 1, 1);

		GlobalFunc.SetIcon(baitInfo, baitID, "0");
		baitInfo.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName	= GlobalFunc.GetGradeIconByGrade(itemGrade);

		baitInfo.transform.FindChild("LabelItemName").gameObject.GetComponent<UILabel>().text	= GlobalFunc.GetItemNameByItemID(baitID);
	}

	public void RePosition()
	{
		m_BaitListParent.SetActive(false);
		m_BaitListParent.SetActive(true);
		m_BaitListParent.GetComponent<UIGrid>().repositionNow = true;
		SharedObject2.GetInstance().ResetGrid(m_BaitListParent);
	}
}
