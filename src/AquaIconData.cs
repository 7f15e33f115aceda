/*
 * Maps an aquarium ID string to an icon name string.
 */
using UnityEngine;

public struct AquaIconData
{
    public string m_AquaID;
    public string m_AquaIcon;
}
