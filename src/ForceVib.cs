/*
 * On the first Update after each enable, sets the forced vibration vibID, but only while
 * currentAuto is true.
 */
using UnityEngine;

public class ForceVib : MonoBehaviour {

	public string vibID;
	private bool Once = false;

	void Start(){

	}

	void Update () {
		
		if( !Once )
		{
			if( SharedObject2.GetInstance().currentAuto )
			{
				GlobalFunc.SetForceVibrator(vibID);
			}

			Once = true;
		}
	}
	
	void OnEnable()
	{
		Once = false;
	}
}
