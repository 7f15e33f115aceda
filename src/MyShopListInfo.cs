/*
 * Holds one shop product listing as plain string fields, with no logic.
 */
using UnityEngine;

public class MyShopListInfo  {
	
	public string ProdId;
	public string ProdName;
	public string Currency;
	public string Price;
	public string Desc;
	public string  m_ReqLev;
	public string m_ItemGrade;
	public string m_Parts;
		

	
}
