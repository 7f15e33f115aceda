/*
 * Holds a compare value and a grow value, both strings.
 */
using UnityEngine;

public struct AddMoveMentTableInfo
{
    public string m_CompareValue;
    public string m_GrowValue;
}
