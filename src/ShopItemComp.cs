using UnityEngine;

/// <summary>
/// Product data attached to a shop row and read by ShopItemBuyPopup.
/// </summary>
public class ShopItemComp : MonoBehaviour {

	/*!\brief 상품ID

	 */
	public string ProdId = string.Empty;
	

	// 구매후 보상받는 아이템 ID
	public string m_SupplyItemID = string.Empty;
	public string m_ItemID = string.Empty;
	
}
