/*
 * Keeps a shared stack of open popups: enabling pushes this object, and disabling pops the top
 * entry.
 */
using UnityEngine;

public class SetBackBtnPopup : MonoBehaviour 
{
	void OnEnable()
	{
		SharedObject2.GetInstance().BackBtnUsePopupStack.Push(this.gameObject);
		
		return;
	}
	
	void OnDisable()
	{
		if( SharedObject2.GetInstance().BackBtnUsePopupStack.Count > 0 )
		{
			GameObject PopupObject = SharedObject2.GetInstance().BackBtnUsePopupStack.Pop();
		}
		
		return;
	}
}
