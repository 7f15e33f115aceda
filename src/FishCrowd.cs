/*
 * Each time this object becomes active, it plays the queued fish animations from AssetBundleLoad's
 * list by their stored clip names, then clears the list so an entry is played only once.
 */
using UnityEngine;

public class FishCrowd : MonoBehaviour {
	
	void OnEnable() {

		AssetBundleLoad platformManage = GameObject.Find ("SceneManager").GetComponent<AssetBundleLoad> ();
		int count = platformManage.m_AquaFishObjList.Count;
		
		for (int i = 0; i < count; i++) {
			
			platformManage.m_AquaFishObjList[i].m_AquaFishObj.GetComponent<Animation>().Play(platformManage.m_AquaFishObjList[i].m_AquaFishAniName);
		}
		platformManage.m_AquaFishObjList.Clear();
	}

}
