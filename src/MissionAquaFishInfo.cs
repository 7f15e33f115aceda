/*
 * When a mission fish is clicked, opens the mission fish info panel, marks the fish as selected,
 * and asks AssetBundleLoad to load its model. It also includes a helper that adds legacy Animation
 * clips from the XML animation list.
 */
using UnityEngine;

public class MissionAquaFishInfo : MonoBehaviour
{
	
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;
	
	/// <summary>
	/// Each clip is added under the key fishName_animName, using only the first name in each entry.
	/// Missing prefabs are logged and skipped. Looping entries repeat, and the others hold their
	/// last frame.
	/// </summary>
	void LoadAniMationInXML(string fishName, GameObject fish)
	{
		int iAniInfoCount = XmlDatabase.GetInstance().GetFishAnimationInfoCount();
		for(int i=0; i<iAniInfoCount; i++)
		{
			stAnimation cAniInfo = XmlDatabase.GetInstance().GetFishAnimationInfo(i);
			GameObject clipPrefab = GLOBAL.GetFishAniPrefabData("" + fishName + "_" + cAniInfo.m_sAnimationName[0]);
			if(clipPrefab == null)
			{
				Debug.Log("Animation File not Found =====>   " + "3D/Animation/Fish/" + fishName + "/" + fishName + "_" + cAniInfo.m_sAnimationName[0]);
				continue;
			}
			bool bLoop = cAniInfo.m_bLoop;
			fish.animation.AddClip(clipPrefab.animation.clip, fishName + "_" + cAniInfo.m_sAnimationName[0]);

			if(bLoop)
				fish.animation[fishName + "_" + cAniInfo.m_sAnimationName[0]].wrapMode = WrapMode.Loop;
			else
				fish.animation[fishName + "_" + cAniInfo.m_sAnimationName[0]].wrapMode = WrapMode.ClampForever;
		}
	}	
	
	
	
	void OnClick ()
	{	
		GameObject.Find ("Fish_info").GetComponent <Fish_info> ().Missionfishinfo.SetActive(true);	
		// Needs an aquafishcom on the same object. Its ID picks the XML fish entry, and its seq is
		// stored as a string.
		cFishInfo info = XmlDatabase.GetInstance().GetFishInfo(GetComponent <aquafishcom> ().ID);
		SharedObject2.GetInstance().m_CurClickFishID = System.Convert.ToString(GetComponent <aquafishcom> ().seq);
		SharedObject2.GetInstance().MissionAquaFishSelect = true;
		
		GameObject.Find ("SceneManager").GetComponent <AssetBundleLoad> ().SetCoroutineFuntion ("fish",info.m_sFileName, -1, 0);
	}
}
