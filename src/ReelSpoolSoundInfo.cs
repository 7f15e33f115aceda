/*
 * Holds one reel-spool sound entry: a sound index plus a minimum and maximum distance, all kept as
 * strings.
 */
using UnityEngine;

public class ReelSpoolSoundInfo
{
    public string soundidx;
    public string min_dis;
    public string max_dis;
}
