/*
 * Rage row: value type, fish meter, value and plus-minus sign string.
 */
using UnityEngine;

public struct RageValueTableData 
{
    public string m_RageValueType;
    public string m_FishMeter;
    public string m_RageValue;
    public string m_PlusMinus;
    
}
