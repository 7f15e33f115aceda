/*
 * When asset bundles are enabled, stores this object's stage name as the shared stage ground and
 * passes it to AssetBundleLoad under the "Stageground" tag.
 */
using UnityEngine;

public class LoadMainStageGround : MonoBehaviour {
	/// <summary>
	/// stage string data
	/// </summary>
	public string stagename = string.Empty;
	
	void Start()
	{
		if(SharedObject2.GetInstance().m_IsAssetBundle)
		{
			SharedObject2.GetInstance().stageground = stagename;
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Stageground", stagename, -1, 0);
		}
	}
}
