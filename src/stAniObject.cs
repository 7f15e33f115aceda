/*
 * Plain pair linking an integer index to an AnimationClip.
 */
using UnityEngine;

public struct stAniObject
{
	public int m_iIndex;

	public AnimationClip m_AniClip;
}
