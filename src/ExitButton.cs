/*
 * On click, calls CCharacterStatusInfo.InitRevisionPenal and GlobalFunc.ReturnOriEquip and
 * ReturnOriCos. Then, if MyInfoManager exists, it hides that panel's oPanelPopup1. Otherwise, if
 * Ingame exists, it hides the equip popup's Button_upcloth and sets its item slot sprite to
 * "itembox_empty".
 */
using UnityEngine;

public class ExitButton : MonoBehaviour 
{

	void OnClick()
	{
		// When neither object is found, this call is the only thing that runs.
		CCharacterStatusInfo.InitRevisionPenal();
		//myroom에서
		if( GameObject.Find( "MyInfoManager" ) != null )
		{
			GlobalFunc.ReturnOriEquip();
			GlobalFunc.ReturnOriCos();
			cMyRoomPanel zMyInfoRoom = GameObject.Find( "MyInfoManager" ).GetComponent<cMyRoomPanel>();
			zMyInfoRoom.oPanelPopup1.SetActive( false );	
		}
		//ingame
		else if( GameObject.Find( "Ingame" ) )
		{
			GlobalFunc.ReturnOriEquip();
			GlobalFunc.ReturnOriCos();
			GameObject.Find( "UI Root (2D)" ).transform.FindChild( "Camera_ui" ).FindChild( "Anchor" ).FindChild( "PanelpopupEq" ).FindChild( "Button_upcloth" ).gameObject.SetActive(false);
			GameObject.Find( "UI Root (2D)" ).transform.FindChild( "Camera_ui" ).FindChild( "Anchor" ).FindChild( "PanelpopupEq" ).FindChild( "Myinfo_itemblock_equip" ).FindChild( "SlicedSprite (bg_itemspace)" ).gameObject.GetComponent<UISprite>().spriteName = "itembox_empty";
		}
	}
}
