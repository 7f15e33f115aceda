/*
 * Starts asset-bundle loads that put a character's rod, hair, pants and top parts onto a given
 * actor, taking the part names from the static m_PartsData. For each part with a non-empty name,
 * and only when SharedObject2 reports asset-bundle mode, it asks CTotalLoad on the "SceneManager"
 * object for a bundle file name. It then records the body part and actor on the shared
 * SharedObject2 instance and hands the file to AssetBundleLoad.SetCoroutineFuntion. m_PartsData
 * must be set before Create3DCharParts is called, and nothing is loaded while asset-bundle mode is
 * off.
 */
using UnityEngine;

public static class Set3DCharParts
{
	/// <summary>
	/// Parts to load; Create3DCharParts reads it, so assign it before each call.
	/// </summary>
	public static PartsData m_PartsData;

	public static void Create3DCharParts(GameObject actor)
	{
		// A null actor stops all loading, and only a log line is written.
		if (actor == null) {
			Debug.Log ("acotr null");
			return;
		}
		
		// The rod is the only part resolved through Get3DEquip and the only one with no check on
		// m_Sex.
		if( m_PartsData.m_Rod != string.Empty)
		{
			if( SharedObject2.GetInstance().m_IsAssetBundle )
			{
				CTotalLoad ctotalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
				string bundleFilename = ctotalLoad.Get3DEquip(m_PartsData.m_Rod);
				
				// selectBodyPart and ins_actor are written to the shared instance just before each
				// load starts, so each later part overwrites the values set for the earlier one.
				// Requests go out in the order rod, hair, pants, top.
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Rod;
				SharedObject2.GetInstance().ins_actor = actor;
				GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", bundleFilename, -1, 0);
			}
		}
		
		if( m_PartsData.m_Hair != string.Empty)
		{
			// Both the "M" branch and the other one resolve the hair through Get3DCostume and
			// request it the same way.
			if( m_PartsData.m_Sex == "M" )
			{
				if( SharedObject2.GetInstance().m_IsAssetBundle )
				{
					CTotalLoad ctotalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
					string bundleFilename = ctotalLoad.Get3DCostume(m_PartsData.m_Hair);
				
					SharedObject2.GetInstance().selectBodyPart = BodyPart.Hair;
					SharedObject2.GetInstance().ins_actor = actor;
					GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", bundleFilename, -1, 0);					
				}
			}
			else
			{
				if( SharedObject2.GetInstance().m_IsAssetBundle )
				{
					CTotalLoad ctotalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
					string bundleFilename = ctotalLoad.Get3DCostume(m_PartsData.m_Hair);
				
					SharedObject2.GetInstance().selectBodyPart = BodyPart.Hair;
					SharedObject2.GetInstance().ins_actor = actor;
					GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", bundleFilename, -1, 0);	
				}
			}
		}
		
		// Pants follow the same steps, tagged BodyPart.Pants.
		if( m_PartsData.m_Pants != string.Empty)
		{
			if( m_PartsData.m_Sex == "M" )
			{
				if( SharedObject2.GetInstance().m_IsAssetBundle )
				{
					CTotalLoad ctotalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
					string bundleFilename = ctotalLoad.Get3DCostume(m_PartsData.m_Pants);
				
					SharedObject2.GetInstance().selectBodyPart = BodyPart.Pants;
					SharedObject2.GetInstance().ins_actor = actor;
					GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", bundleFilename, -1, 0);
				}
			}
			else
			{
				if( SharedObject2.GetInstance().m_IsAssetBundle )
				{
					CTotalLoad ctotalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
					string bundleFilename = ctotalLoad.Get3DCostume(m_PartsData.m_Pants);
					
					SharedObject2.GetInstance().selectBodyPart = BodyPart.Pants;
					SharedObject2.GetInstance().ins_actor = actor;
					GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", bundleFilename, -1, 0);				
				}
			}
		}
		
		if( m_PartsData.m_Top != string.Empty)
		{
			if( m_PartsData.m_Sex == "M" )
			{
				if( SharedObject2.GetInstance().m_IsAssetBundle )
				{
					CTotalLoad ctotalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
					string bundleFilename = ctotalLoad.Get3DCostume(m_PartsData.m_Top);
				
					// The top part is tagged as BodyPart.Upper.
					SharedObject2.GetInstance().selectBodyPart = BodyPart.Upper;
					SharedObject2.GetInstance().ins_actor = actor;
					GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", bundleFilename, -1, 0);		
				}
			}
			else
			{
				if( SharedObject2.GetInstance().m_IsAssetBundle )
				{
					CTotalLoad ctotalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
					string bundleFilename = ctotalLoad.Get3DCostume(m_PartsData.m_Top);
				
					SharedObject2.GetInstance().selectBodyPart = BodyPart.Upper;
					SharedObject2.GetInstance().ins_actor = actor;
					GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", bundleFilename, -1, 0);		
				}
			}
		}
	}
}
