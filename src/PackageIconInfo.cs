/*
 * Maps a package product ID to an icon ID.
 */
using UnityEngine;

public struct PackageIconInfo
{
    public string m_PackageProdID;
    public string m_PackageIconID;
}
