/// <summary>
/// One package product as strings, with price alongside sale price and sale per.
/// </summary>
public struct PackageItemListInfo
{
	public string m_ProdID ;
	public string m_ProdName ;
	public string m_Currency ;
	public string m_Price;
    public string m_SalePrice;
    public string m_SalePer;
	public string m_ReqLev ;
	public string m_ItemGrade ;
}
