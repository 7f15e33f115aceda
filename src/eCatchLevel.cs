/// <summary>
/// Five catch levels, numbered 0 to 4 despite names ending 1–5.
/// </summary>
public enum eCatchLevel
{
    eCatchLevel_1 ,
    eCatchLevel_2 ,
    eCatchLevel_3 ,
    eCatchLevel_4 , 
    eCatchLevel_5 , 
}
