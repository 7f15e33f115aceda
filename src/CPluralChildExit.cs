/*
 * Reloads the saved rod or costume parts onto the base character model through asset bundle loads.
 */
using UnityEngine;

public class CPluralChildExit : MonoBehaviour 
{
	
	
	/// <summary>
	/// The actor is chosen by gender: "M" gives base_m and "F" gives base_w. Any other gender
	/// leaves the actor null. A load is requested only when a rod ID is set and asset bundles are
	/// in use.
	/// </summary>
	void ReturnOriginRod()
	{
		GameObject actor = null;     
		string gender = SharedObject2.GetInstance().CharacterGender;
        if(gender == "M")
           actor = GameObject.Find("base_m");
        else if(gender == "F")
           actor = GameObject.Find("base_w");

	    if(equipSelectInfo.mRodID != string.Empty && SharedObject2.GetInstance().m_IsAssetBundle == true)
	    {
			CTotalLoad total = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
			string TotalLoad = total.Get3DEquip(equipSelectInfo.mRodID);
			// The body part and the actor are written to the shared object just before the load
			// call, so the values stored there belong to this request.
			SharedObject2.GetInstance().selectBodyPart = BodyPart.Rod;
			SharedObject2.GetInstance().ins_actor = actor;
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", TotalLoad, -1, 0);
	    }
		
	}	
	/// <summary>
	/// Checks hair, upper and pants in turn, and requests one load for each part whose name is not
	/// empty. Before each load, the shared selectBodyPart is overwritten to match that part.
	/// </summary>
	void ReturnOriginCos()
	{
		GameObject actor = null;     
		string check = string.Empty;
		string gender = SharedObject2.GetInstance().CharacterGender;
        if(gender == "M")
		{
           actor = GameObject.Find("base_m");
		   check = "M";
		}
        else if(gender == "F")
		{
           actor = GameObject.Find("base_w");
		   check = "F";
		}

		if(cosSelectInfo.mHairName != string.Empty)
		{
			if(SharedObject2.GetInstance().m_IsAssetBundle == true)
			{
				
				CTotalLoad total = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
				string tlhair = total.Get3DCostume(cosSelectInfo.mHairName);
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Hair;
				SharedObject2.GetInstance().ins_actor = actor;
			   
			   GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", tlhair, -1, 0);
			   
			}    
		}    
		
		if(cosSelectInfo.mUpperName != string.Empty)
		{
			if(SharedObject2.GetInstance().m_IsAssetBundle == true)
			{
				     
				CTotalLoad total = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
				string tluppper = total.Get3DCostume(cosSelectInfo.mUpperName);
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Upper;
				SharedObject2.GetInstance().ins_actor = actor;
			   
			   GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", tluppper, -1, 0);
			}
		}	

		if(cosSelectInfo.mPantsName != string.Empty)
		{
			if(SharedObject2.GetInstance().m_IsAssetBundle == true)
			{
				     
				CTotalLoad total = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
				string tlpants = total.Get3DCostume(cosSelectInfo.mPantsName);
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Pants;
				SharedObject2.GetInstance().ins_actor = actor;
			   
			   GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", tlpants, -1, 0);
			}
		}	
		
	}
}
