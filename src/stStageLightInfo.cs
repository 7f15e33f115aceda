/*
 * Stage light settings: light color, integer range, float intensity and a camera color.
 */
using UnityEngine;

public struct stStageLightInfo
{
	public Color m_LightColor;

	public int m_iRange;

	public float m_iIntensity;

	public Color CameraColor;
}
