/*
 * Holds static lists of fish entries read from two sheets, one for the M list and one for the W
 * list. Each row gives an index, scale, x and y plus item strings from columns 4 to 10. The two
 * static loaders share one static CSVReader, each parsing its own sheet before reading rows, and
 * each call appends to its list without clearing it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// All values stay strings; scale, x and y are not converted here.
/// </summary>
public class LoadingFish
{
	public string idx;
	public string scale;
	public string x;
	public string y;
	/// <summary>
	/// Filled in column order, so entry 0 comes from column 4.
	/// </summary>
	public List<string> m_ItemList = new List<string>();
}

public class LoadingFishInfo : MonoBehaviour {

	public GameObject rarity;
	public GameObject place;
	public GameObject bait;
	public GameObject desc;

	static private CSVReader loadingfish_script = new CSVReader();
	static public List<LoadingFish> m_LoadingFishListM = new List<LoadingFish>();
	static public List<LoadingFish> m_LoadingFishListF = new List<LoadingFish>();

	static public void LoadingFishInfoFileM()
	{
		TextAsset loadingFishList = GLOBAL.GetBundleDocumentsData("Loading_FishList_M");
		
		loadingfish_script.parse(loadingFishList, false);

		// Starting at 1 skips the header row.
		for(int j=1; j<loadingfish_script.row; j++)
		{	
			LoadingFish tmp = new LoadingFish();
			if(j == 0) continue;
			for(int k=0; k<loadingfish_script.column; k++)
			{
				string get_str = loadingfish_script.get_row_array(j)[k];
				switch(k) 
				{		
				case 0:
					tmp.idx = get_str;
					break;
		
				case 1:
					tmp.scale = get_str;
					break;
			
				case 2:
					tmp.x = get_str;
					break;
			
				case 3:
					tmp.y = get_str;
					break;
			
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
					// No null check here. With 11 or more columns each row gets exactly seven
					// entries, null ones included.
					tmp.m_ItemList.Add(get_str);
					break;		
				}
			}//컬럼 for
			// Calling the loader twice adds the sheet's rows a second time.
			m_LoadingFishListM.Add(tmp);
		}//Row for
	}
	
	/// <summary>
	/// Same layout as the M loader, but reads Loading_FishList_W into m_LoadingFishListF.
	/// </summary>
	static public void LoadingFishInfoFileF()
	{
		TextAsset loadingFishList = GLOBAL.GetBundleDocumentsData("Loading_FishList_W");
		
		loadingfish_script.parse(loadingFishList, false);
		for(int j=1; j<loadingfish_script.row; j++)
		{	
			LoadingFish tmp = new LoadingFish();
			if(j == 0) continue;
			for(int k=0; k<loadingfish_script.column; k++)
			{
				string get_str = loadingfish_script.get_row_array(j)[k];
				switch(k) 
				{
			case 0:
					tmp.idx = get_str;
					break;
					
				case 1:
					tmp.scale = get_str;
					break;
					
				case 2:
					tmp.x = get_str;
					break;
					
				case 3:
					tmp.y = get_str;
					break;
					
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
					tmp.m_ItemList.Add(get_str);
					break;
				}//컬럼 switch
			}//컬럼 for
			m_LoadingFishListF.Add(tmp);
		}//Row for
	}
}
