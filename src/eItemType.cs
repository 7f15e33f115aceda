/// <summary>
/// Kind of the selected owned item (SharedObject2.m_SelectMyItemType): equipment 1, consumable 2.
/// </summary>
public enum eItemType
{
	eIT_Equip = 1,
	eIT_Supply = 2,
}
