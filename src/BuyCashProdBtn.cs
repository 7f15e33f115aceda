/*
 * Starts an in-app purchase when clicked. It reads the Store_Mapping table, finds the row whose
 * first column equals this GameObject's name, takes the product key from the column for the
 * current market type and hands it to User.m_Instance.call_IapCharge.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
						
					
					

public class BuyCashProdBtn : MonoBehaviour
{	
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger;

	//=========================================
	static Dictionary<string, int> tmp_ProdList;
	//=========================================

	void OnClick ()
	{
		//==============================================
		//터치 중복 방지
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			// The touch guard is only checked on iPhone; other platforms still set the flag below.
			if(SharedObject2.GetInstance().IsOneTouch)
				return;
		}
		SharedObject2.GetInstance().IsOneTouch = true;
		//==============================================
		int GooStore;
		switch (GLOBAL.strMarketType)
		{
		case "G": GooStore = 1; break;	//Google Store
		case "A": GooStore = 2; break;	//AppleStore
		// Unknown market types log an error and read column 0.
		default : GooStore = 0;
			Debug.LogError("Store ERROR");
			break;
		}
		CSVReader	tStoreList	= new CSVReader();
		TextAsset	flTxtAsset	= GLOBAL.GetBundleDocumentsData("Store_Mapping");
		
		tStoreList.parse(flTxtAsset,false);
		
		string	strProdKey=null;
		// Row 0 is skipped, and the first row whose first column matches name wins; with no match
		// strProdKey stays null and is passed on as null.
		for(int i=1; i<tStoreList.row; i++)
		{
			if(name.Equals(tStoreList.get_row_array(i)[0]))
			{
				strProdKey = tStoreList.get_row_array(i)[GooStore];
			}
			if(strProdKey != null)
			{
				break;
			}
		}	
		//==============================================
		
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Platforms other than iPhone and Android make no purchase call.
			User.m_Instance.call_IapCharge(strProdKey);
		}
		
		else if (Application.platform == RuntimePlatform.Android)
		{
			User.m_Instance.call_IapCharge(strProdKey);
			return;
		}
		
	}
}
