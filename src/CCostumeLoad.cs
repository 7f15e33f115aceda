/*
 * Reads the costume sheet once per app run and turns each data row into a CostumeInfo appended to
 * the shared costumeList in SharedObject2. While filling the rows it also builds two lookups in
 * the same shared object. HashTableCos maps an item ID to that row's position, and HashCosShop
 * maps a product ID to its own running count. Both values are stored as strings, so readers must
 * convert them before indexing the list.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// One costume row with every cell kept as raw text; nothing is parsed to numbers here, so Atk,
/// Price and the rest stay strings.
/// </summary>
public class CostumeInfo
{
	public string Index;
	public string K_Name;
	public string ItemId;
	public string E_Name;
	public string NeedLevel;
	public string ItemCategory;
	public string ShopCategory;
	public string ItemGrade;
	public string Gender;
	public string _3D_Rendering;
	public string ItemIcon;
	public string Atk;
	public string Skill;
	public string Ctrl;
	public string Hp;
	public string Luk;
	public string Cri_per;
	public string Exp_per;
	public string Gold_per;
	public string Trade;
	public string MoneyType;
	public string Price;
	public string Desc;
	public string prod_id;
}

public class CCostumeLoad : MonoBehaviour {
	/// <summary>
	/// Static, so the guard covers every instance and every scene load: only the first Start in the
	/// process parses, and later copies of the component leave the shared lists untouched.
	/// </summary>
	private static bool oneLimit = false;
	private CSVReader item_list_script = new CSVReader();

	// Use this for initialization
	void Start () {
		if(oneLimit) return;
		oneLimit = true;
		
		TextAsset CostumeList = GLOBAL.GetBundleDocumentsData("Item_costume");
		
		item_list_script.parse(CostumeList , false);

		List<CostumeInfo> l = SharedObject2.GetInstance().costumeList;
		
		Hashtable hashCostumeTable = SharedObject2.GetInstance().HashTableCos;
		Hashtable hashCostumeIndex = SharedObject2.GetInstance().HashCosShop;

		// Counters advance only when their column is non-null, so a stored position matches the
		// list index only while every row has an ID and costumeList started empty. Example: the
		// third data row with ID X gives HashTableCos[X] = "2" and costumeList[2].
		int HashIDCount = 0;
		int HashIndexCount = 0;
		
		for(int j=0; j<item_list_script.row; j++)
		{	
			// Row 0 is the header line and never becomes a CostumeInfo.
			if(j==0)
				continue;
			
			CostumeInfo c = new CostumeInfo();
			
			for(int k=0; k<item_list_script.column; k++)
			{
				string get_str = item_list_script.get_row_array(j)[k];
				
				// A missing cell leaves the field null and skips any hash update for that column.
				if(null == get_str) continue;
				
				switch(k) 
				{
				case 0:	
					c.Index= get_str;
				break;
				
				case 1:	
					c.K_Name = get_str;
				break;
				
				case 2:
					// Indexer assignment overwrites, so a repeated ID keeps the later row's
					// position while the counter still advances.
					hashCostumeTable[get_str] = HashIDCount.ToString();
					HashIDCount++;
					c.ItemId = get_str;
				break;
				
				case 3:	
					c.E_Name = get_str;
				break;
				
				case 4:	
					c.NeedLevel = get_str;
				break;

				case 5:	
					c.ItemCategory = get_str;
				break;

				case 6:	
					c.ShopCategory = get_str;
				break;

				case 7:	
					c.ItemGrade = get_str;
				break;

				case 8:	
					c.Gender = get_str;
				break;

				case 9:	
					c._3D_Rendering = get_str;
				break;

				case 10:	
					c.ItemIcon = get_str;
				break;

				case 11:	
					c.Atk = get_str;
				break;

				case 12:	
					c.Skill = get_str;
				break;

				case 13:	
					c.Ctrl = get_str;
				break;

				case 14:	
					c.Hp = get_str;
				break;

				case 15:	
					c.Luk = get_str;
				break;

				case 16:	
					c.Cri_per = get_str;
				break;

				case 17:	
					c.Exp_per = get_str;
				break;

				case 18:	
					c.Gold_per = get_str;
				break;

				case 19:	
					c.Trade = get_str;
				break;

				case 20:	
					c.MoneyType = get_str;
				break;

				case 21:	
					c.Price = get_str;
				break;

				case 22:	
					c.Desc = get_str;
				break;
					
				case 23:	
					hashCostumeIndex[get_str] = HashIndexCount.ToString();
					HashIndexCount++;
					c.prod_id = get_str;
				break;
				
				}
			}

			l.Add(c);
		}
	}
}
