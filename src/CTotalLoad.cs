/*
 * Builds the combined item catalog. Equipment, supplies, bait and costumes are parsed into
 * TotalInfo rows in shared lists, and a product sheet fills LIconCate with icon, category, level
 * and grade. Each parser maps item ID to list position, as a string, in a matching Hashtable in
 * SharedObject2. One CSVReader is reused by all five parsers, each calling parse before its loop.
 * Supplies and bait share supplyListEx, HashSupplyEx and the index2 counter, so bait positions
 * continue after the last supply row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CTotalLoad : MonoBehaviour {
	/// <summary>
	/// Position counter for HashEquipEx, kept on the instance rather than inside EquipParsing.
	/// </summary>
	private int index = 0;
	private int indexProd = 0;
	/// <summary>
	/// Shared by UseParsing and BaitParsing. Example: 40 supply rows take "0" to "39" and the first
	/// bait row gets "40", which is its index in supplyListEx because both parsers append to that
	/// list.
	/// </summary>
	private int index2 = 0;
	private CSVReader item_list_script = new CSVReader();
	
	// Use this for initialization
	void Start () {

		// 전체 아이템
		EquipParsing();
		// UseParsing must run before BaitParsing so supply rows take the low positions and bait
		// rows continue from index2.
		UseParsing();
		BaitParsing();
		CosParsing();


		// Runs last, reusing the same reader after the four item sheets.
		HashProdIDIconParsing();
	}

	/// <summary>
	/// Column 0 of Item_prod is the product ID, mapped to its row position in HashProdIDIcon;
	/// columns 1 to 4 fill the IconAndCate added to LIconCate.
	/// </summary>
	private void HashProdIDIconParsing()
	{
		TextAsset allItems = GLOBAL.GetBundleDocumentsData("Item_prod");

		item_list_script.parse(allItems, false);
		
		List<IconAndCate> l = SharedObject2.GetInstance().LIconCate;

		Hashtable hashProdTable = SharedObject2.GetInstance().HashProdIDIcon;
		
		int HashProdIDCount = 0;

		for(int j=0; j<item_list_script.row; j++)
		{	
			if(j==0)
				continue;
			
			IconAndCate i = new IconAndCate();

			for(int k=0; k<item_list_script.column; k++)	// 컬럼
			{
				string get_str = item_list_script.get_row_array(j)[k];

				if(null == get_str) continue;
				
				switch(k) 
				{
				case 0:	
					// A repeated product ID keeps the later position, but a row is still added to
					// LIconCate for each occurrence.
					hashProdTable[get_str] = HashProdIDCount.ToString();
					HashProdIDCount++;
				break;

				case 1:
					i.IconName = get_str;
				break;

				case 2:
					i.Category = get_str;
				break;

				case 3:
					i.NeedLv = get_str;
				break;

				case 4:
					i.m_ItemGrade = get_str;
				break;
				}
			}

			l.Add(i);
		}

	}

	private void EquipParsing()
	{
		TextAsset equipList = GLOBAL.GetBundleDocumentsData("Item_equip");
		
		item_list_script.parse(equipList, false);
		
		List<TotalInfo> totalEquips = SharedObject2.GetInstance().equipListEx;
		
		Hashtable hashEquipTable = SharedObject2.GetInstance().HashEquipEx;
		
		for(int j=0; j<item_list_script.row; j++)
		{	
			if(j==0)
				continue;
			
			TotalInfo t = new TotalInfo();
			
			for(int k=0; k<item_list_script.column; k++)	// 컬럼
			{
				string get_str = item_list_script.get_row_array(j)[k];
				
				if(null == get_str) continue;
				
				switch(k) 
				{
				case 1:	
					t.KName = get_str;
					break;
					
				case 2:	
					t.EName = get_str;
					break;
					
				case 3:
					hashEquipTable[get_str] = index.ToString();
					index++;
					t.ItemId = get_str;
					break;
					
				case 5:	
					t.ItemCategory = get_str;
					break;

				case 8:	
					t.m3DRandering = get_str;
					break;
					
				case 9:	
					t.ItemIcon = get_str;
					break;
					
				case 10:	
					t.Atk = get_str;
					break;
					
				case 11:	
					t.Skill = get_str;
					break;
					
				case 12:	
					t.Ctrl = get_str;
					break;
					
				case 13:	
					t.Hp = get_str;
					break;
					
				case 14:	
					t.Luk = get_str;
					break;
					
				case 15:	
					t.CriPer = get_str;
					break;
					
				case 16:	
					t.ExpPer = get_str;
					break;
					
				case 17:	
					t.GoldPer = get_str;
					break;
					
				case 22:
					break;
					
				}
			}

			// Set to empty so that Gender is never null on equipment rows.
			t.Gender = string.Empty;

			totalEquips.Add(t);
		}
	}

	/// <summary>
	/// Linear search that returns the model name of the first row whose ItemId equals itemID, or an
	/// empty string if no row matches, including before EquipParsing has run.
	/// </summary>
	public string Get3DEquip(string itemID)
	{
		List<TotalInfo> l = SharedObject2.GetInstance().equipListEx;
		
		foreach(TotalInfo t in l)
		{
			if(t.ItemId == itemID)
			{
				return t.m3DRandering;
			}
		}

		return string.Empty;
	}

	private void UseParsing()
	{
		TextAsset useList = GLOBAL.GetBundleDocumentsData("Item_supply");

		item_list_script.parse(useList, false);
		
		List<TotalInfo> l = SharedObject2.GetInstance().supplyListEx;
		
		Hashtable hashUseTable = SharedObject2.GetInstance().HashSupplyEx;

		for(int j=0; j<item_list_script.row; j++)
		{	
			if(j==0)
				continue;
			
			TotalInfo t = new TotalInfo();
			
			for(int k=0; k<item_list_script.column; k++)
			{
				string get_str = item_list_script.get_row_array(j)[k];
				
				if(null == get_str) continue;
				
				switch(k) 
				{
				case 1:	
					t.KName = get_str;
					break;
					
				case 2:	
					t.EName = get_str;
					break;
					
				case 3:	
					hashUseTable[get_str] = index2.ToString();
					index2++;
					t.ItemId = get_str;
					break;
					
				case 5:	
					t.ItemCategory = get_str;
					break;
					
				case 9:	
					t.ItemIcon = get_str;
					break;

				case 10:	//Atk
					t.Atk = get_str;
					break;
					
				case 11:	//Skill
					t.Skill = get_str;
					break;
					
				case 12:	//Ctrl
					t.Ctrl = get_str;
					break;
					
				case 13:	//HP
					t.Hp = get_str;
					break;

				case 14:	//Luk
					t.Luk = get_str;
					break;
					
				case 15:	//Cri_per
					t.CriPer = get_str;
					break;
					
				case 16:	//Exp_per
					t.ExpPer = get_str;
					break;
					
				case 17:	//Gold_per
					t.GoldPer = get_str;
					break;
					
				case 22:
					break;
					
				}
			}
			// Set to empty so that supply rows never carry null in these two fields.
			t.Gender = string.Empty;
			t.m3DRandering = string.Empty;

			l.Add(t);
		}
	}
	
	private void BaitParsing()
	{
		TextAsset useList = GLOBAL.GetBundleDocumentsData("Item_Bait");
		
		item_list_script.parse(useList, false);
		
		List<TotalInfo> l = SharedObject2.GetInstance().supplyListEx;
		
		Hashtable hashUseTable = SharedObject2.GetInstance().HashSupplyEx;
		
		for(int j=0; j<item_list_script.row; j++)
		{	
			if(j==0)
				continue;
			
			TotalInfo t = new TotalInfo();
			
			for(int k=0; k<item_list_script.column; k++)
			{
				string get_str = item_list_script.get_row_array(j)[k];
				
				if(null == get_str) continue;
				
				switch(k) 
				{
				case 1:	
					t.KName = get_str;
					break;
					
				case 2:	
					t.EName = get_str;
					break;
					
				case 3:	
					hashUseTable[get_str] = index2.ToString();
					index2++;
					t.ItemId = get_str;
					break;
					
				case 5:	
					t.ItemCategory = get_str;
					break;
					
				case 9:	
					t.ItemIcon = get_str;
					break;
					
				// The bait sheet puts Luk, Exp_per and Gold_per right after the icon, so these
				// column numbers differ from the supply sheet.
				case 10:	//Luk
					t.Luk = get_str;
					break;
					
				case 11:	//Exp_per
					t.ExpPer = get_str;
					break;
					
				case 12:	//Gold_per
					t.GoldPer = get_str;
					break;
					
				case 57:
					break;
					
				}
			}
			// Stats the bait sheet does not supply are filled with "0", so every row in
			// supplyListEx has a value in each stat field.
			t.Atk = "0";
			t.Skill = "0";
			t.Ctrl = "0";
			t.Hp = "0";
			t.CriPer = "0";
			t.Gender = string.Empty;
			t.m3DRandering = string.Empty;		

			l.Add(t);
		}
	}

	private void CosParsing()
	{
		
		// Unlike index and index2, this counter is local, so each call starts HashCostumeEx
		// positions again at zero.
		int HashCostumeIDCount = 0;
		TextAsset CostumeList = GLOBAL.GetBundleDocumentsData("Item_costume");
		
		item_list_script.parse(CostumeList , false);
		
		List<TotalInfo> totalCoss = SharedObject2.GetInstance().costumeListEx;
		
		Hashtable hashCostumeTable = SharedObject2.GetInstance().HashCostumeEx;
		
		for(int j=0; j<item_list_script.row; j++)
		{	
			if(j==0)
				continue;
			
			TotalInfo t = new TotalInfo();
			
			for(int k=0; k<item_list_script.column; k++)
			{
				string get_str = item_list_script.get_row_array(j)[k];
				
				if(null == get_str) continue;
				
				switch(k) 
				{
				case 1:	//K_name
					t.KName = get_str;
					break;
					
				case 2:		//itemId
					hashCostumeTable[get_str] = HashCostumeIDCount.ToString();
					HashCostumeIDCount++;
					t.ItemId = get_str;
					break;
					
				case 3:	//E_name
					t.EName = get_str;
					break;
					
				case 5:	
					t.ItemCategory = get_str;
					break;
					
				case 8:	//Gender
					t.Gender = get_str;
					break;
					
				case 9:	//3DRandering
					t.m3DRandering = get_str;
					break;
					
				case 10:		//ItemIcon
					t.ItemIcon = get_str;
					break;
					
				case 11:	//Atk
					t.Atk = get_str;
					break;
					
				case 12:	//skill
					t.Skill = get_str;
					break;
					
				case 13:	//Ctrl
					t.Ctrl = get_str;
					break;
					
				case 14:	//Hp
					t.Hp = get_str;
					break;
					
				case 15:	//Luk
					t.Luk = get_str;
					break;
					
				case 16:	//Cri_per
					t.CriPer = get_str;
					break;
					
				case 17:	//Exp_per
					t.ExpPer = get_str;
					break;
					
				case 18:	//Gold_per
					t.GoldPer = get_str;
					break;

				case 23:
					break;
					
				}
			}
			
			totalCoss.Add(t);
		}
	}


	/// <summary>
	/// Same first-match search over costumeListEx; it returns an empty string when no ItemId
	/// matches.
	/// </summary>
	public string Get3DCostume(string itemID)
	{
		List<TotalInfo> l = SharedObject2.GetInstance().costumeListEx;
		
		foreach(TotalInfo t in l)
		{
			if(t.ItemId == itemID)
			{
				return t.m3DRandering;
			}
		}
		
		return string.Empty;
	}
}
