/*
 * Loading tip index and text, both strings.
 */
using UnityEngine;

public struct LoadingTipData
{
    public string m_TipIndex;
    public string m_TipText;
}
