/*
 * Setting name and value with loading speed and wait time.
 */
using UnityEngine;

public struct SettingData
{
    public string m_SettingName;
    public string m_SettingValue;
    public string m_LoadingSpeed;
    public string m_SettingWaitTime;
}
