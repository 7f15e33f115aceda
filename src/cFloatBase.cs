/*
 * Holds a float's index and GameObject. SetFloatIndex destroys any current object before
 * requesting a new float asset by name; m_FloatObject is assigned only through SetFloatObject, and
 * DestroyFloat releases it.
 */
using UnityEngine;

public class cFloatBase {

	private	int		m_iFloatIndex		= -1;
	private	GameObject	m_FloatObject	= null;
	
	public void SetFloatIndex(int iFloatIndex) 
	{
		
		this.m_iFloatIndex = iFloatIndex; 
		
		if(m_FloatObject != null)
		{
			GameObject.Destroy(m_FloatObject);
			
			m_FloatObject = null;
		}
		
		CTotalLoad kTotalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
		// The selected float's equip name is mapped to its 3D asset name, which keys the float
		// definition; loading is requested only when that definition exists and asset bundles are
		// in use.
		string equip_class2 = kTotalLoad.Get3DEquip(equipSelectInfo.mFloatName);
		
		stFloatObject stFloatInfo = XmlDatabase.GetInstance().GetFloatInfo(equip_class2);
		
		if(stFloatInfo != null && SharedObject2.GetInstance().m_IsAssetBundle)
		{
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Float", stFloatInfo.m_sName, -1, 0);
			SharedObject2.GetInstance().g_FloatObject = m_FloatObject;
		}
	}
	
	public GameObject GetFloatObject() { return m_FloatObject; }
	public void	SetFloatObject(GameObject o) { m_FloatObject = o; }
	
	public void PlayAnimation(int iAniIndex)
	{
		cFloatAnimation kAni;
		
		kAni = (cFloatAnimation)m_FloatObject.GetComponent("cFloatAnimation");
		kAni.PlayAnimation( iAniIndex );
	}
	
	public	void	DestroyFloat()
	{
		if(m_FloatObject != null)
		{
			GameObject.Destroy(m_FloatObject);
			
			m_FloatObject = null;
		}
	}

}
