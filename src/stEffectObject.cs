using UnityEngine;

/// <summary>
/// Effect slot record: an in-use flag, its eEffectObjectType, a name and the GameObject.
/// </summary>
public struct stEffectObject
{
	public bool m_bUse;

	public eEffectObjectType m_eEffectType;

	public string m_sEffectName;

	public GameObject m_oObject;
}
