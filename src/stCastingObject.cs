/*
 * Groups three GameObjects for casting: the target, the float render target and the ring.
 */
using UnityEngine;

public struct stCastingObject
{
	public GameObject m_CastingTarget;

	public GameObject m_FloatRenderTarget;

	public GameObject m_CastingRing;
}
