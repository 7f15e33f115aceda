/*
 * Plain record linking an integer index, a clip name and an AudioClip.
 */
using UnityEngine;

public struct stAudioClip
{
	public int m_iIndex;

	public string m_sAudioClipName;

	public AudioClip m_AudioClip;
}
