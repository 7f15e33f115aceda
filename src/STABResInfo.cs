/*
 * Resource entry: URL and name strings with an int version.
 */
using UnityEngine;

public struct STABResInfo
{
    public string url;
    public string name;
    public int ver;
}
