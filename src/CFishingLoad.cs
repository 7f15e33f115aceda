/*
 * Parses the equipment sheet into EquipInfo rows appended to the shared equipList. Along the way
 * it fills HashTableEquip, which maps an item ID to its row position, and HashEquipShop, which
 * maps a product ID to a separate running count. It has no one-time guard, so every Start appends
 * the whole sheet again to the same shared list.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// One equipment row as raw strings; unlike costumes, E_Name sits in column 2 and ItemId in column
/// 3.
/// </summary>
public class EquipInfo
{
	public string Index;
	public string K_Name;
	public string E_Name;
	public string ItemId;
	public string Need_level;
	public string Item_Category;
	public string Shop_Category;
	public string Item_grade;
	public string _3D_Randering;
	public string Item_Icon;
	public string Atk;
	public string Skill;
	public string Ctrl;
	public string Hp;
	public string Luk;
	public string Cri_per;
	public string Exp_per;
	public string Gold_per;
	public string Trade;
	public string money_type;
	public string Price;
	public string Desc;
	public string prod_id;
}

public class CFishingLoad : MonoBehaviour {
	private bool oneLimit = false;
	private CSVReader item_list_script = new CSVReader();

	// Use this for initialization
	void Start () {
		TextAsset equipList = GLOBAL.GetBundleDocumentsData("Item_equip");

		item_list_script.parse(equipList, false);

		List<EquipInfo> l = SharedObject2.GetInstance().equipList;

		Hashtable hashEquipTable = SharedObject2.GetInstance().HashTableEquip;
		Hashtable hashEquipIndex = SharedObject2.GetInstance().HashEquipShop;

		int HashIDCount = 0;
		int HashIndexCount = 0;

		for(int j=0; j<item_list_script.row; j++)
		{	
			// Skipping row 0 drops the header, so hash value "0" belongs to the first data row.
			if(j==0)
				continue;
			
			EquipInfo e = new EquipInfo();
			
			for(int k=0; k<item_list_script.column; k++)
			{
				string get_str = item_list_script.get_row_array(j)[k];

				// Empty cells leave the field null and do not advance either counter.
				if(null == get_str) continue;
				
				switch(k) 
				{
				case 0:	
					e.Index= get_str;
				break;

				case 1:	
					e.K_Name = get_str;
				break;

				case 2:	
					e.E_Name = get_str;
				break;

				case 3:
					// A repeated item ID is overwritten with the later position. Example: IDs A,
					// B, A give A = "2" and B = "1".
					hashEquipTable[get_str] = HashIDCount.ToString();
					HashIDCount++;
					e.ItemId = get_str;
				break;

				case 4:	
					e.Need_level = get_str;
				break;

				case 5:	
					e.Item_Category = get_str;
				break;

				case 6:	
					e.Shop_Category = get_str;
				break;

				case 7:	
					e.Item_grade = get_str;
				break;

				case 8:	
					e._3D_Randering = get_str;
				break;

				case 9:	
					e.Item_Icon = get_str;
				break;

				case 10:	
					e.Atk = get_str;
				break;

				case 11:	
					e.Skill = get_str;
				break;

				case 12:	
					e.Ctrl = get_str;
				break;

				case 13:	
					e.Hp = get_str;
				break;

				case 14:	
					e.Luk = get_str;
				break;

				case 15:	
					e.Cri_per = get_str;
				break;

				case 16:	
					e.Exp_per = get_str;
				break;

				case 17:	
					e.Gold_per = get_str;
				break;

				case 18:	
					e.Trade = get_str;
				break;

				case 19:	
					e.money_type = get_str;
				break;

				case 20:	
					e.Price = get_str;
				break;

				case 21:	
					e.Desc = get_str;
				break;

				case 22:	
					hashEquipIndex[get_str] = HashIndexCount.ToString();
					HashIndexCount++;
					e.prod_id = get_str;
				break;

				}
			}

			l.Add(e);
		}
	}
}
