/*
 * Loads the Item_prod table into a static list of product rows and looks rows up by product id.
 * Start clears the list, parses the text, skips the header row and copies columns 0 to 7 into id,
 * icon, category, needed level, grade, before-cost, sale value and sale icon.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadProdItemData : MonoBehaviour {

	public static List<ProdItemData> m_ProdItemList = new List<ProdItemData>();
	CSVReader m_ProdItemData = new CSVReader();
	void Start() 
	{		
		m_ProdItemList.Clear();
		
		// TextAssetを取得
		TextAsset t = GLOBAL.GetBundleDocumentsData("Item_prod");
		// 自前で作成したCSVReaderで読み込み
		m_ProdItemData.parse(t, false);
		
		for(int row = 0; row < m_ProdItemData.row; row++)
		{
			if(row == 0)
				continue;		
			
			// 格納
			ProdItemData tSaveData;
			tSaveData = new ProdItemData();
			
			for(int column = 0; column < m_ProdItemData.column; column++)
			{
				string GetData = m_ProdItemData.get_row_array(row)[ column ];				
				switch(column)
				{
				case 0:
					tSaveData.m_ProdID = GetData;
					break;
				case 1:
					tSaveData.m_ItemIcon = GetData;
					break;
				case 2:
					tSaveData.m_ItemCtg = GetData;
					break;
				case 3:
					tSaveData.m_PackageNeedLev = GetData;
					break;
				case 4:
					tSaveData.m_ItemGrade = GetData;
					break;
				case 5:
					tSaveData.m_ItemBeforeCost = GetData;
					break;
				case 6:
					tSaveData.m_ItemSaleValue = GetData;
					break;
				case 7:
					tSaveData.m_IconSale = GetData;
					break;
				default:
					break;
				}
			}	
			
			m_ProdItemList.Add(tSaveData);
		}
	}
	
	/// <summary>
	/// ProdItemData is filled field by field without new, which C# allows only for a struct, and a
	/// struct local must have every field assigned before it can be returned; hence all eight
	/// fields are set to empty first.
	/// </summary>
	public ProdItemData GetProdItemDataByProdID( string prodID )
	{
		ProdItemData tSaveData;
		
		tSaveData.m_ItemBeforeCost = string.Empty;
		tSaveData.m_ItemCtg = string.Empty;
		tSaveData.m_ItemGrade = string.Empty;
		tSaveData.m_ItemIcon = string.Empty;
		tSaveData.m_ItemSaleValue = string.Empty;
		tSaveData.m_PackageNeedLev = string.Empty;
		tSaveData.m_ProdID = string.Empty;
		tSaveData.m_IconSale = string.Empty;

		// The first row with a matching id wins. With no match the caller gets the all-empty
		// struct rather than null, so a miss shows up as an empty m_ProdID.
		foreach( ProdItemData tProdItemData in m_ProdItemList )
		{
			if( tProdItemData.m_ProdID == prodID )
			{
				return tProdItemData;
			}
		}
		
		return tSaveData;
	}
}
