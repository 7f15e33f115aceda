/*
 * Creates a 128×128 RGB565 render texture with a 24-bit depth buffer on start.
 */
using UnityEngine;

public class CastingCamera : MonoBehaviour
{
	private RenderTexture renderTexture;

	private void Start()
	{
		this.renderTexture = new RenderTexture(128, 128, 24, RenderTextureFormat.RGB565);
	}
}
