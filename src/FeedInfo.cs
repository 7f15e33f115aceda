/*
 * Feed entry: date, type and two condition strings.
 */
using UnityEngine;

public struct FeedInfo
{
    public string m_FeedDate;
    public string m_FeedType;
    public string m_Cond1;
    public string m_Cond2;
}
