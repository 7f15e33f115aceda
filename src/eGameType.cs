/// <summary>
/// Build type, with Debug 0 as the default and Real 1.
/// </summary>
public enum eGameType
{
    eGameType_Debug, 
    eGameType_Real 
}
