/// <summary>
/// Character types, with Male 0 as the default and Female 1.
/// </summary>
public enum eCharType
{
	eCharType_Male ,
	eCharType_Female
}
