/// <summary>
/// Next slot upgrade: category, level, capacity, currency, price, description.
/// </summary>
public struct NextSlotData
{ 
	public string m_Ctg ;
	public string m_SlotLev ;
	public string m_Capacity ;
	public string m_Currency ;
	public string m_Price;
	public string m_Desc ;


}
