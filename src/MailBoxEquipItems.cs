/*
 * Rebuilds the item grid with the equipment items from MyInfoRecvItemList when its tab is clicked.
 * Each unequipped item whose m_Parts is 0 or 4 gets a mailbox_Item row carrying its IssueSeq and
 * part in a MailItemComp. Name, level and icon are read from the equipList entry that
 * HashTableEquip maps its ItemID to.
 */
using UnityEngine;
using System.Collections;

public class MailBoxEquipItems : MonoBehaviour {
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger = Trigger.OnClick;
	public GameObject grid;
	
	/// <summary>
	/// Uses the same grade mapping as the other tabs: "0" to "3" become grade sprite names, and
	/// anything else becomes an empty string.
	/// </summary>
	public string GradeName(string Grade)
	{
		string strSprite = string.Empty;
		if(Grade == "0"){//일반
			strSprite = "grade_normal";
		}
		else if(Grade== "1"){//매직
			strSprite = "grade_magic";
		}
		else if(Grade == "2"){//레어
			strSprite = "grade_rare";
		}
		else if(Grade == "3"){//유니크
			strSprite = "grade_unique";
		}
		return strSprite;
	}
	
	void OnClick()
	{ 
		Debug.Log("equip items");
        SharedObject.GetInstance().MailSelectItemSeq = string.Empty;

        //장비 리스트가 있는 싱글톤 객체를 가져옴
        System.Collections.Generic.List<EquipInfo>	equipList = SharedObject2.GetInstance().equipList;
        System.Collections.Hashtable HashTableEquip = SharedObject2.GetInstance().HashTableEquip;

        // Rows are destroyed at the end of the frame, so indexing by i is stable during this loop.
        // The new rows are added alongside the old ones in the same frame.
        for(int i=0;i<grid.transform.childCount;i++){
            Destroy(grid.transform.GetChild(i).gameObject);
        }
		grid.SetActive(false);
		grid.SetActive(true);
		
		for(int i=0; i<MyInfoRecvItemList.LMyInfoRecvItemList.Count; i++)
		{	
			MyInfoRecvItemInfo myInfo = MyInfoRecvItemList.LMyInfoRecvItemList[i];
			if(myInfo.IsEquip == "Y"){
				continue;
			}
			// Only part codes 0 and 4 belong to this tab: 0 shows the ItemRod icon and 4 shows the
			// ItemFloat icon.
			if(myInfo.m_Parts == "0" || myInfo.m_Parts == "4"){//낚시대 보관함
				GameObject obj = Instantiate(Resources.Load("2D/Prefebs/mailbox_Item")) as GameObject;
				// Parenting keeps the world transform, hence the reset to local scale 1 and
				// position 0.
				obj.transform.parent = grid.transform;
				obj.transform.localScale = new Vector3(1,1,1);
				obj.transform.localPosition = new Vector3(0,0,0);
				obj.name = myInfo.ItemID;
				obj.AddComponent<MailItemComp>();
				obj.GetComponent<MailItemComp>().seq = myInfo.IssueSeq;
				obj.GetComponent<MailItemComp>().ctg = myInfo.m_Parts;
				obj.transform.Find("NowDur").gameObject.GetComponent<UILabel>().text = myInfo.durability;
				obj.transform.Find("MaxDur").gameObject.GetComponent<UILabel>().text = myInfo.MaxDurability;
				if(myInfo.m_Parts == "0")
				{//낚시대
					// A missing ItemID gives null, which Convert.ToInt32 turns into 0, so
					// equipList[0] is shown.
					int equipIndex = System.Convert.ToInt32(HashTableEquip[myInfo.ItemID]);
					string equipmentIcon = equipList[equipIndex].Item_Icon;	
					
					obj.transform.Find("ItemRod").gameObject.SetActive(true);
					obj.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text = equipList[equipIndex].K_Name;
					// The level text is the table's Need_level string, shown as is.
					obj.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = equipList[equipIndex].Need_level;
					obj.transform.Find("ItemRod").gameObject.GetComponent<UISprite>().spriteName = equipmentIcon;
					obj.transform.Find("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(myInfo.ItemGrade);
					obj.GetComponent<MailItemComp>().icon = equipmentIcon;
					obj.GetComponent<MailItemComp>().itemname = equipList[equipIndex].K_Name;
				}
				else if(myInfo.m_Parts == "4")
				{//찌
					int equipIndex = System.Convert.ToInt32(HashTableEquip[myInfo.ItemID]);
					string equipmentIcon = equipList[equipIndex].Item_Icon;
					obj.transform.Find("ItemFloat").gameObject.SetActive(true);
					obj.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text = equipList[equipIndex].K_Name;
					obj.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = equipList[equipIndex].Need_level;
					obj.transform.Find("ItemFloat").gameObject.GetComponent<UISprite>().spriteName = equipmentIcon;
					obj.transform.Find("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(myInfo.ItemGrade);
					obj.GetComponent<MailItemComp>().icon = equipmentIcon;
					obj.GetComponent<MailItemComp>().itemname = equipList[equipIndex].K_Name;
				}
			}
		}
		// Asks UIGrid to reposition the rows on its next update.
		grid.GetComponent<UIGrid>().repositionNow = true;
	}
}
