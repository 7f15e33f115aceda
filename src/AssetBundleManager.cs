using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Downloads asset bundles and keeps them by url and version for the whole run: the cache is static,
/// so a bundle loaded before a scene change is still there after it.
/// </summary>
public class AssetBundleManager
{
	static Dictionary<string, AssetBundle> dictAssetBundleRefs = new Dictionary<string, AssetBundle>();

	static string keyName(string url, int version)
	{
		return url + "#" + version;
	}

	/// <summary>
	/// The bundle downloaded earlier for this url and version, or null.
	/// </summary>
	public static AssetBundle getAssetBundle(string url, int version)
	{
		AssetBundle bundle;
		dictAssetBundleRefs.TryGetValue(keyName(url, version), out bundle);
		return bundle;
	}

	/// <summary>
	/// Coroutine: loads the bundle from the cache or the server, showing the progress on slider
	/// when it is done (slider may be null). Errors are logged and leave no bundle.
	/// </summary>
	public static IEnumerator downloadAssetBundle(string url, int version, UISlider slider)
	{
		string key = keyName(url, version);
		if (dictAssetBundleRefs.ContainsKey(key))
			yield break;

		WWW www = WWW.LoadFromCacheOrDownload(url, version);
		yield return www;

		if (www.error != null)
		{
			Debug.LogError("AssetBundle download failed : " + url + " : " + www.error);
			yield break;
		}

		if (slider != null)
			slider.sliderValue = www.progress;
		dictAssetBundleRefs[key] = www.assetBundle;
	}
}
