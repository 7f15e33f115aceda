/*
 * Handles a click on one collection entry in the index book. It moves the highlight from the
 * previously chosen entry to this one, records the selection in SharedObject2, and copies the
 * entry's indexComp strings into the labels that SelectIndexInfo on main_list refers to. It then
 * sets the reward item icon and count, and shows one of three reward buttons depending on whether
 * the reward can be claimed, the collection is complete, or neither. SendIndexBookFishs later
 * sends the stored selection name.
 */
using UnityEngine;

public class SelectIndex : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease
	}

	public SelectIndex.Trigger trigger;

	/// <summary>
	/// Static, so every SelectIndex instance shares it; it holds the last clicked entry so the next
	/// click can turn that entry's highlight off.
	/// </summary>
	public static GameObject prev = null;

	private void OnClick()
	{
		// On the first click prev is null, and only the new highlight is turned on.
		if (SelectIndex.prev != null)
		{
			SelectIndex.prev.transform.Find("UISlicedSpriteAct").gameObject.SetActive(false);
		}
		base.transform.Find("UISlicedSpriteAct").gameObject.SetActive(true);
		SelectIndex.prev = base.transform.gameObject;
		// The GameObject's name is stored, not the displayed title; SendIndexBookFishs sends this
		// value when the fish list is requested.
		SharedObject2.GetInstance().IndexBookSelectObj = base.name;
		string indexName = this.GetComponent<indexComp>().IndexName;
		string desc = this.GetComponent<indexComp>().Desc;
		SharedObject2.GetInstance().m_IndexBookName = indexName;
		string now = this.GetComponent<indexComp>().Now;
		string max = this.GetComponent<indexComp>().Max;
		string gold = this.GetComponent<indexComp>().Gold;
		string exp = this.GetComponent<indexComp>().Exp;
		string item = this.GetComponent<indexComp>().Item;
		string m_EnableReward = this.GetComponent<indexComp>().m_EnableReward;
		string m_ItemGrade = this.GetComponent<indexComp>().m_ItemGrade;
		string m_Cash = this.GetComponent<indexComp>().m_Cash;
		string m_ItemRewardCnt = this.GetComponent<indexComp>().m_ItemRewardCnt;
		// Every label reference comes from the same SelectIndexInfo on main_list, so main_list has
		// to exist under IndexAnchor for any of these lookups to succeed.
		GameObject go = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().Name;
		go.GetComponent<UILabel>().text = indexName;
		GameObject go2 = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().Desc;
		go2.GetComponent<UILabel>().text = desc;
		GameObject go3 = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().now;
		go3.GetComponent<UILabel>().text = now;
		GameObject go4 = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().max;
		go4.GetComponent<UILabel>().text = max;
		GameObject go5 = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().gold;
		go5.GetComponent<UILabel>().text = gold;
		GameObject go6 = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().exp;
		go6.GetComponent<UILabel>().text = exp;
		GameObject go7 = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().item;
		// The item label shows the name that GlobalFunc resolves from the item ID, not the raw ID.
		go7.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(item);
		GameObject go8 = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().cash;
		go8.GetComponent<UILabel>().text = m_Cash;
		GameObject go9 = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().icon;
		GameObject itemCountLabel = GameObject.Find("IndexAnchor").transform.FindChild("main_list/PanelInfo/PanelBot/Label_ItemCnt").gameObject;
		// Only the exact string "0" hides the count label; any other string, empty included, is
		// shown as it is.
		if (m_ItemRewardCnt == "0")
		{
			itemCountLabel.SetActive(false);
		}
		else
		{
			itemCountLabel.SetActive(true);
			itemCountLabel.GetComponent<UILabel>().text = m_ItemRewardCnt;
		}
		Debug.Log("GlobalFunc.GetGradeIconByGrade( rewardGrade ) = " + m_ItemGrade);
		// The frame sprite behind the icon follows the item grade, and SetIcon then fills the icon
		// itself from the item ID.
		go9.transform.FindChild("SlicedSprite (bg_itemspace)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_ItemGrade);
		GlobalFunc.SetIcon(go9, item, "0");
		GameObject rewardButtonBackground = GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_Reward").FindChild("Background").gameObject;
		// m_EnableReward "Y" shows the claim button. Otherwise the completed button shows when Now
		// and Max are the same string, for example "10" and "10". In every other case the default
		// button shows, and in each case the other two are hidden.
		if (m_EnableReward == "Y")
		{
			GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_Reward").gameObject.SetActive(true);
			GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardComp").gameObject.SetActive(false);
			GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardDefault").gameObject.SetActive(false);
		}
		else if (now == max)
		{
			GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_Reward").gameObject.SetActive(false);
			GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardComp").gameObject.SetActive(true);
			GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardDefault").gameObject.SetActive(false);
		}
		else
		{
			GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_Reward").gameObject.SetActive(false);
			GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardComp").gameObject.SetActive(false);
			GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardDefault").gameObject.SetActive(true);
		}
	}
}
