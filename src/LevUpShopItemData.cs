/// <summary>
/// One level-up shop product as strings, keeping price beside sale price and sale per value.
/// </summary>
public struct LevUpShopItemData
{
	public string m_ProdID;
	public string m_ProdName;
	public string m_Currency;
	public string m_Price;
	public string m_ReqLev;
    public string m_ItemGrade;
    public string m_Desc;
    public string m_SalePrice;
    public string m_SalePer;
}
