using UnityEngine;
using System.Collections;

/// <summary>
/// Fills the grid with received consumables, parts 1 to 3.
/// </summary>
public class MailBoxUseItems : MonoBehaviour {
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
	/// Same mapping: "0" to "3", otherwise empty.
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
		Debug.Log("use items");
		SharedObject.GetInstance().MailSelectItemSeq = string.Empty;
		//장비 리스트가 있는 싱글톤 객체를 가져옴
		System.Collections.Generic.List<UseInfo> 	useList 		= SharedObject2.GetInstance().useList;
		System.Collections.Generic.List<BaitInfo> 	baitList 		= SharedObject2.GetInstance().baitList;
		System.Collections.Hashtable 				HashTableUse 	= SharedObject2.GetInstance().HashTableUse;
		System.Collections.Hashtable 				HashTableBait	=	SharedObject2.GetInstance().HashTableBait;

        // Old rows are destroyed only at end of frame.
        for(int i=0;i<grid.transform.childCount;i++){
            Destroy(grid.transform.GetChild(i).gameObject);
        }
		grid.SetActive(false);
		grid.SetActive(true);
		
		for(int i=0; i<MyInfoRecvItemList.LMyInfoRecvItemList.Count; i++)
		{	
			MyInfoRecvItemInfo myInfo = MyInfoRecvItemList.LMyInfoRecvItemList[i];
			// Items marked as equipped are skipped.
			if(myInfo.IsEquip == "Y"){
				continue;
			}
			if(myInfo.m_Parts == "1" || myInfo.m_Parts == "2" || myInfo.m_Parts == "3"){//소모
				GameObject obj = Instantiate(Resources.Load("2D/Prefebs/mailbox_Item")) as GameObject;
				obj.transform.parent = grid.transform;
				obj.transform.localScale = new Vector3(1,1,1);
				obj.transform.localPosition = new Vector3(0,0,0);
				
				obj.name = myInfo.ItemID;
				obj.AddComponent<MailItemComp>();
				obj.GetComponent<MailItemComp>().seq = myInfo.IssueSeq;
				obj.GetComponent<MailItemComp>().ctg = myInfo.m_Parts;
				
				obj.transform.Find("NowDur").gameObject.GetComponent<UILabel>().text = myInfo.durability;
				obj.transform.Find("MaxDur").gameObject.GetComponent<UILabel>().text = myInfo.MaxDurability;
				
				
				if(myInfo.m_Parts == "1")
				{//낚시줄
					int useIndex = System.Convert.ToInt32(HashTableUse[myInfo.ItemID]);
					string useIcon = useList[useIndex].Item_Icon;
					
					obj.transform.Find("ItemFishinggut").gameObject.SetActive(true);
					obj.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text = useList[useIndex].K_Name;
					obj.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = useList[useIndex].Need_level;
					obj.transform.Find("ItemFishinggut").gameObject.GetComponent<UISprite>().spriteName = useIcon;
					obj.transform.Find("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(myInfo.ItemGrade);
					obj.GetComponent<MailItemComp>().icon = useIcon;
					obj.GetComponent<MailItemComp>().itemname = useList[useIndex].K_Name;
				}
				else if(myInfo.m_Parts == "2")
				{//떡밥
					// Part 2 looks up baitList; parts 1 and 3 look up useList.
					int baitIndex = System.Convert.ToInt32(HashTableBait[myInfo.ItemID]);
					string baitsIcon = baitList[baitIndex].Item_Icon;
					
					obj.transform.Find("ItemBait").gameObject.SetActive(true);
					obj.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text = baitList[baitIndex].K_Name;
					obj.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = baitList[baitIndex].Need_level;
					obj.transform.Find("ItemBait").gameObject.GetComponent<UISprite>().spriteName = baitsIcon;
					obj.transform.Find("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(myInfo.ItemGrade);

					obj.GetComponent<MailItemComp>().icon = baitsIcon;
					obj.GetComponent<MailItemComp>().itemname = baitList[baitIndex].K_Name;
				}
				else if(myInfo.m_Parts == "3")
				{//떡밥 보관소 아이템
					// A missing ID converts to index 0.
					int useIndex = System.Convert.ToInt32(HashTableUse[myInfo.ItemID]);
					string  useIcon = useList[useIndex].Item_Icon;
					
					obj.transform.Find("ItemGbait").gameObject.SetActive(true);
					obj.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text = useList[useIndex].K_Name;
					obj.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = useList[useIndex].Need_level;
					obj.transform.Find("ItemGbait").gameObject.GetComponent<UISprite>().spriteName = useIcon;
					obj.transform.Find("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(myInfo.ItemGrade);
					obj.GetComponent<MailItemComp>().icon = useIcon;
					obj.GetComponent<MailItemComp>().itemname = useList[useIndex].K_Name;
				}
			}
		}
		// Asks UIGrid to lay the new rows out.
		grid.GetComponent<UIGrid>().repositionNow = true;
	}
}
