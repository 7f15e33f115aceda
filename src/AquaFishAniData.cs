/*
 * Pairs a fish GameObject with the animation name string used for it.
 */
using UnityEngine;

public struct AquaFishAniData
{
    public GameObject m_AquaFishObj;
    public string m_AquaFishAniName;

}
