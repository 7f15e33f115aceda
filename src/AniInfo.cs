/*
 * Plain holder for one animation's file name, with an empty constructor.
 */
using UnityEngine;
public class AniInfo
{
	public string filename;
    public AniInfo()
	{}
}
