/*
 * Tutorial step index and its text, both strings.
 */
using UnityEngine;

public struct TutorialData
{
    public string m_Index;
    public string m_Text;
}
