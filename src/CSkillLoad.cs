/*
 * Loads the skill sheet into SkillInfo rows on the shared skillList and records each item ID's row
 * position, as a string, in HashTableSkill. Only columns 0 to 10 are read; anything further right
 * is ignored.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class SkillInfo
{
	public string Index;
	public string K_Name;
	public string E_Name;
	public string ItemID;
	public string NeedLevel;
	public string ItemCategory;
	public string ShopCategory;
	public string ItemIcon;
	public string Atk;
	public string Cri_per;
	public string Exp_per;
	public string Gold_per;
	public string Gesture;
	public string MoneyType;
	public string Price;
	public string Desc;
}

// Hash Table
// Key는 ItemID, value는 Array Index
public class CSkillLoad : MonoBehaviour {
	private CSVReader item_list_script = new CSVReader();
	
	// Use this for initialization
	void Start () {
		
		TextAsset skillList = GLOBAL.GetBundleDocumentsData("Item_skill");
		
		item_list_script.parse(skillList, false);

		List<SkillInfo> l = SharedObject2.GetInstance().skillList;

		Hashtable hashSkillTable = SharedObject2.GetInstance().HashTableSkill;

		int HashIDCount = 0;
	
		for(int j=0; j<item_list_script.row; j++)
		{	
			if(j==0)
				continue;
			
			SkillInfo s = new SkillInfo();
			
			for(int k=0; k<item_list_script.column; k++)
			{
				string get_str = item_list_script.get_row_array(j)[k];
				
				// The skill layout is shorter than the equipment one. After the ID come category,
				// shop category, icon, gesture, money type, price and description.
				switch(k) 
				{
				case 0:	
					s.Index= get_str;
				break;
				
				case 1:	
					s.K_Name = get_str;
				break;
				
				case 2:	
					s.E_Name = get_str;
				break;
				
				case 3:	
					// The counter starts at zero for the first data row. With IDs A then B the
					// table holds A = "0" and B = "1", matching skillList positions when the list
					// began empty.
					hashSkillTable[get_str] = HashIDCount.ToString();
					HashIDCount++;
					s.ItemID = get_str; 
				break;

				case 4:	
					s.ItemCategory = get_str;
				break;
				
				case 5:	
					s.ShopCategory = get_str;
				break;
				
				case 6:	
					s.ItemIcon = get_str;
				break;

				case 7:	
					s.Gesture = get_str;
				break;

				case 8:	
					s.MoneyType = get_str;
				break;

				case 9:	
					s.Price = get_str;
				break;

				case 10:	
					s.Desc = get_str;
				break;
				
				}
			}

			l.Add(s);
		}
	}
}
