/*
 * Wraps a cFloatBase float slot; it destroys the float object on request and reports the catch
 * level read from the object's cFloatAnimation.
 */
using UnityEngine;

public class cFloat : cFloatBase{

	/// <summary>
	/// Building one calls SetFloatIndex, which at once requests the float asset.
	/// </summary>
	public cFloat ( int iIndex ) { SetFloatIndex( iIndex ); }
	~cFloat () {}
	
	public	void	Initialize()
	{
		
		
		
	}
	
	public void DestroyFloatObject()
	{
		
		DestroyFloat();
		
	}
	
	
	
	public eCatchLevel IsCatchSuccess()
	{
		
		// With no float object, the catch counts as eCatchLevel_5, the same level GetCatchTime
		// returns outside every timing window.
		if(GetFloatObject() == null)
		{
			
			Debug.Log("Float Object NULL ");
			return eCatchLevel.eCatchLevel_5;
			
		}
		
		cFloatAnimation kFloatAni = (cFloatAnimation)GetFloatObject().GetComponent("cFloatAnimation");
		eCatchLevel iCatchTimeIndex = kFloatAni.GetCatchTime();
		
		return	iCatchTimeIndex;
	}
	

}
