/*
 * Resource kinds. MAX is 7, the count of members before it.
 */
using UnityEngine;

public enum eABRES
{
    Doc,
	Logo,
    Fish,
    Float,
    Rod,
    Stage,
    Items,
	MAX
}
