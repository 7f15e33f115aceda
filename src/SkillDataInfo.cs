/*
 * Static fields, so one shared copy of three skill levels exists.
 */
using UnityEngine;

public static class SkillDataInfo
{
    public static string m_UpSkillLev ;
    public static string m_DownSkillLev ;
    public static string m_LarSkillLev ;
}
