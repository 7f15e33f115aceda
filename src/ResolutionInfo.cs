/*
 * Holds one Resolution_Trans row as strings: an index, a source screen size and a destination
 * size.
 */
using UnityEngine;

public class ResolutionInfo
{
    public string idx = null;
    public string s_width = null;
    public string s_height = null;
    public string d_width = null;
    public string d_height = null;
}
