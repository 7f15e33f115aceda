/// <summary>
/// Fish categories numbered explicitly from 1 to 17 with no zero member, so an unset default value
/// of 0 matches no named category.
/// </summary>
public enum eFishCategory
{
	eFishCategory_Boss = 1,
	eFishCategory_Ancient = 2,
	eFishCategory_Dragon = 3,
	eFishCategory_Whale = 4,
	eFishCategory_Shark = 5,
	eFishCategory_Marlin = 6,
	eFishCategory_Tunny = 7,
	eFishCategory_Domefish = 8,
	eFishCategory_Tarpon = 9,
	eFishCategory_Codfish = 10,
	eFishCategory_Flounder = 11,
	eFishCategory_Eel = 12,
	eFishCategory_Herring = 13,
	eFishCategory_Garfish = 14,
	eFishCategory_Etc = 15,
	eFishCategory_Scraps = 16,
	eFishCategory_Bag = 17,

}
