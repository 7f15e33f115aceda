/*
 * Rebuilds the item grid with the costume items from MyInfoRecvItemList when its tab is clicked.
 * OnClick destroys the old rows. Then, for each unequipped item whose m_Parts is 5 to 8, it
 * instantiates a mailbox_Item prefab and stores the item's IssueSeq and part in a MailItemComp. It
 * fills the labels and sprites from the costumeList entry that HashTableCos maps the ItemID to.
 * GradeName turns the item grade into a grade sprite name.
 */
using UnityEngine;
using System.Collections;

public class MailBoxCosItems : MonoBehaviour {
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
	/// Maps grade codes "0" to "3" to grade sprite names; for example "2" gives "grade_rare". Any
	/// other code returns an empty string.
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
        // Clears the selected item seq while the list is rebuilt.
        SharedObject.GetInstance().MailSelectItemSeq = string.Empty;

        //장비 리스트가 있는 싱글톤 객체를 가져옴
        System.Collections.Generic.List<CostumeInfo> costumeList        = SharedObject2.GetInstance().costumeList;
        System.Collections.Hashtable HashTableCos                       = SharedObject2.GetInstance().HashTableCos;

        // Destroy only takes effect at the end of the frame, so childCount and GetChild(i) stay
        // stable while this loop runs.
        for(int i=0;i<grid.transform.childCount;i++){
            Destroy(grid.transform.GetChild(i).gameObject);
        }
		grid.SetActive(false);
		grid.SetActive(true);
		
		for(int i=0; i<MyInfoRecvItemList.LMyInfoRecvItemList.Count; i++)
		{	
			MyInfoRecvItemInfo myInfo = MyInfoRecvItemList.LMyInfoRecvItemList[i];
			// Equipped items are never listed.
			if(myInfo.IsEquip == "Y")
            {
				continue;
			}
			if(myInfo.m_Parts == "5" || myInfo.m_Parts == "6" || myInfo.m_Parts == "7" || myInfo.m_Parts == "8"){//코스
				// Setting the parent keeps the world transform, so local scale and position are
				// reset afterwards. The row is named after its ItemID.
				GameObject obj = Instantiate(Resources.Load("2D/Prefebs/mailbox_Item")) as GameObject;
				obj.transform.parent = grid.transform;
				obj.transform.localScale = new Vector3(1,1,1);
				obj.transform.localPosition = new Vector3(0,0,0);
				obj.name = myInfo.ItemID;
				obj.AddComponent<MailItemComp>();
				// The row is identified in MailItemComp.seq by IssueSeq, not by ItemID.
				obj.GetComponent<MailItemComp>().seq = myInfo.IssueSeq;
				obj.GetComponent<MailItemComp>().ctg = myInfo.m_Parts;
				obj.transform.Find("NowDur").gameObject.GetComponent<UILabel>().text = myInfo.durability;
				obj.transform.Find("MaxDur").gameObject.GetComponent<UILabel>().text = myInfo.MaxDurability;
				
				// Each part activates only its own icon child (ItemHair, ItemUpper, ItemPants or
				// ItemAccesory); the four branches differ only in that child.
				if(myInfo.m_Parts == "5")
				{//모자
					// A Hashtable returns null for a missing ItemID and Convert.ToInt32(null) is
					// 0, so an unknown item shows costumeList[0]. An index outside the list
					// throws.
					int costumeIndex = System.Convert.ToInt32(HashTableCos[myInfo.ItemID]);
					string costumeIcon = costumeList[costumeIndex].ItemIcon;
					
					obj.transform.Find("ItemHair").gameObject.SetActive(true);
					obj.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text = costumeList[costumeIndex].K_Name;
					obj.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = costumeList[costumeIndex].NeedLevel;
					obj.transform.Find("ItemHair").gameObject.GetComponent<UISprite>().spriteName = costumeIcon;
					// The grade sprite comes from the received item's own ItemGrade, not from the
					// costume table.
					obj.transform.Find("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(myInfo.ItemGrade);
					// The row keeps the resolved icon and name alongside its seq.
					obj.GetComponent<MailItemComp>().icon = costumeIcon;
					obj.GetComponent<MailItemComp>().itemname = costumeList[costumeIndex].K_Name;
				}
				else if(myInfo.m_Parts == "6")
				{//상의
					int costumeIndex = System.Convert.ToInt32(HashTableCos[myInfo.ItemID]);
					string costumeIcon = costumeList[costumeIndex].ItemIcon;
					
					obj.transform.Find("ItemUpper").gameObject.SetActive(true);
					obj.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text = costumeList[costumeIndex].K_Name;
					obj.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = costumeList[costumeIndex].NeedLevel;
					obj.transform.Find("ItemUpper").gameObject.GetComponent<UISprite>().spriteName = costumeIcon;
					obj.transform.Find("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(myInfo.ItemGrade);
					obj.GetComponent<MailItemComp>().icon = costumeIcon;
					obj.GetComponent<MailItemComp>().itemname = costumeList[costumeIndex].K_Name;
				}
				else if(myInfo.m_Parts == "7")
				{//하의
					int costumeIndex = System.Convert.ToInt32(HashTableCos[myInfo.ItemID]);
					string costumeIcon = costumeList[costumeIndex].ItemIcon;
					
					obj.transform.Find("ItemPants").gameObject.SetActive(true);
					obj.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text = costumeList[costumeIndex].K_Name;
					obj.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = costumeList[costumeIndex].NeedLevel;
					obj.transform.Find("ItemPants").gameObject.GetComponent<UISprite>().spriteName = costumeIcon;
					obj.transform.Find("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(myInfo.ItemGrade);
					obj.GetComponent<MailItemComp>().icon = costumeIcon;
					obj.GetComponent<MailItemComp>().itemname = costumeList[costumeIndex].K_Name;
				}
				else if(myInfo.m_Parts == "8")
				{//악세사리
					int costumeIndex = System.Convert.ToInt32(HashTableCos[myInfo.ItemID]);
					string costumeIcon = costumeList[costumeIndex].ItemIcon;
					
					obj.transform.Find("ItemAccesory").gameObject.SetActive(true);
					obj.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text = costumeList[costumeIndex].K_Name;
					obj.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = costumeList[costumeIndex].NeedLevel;
					obj.transform.Find("ItemAccesory").gameObject.GetComponent<UISprite>().spriteName = costumeIcon;
					obj.transform.Find("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(myInfo.ItemGrade);
					obj.GetComponent<MailItemComp>().icon = costumeIcon;
					obj.GetComponent<MailItemComp>().itemname = costumeList[costumeIndex].K_Name;
				}
			}
		}
		
		// Tells the NGUI UIGrid to lay out its children again on its next update.
		grid.GetComponent<UIGrid>().repositionNow = true;
	}
}
