/*
 * On click, removes one entry from the shared back-button stacks and returns. The popup stack is
 * emptied first; only when it is empty are the hide and show stacks popped together.
 */
using UnityEngine;

public class BackBtnObjDecrease : MonoBehaviour
{
	public enum Trigger
	{
		OnClickedStartBtn,
		OnClickedExitBtn,
	}
	
	public Trigger trigger;
	
	void OnClick()
	{
		{
			if( SharedObject2.GetInstance().BackBtnUsePopupStack.Count > 0 )
			{
				GameObject tempObj = SharedObject2.GetInstance().BackBtnUsePopupStack.Pop();
				
				Debug.Log( "BackBtn Object ItemCount : " + SharedObject2.GetInstance().BackBtnUsePopupStack.Count );
				
				return;
			}
			
			if( SharedObject2.GetInstance().BackBtnHideObjStack.Count > 0 )
			{
				//hide
				GameObject tempObj = SharedObject2.GetInstance().BackBtnHideObjStack.Pop();
				
				//show
				GameObject tempObj2 = SharedObject2.GetInstance().BackBtnShowObjStack.Pop();
				
				Debug.Log( "BackBtn Object ItemCount : " + SharedObject2.GetInstance().BackBtnHideObjStack.Count );
				
				return;
			}
		}
	}
}
