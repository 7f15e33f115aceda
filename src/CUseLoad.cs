/*
 * Loads the supply sheet into UseInfo rows and the bait sheet into BaitInfo rows, each on its own
 * shared list in SharedObject2. Each loader creates its own CSVReader and fills two lookups, both
 * stored as strings. One maps an item ID to its row position, and the other maps a product ID to a
 * separate running count. The counters are local, so supply and bait numbering each start at zero,
 * unlike the combined catalog where bait continues after supplies.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// One supply row as raw strings; ItemValue comes from column 8.
/// </summary>
public class UseInfo
{
	public string Index;
	public string K_Name;
	public string E_Name;
	public string ItemID;
	public string Need_level;
	public string Item_Category;
	public string Shop_Category;
	public string Item_grade;
	public string ItemValue;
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

/// <summary>
/// Bait rows carry only luck and the experience and gold rates as stats.
/// </summary>
public class BaitInfo
{
	public string Index;
	public string K_Name;
	public string E_Name;
	public string ItemID;
	public string Need_level;
	public string Item_Category;
	public string Shop_Category;
	public string Item_grade;
	public string ItemValue;
	public string Item_Icon;
	public string Luk;
	public string Exp_Per;
	public string Gold_Per;
	public string Trade;
	public string MoneyType;
	public string Price;
	public string Desc;
	public string prod_id;
}

// Hash Table
// Key는 ItemID, value는 Array Index
public class CUseLoad : MonoBehaviour {
	private bool oneLimit = false;

	// Use this for initialization
	void Start () {	
		InitFishingLine("Item_supply");
		InitBaitItem("Item_Bait");
	}

	/// <summary>
	/// Parses the sheet named by parseName (Item_supply from Start) into useList.
	/// </summary>
	private void InitFishingLine(string parseName)
	{
		CSVReader item_list_script = new CSVReader();
		
		TextAsset fiahingLineList = GLOBAL.GetBundleDocumentsData(parseName);
		
		item_list_script.parse(fiahingLineList, false);
		
		List<UseInfo> l = SharedObject2.GetInstance().useList;
		
		Hashtable hashUseTable = SharedObject2.GetInstance().HashTableUse;
		Hashtable hashUseIndex = SharedObject2.GetInstance().HashUseShop;
		
		int HashIDCount = 0;
		int HashIndexCount = 0;
		
		for(int j=0; j<item_list_script.row; j++)
		{	
			if(j==0)
				continue;
			
			UseInfo u = new UseInfo();
			
			for(int k=0; k<item_list_script.column; k++)
			{
				// There is no null skip in this loop, so whatever the reader returns for a cell is
				// stored in the field.
				string get_str = item_list_script.get_row_array(j)[k];
							
				
				switch(k) 
				{
				case 0:	
					u.Index= get_str;
					break;
					
				case 1:	
					u.K_Name = get_str;
					break;
					
				case 2:	
					u.E_Name = get_str;
					break;
					
				case 3:	
					// The first data row's ID maps to "0". A repeated ID keeps the later position
					// while HashIDCount still advances.
					hashUseTable[get_str] = HashIDCount.ToString();
					HashIDCount++;
					u.ItemID = get_str; 
					break;
					
				case 4:	
					u.Need_level = get_str;
					break;
					
				case 5:	
					u.Item_Category = get_str;
					break;
					
				case 6:	
					u.Shop_Category = get_str;
					break;
					
				case 7:	
					u.Item_grade = get_str;
					break;

				case 8:	
					u.ItemValue = get_str;
					break;
					
				case 9:	
					u.Item_Icon = get_str;
					break;
					
				case 10:	//Atk
					u.Atk = get_str;
					break;
					
				case 11:	//Skill
					u.Skill = get_str;
					break;
					
				case 12:	//Ctrl
					u.Ctrl = get_str;
					break;
					
				case 13:	//HP
					u.Hp = get_str;
					break;
					
				case 14:	//Luk
					u.Luk = get_str;
					break;
					
				case 15:	//Cri_per
					u.Cri_per = get_str;
					break;
					
				case 16:	//Exp_per
					u.Exp_per = get_str;
					break;
					
				case 17:	//Gold_per
					u.Gold_per = get_str;
					break;
					
				case 18:	//Trade
					u.Trade = get_str;
					break;
					
				case 19:	//Money_type
					u.money_type = get_str;
					break;

				case 20:	//Price
					u.Price = get_str;
					break;
					
				case 21:	//Desc
					u.Desc = get_str;
					break;

				case 22:	
					// HashIndexCount advances once per row that reaches column 22, so it counts
					// rows rather than distinct product IDs.
					hashUseIndex[get_str] = HashIndexCount.ToString();
					HashIndexCount++;
					u.prod_id = get_str;
					break;
					
				}
			}
			
			l.Add(u);
		}
	}

	// Item_Bait을 파싱한다
	private void InitBaitItem(string parseName)
	{
		CSVReader item_list_script = new CSVReader();
		
		TextAsset fiahingLineList = GLOBAL.GetBundleDocumentsData(parseName);
		
		item_list_script.parse(fiahingLineList, false);
		
		List<BaitInfo> l = SharedObject2.GetInstance().baitList;
		
		Hashtable hashBaitTable = SharedObject2.GetInstance().HashTableBait;
		Hashtable hashBaitIndex = SharedObject2.GetInstance().HashBaitShop;
		
		int HashIDCount = 0;
		int HashIndexCount = 0;
		
		// Bait columns are sparse: 0 to 13 are read, then 34, 35, 56 and 57, and the switch passes
		// over every other column.
		for(int j=0; j<item_list_script.row; j++)
		{	
			if(j==0)
				continue;
			
			BaitInfo b = new BaitInfo();
			
			for(int k=0; k<item_list_script.column; k++)
			{
				string get_str = item_list_script.get_row_array(j)[k];
				
				
				switch(k) 
				{
				case 0:	
					b.Index= get_str;
					break;
					
				case 1:	
					b.K_Name = get_str;
					break;
					
				case 2:	
					b.E_Name = get_str;
					break;
					
				case 3:	
					hashBaitTable[get_str] = HashIDCount.ToString();
					HashIDCount++;
					b.ItemID = get_str; 
					break;
					
				case 4:	
					b.Need_level = get_str;
					break;
					
				case 5:	
					b.Item_Category = get_str;
					break;
					
				case 6:	
					b.Shop_Category = get_str;
					break;
					
				case 7:	
					b.Item_grade = get_str;
					break;
					
				case 8:	
					b.ItemValue = get_str;
					break;
					
				case 9:	
					b.Item_Icon = get_str;
					break;
					
				case 10:	//Luk
					b.Luk = get_str;
					break;
					
				case 11:	//Exp_per
					b.Exp_Per = get_str;
					break;
					
				case 12:	//Gold_per
					b.Gold_Per = get_str;
					break;
					
				case 13:	//Trade
					b.Trade = get_str;
					break;
					
				case 34:	//MoneyType
					b.MoneyType = get_str;
					break;
					
				case 35:		//Price
					b.Price = get_str;
					break;

				case 56:	//Desc
					b.Desc = get_str;
					break;

				case 57:	
					// Column 57 holds the bait product ID. Its count runs apart from HashIDCount,
					// and both start at zero on each call.
					hashBaitIndex[get_str] = HashIndexCount.ToString();
					HashIndexCount++;
					b.prod_id = get_str;
					break;
					
				}
			}
			
			l.Add(b);
		}
	}
	
}
