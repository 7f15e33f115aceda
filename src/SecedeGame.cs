using UnityEngine;
using System;

/// <summary>
/// Handles the logout and withdraw confirm buttons and platform callbacks for invites and logout.
/// </summary>
public class SecedeGame : MonoBehaviour
{
    void OnClick()
	{
		// With g_ChangeGuestKakao set it goes back to the title; the stored agreement is cleared so
		// it is asked again.
		if( true == SharedObject2.GetInstance( ).g_ChangeGuestKakao )
		{
			SharedObject2.GetInstance( ).NextScene = "Scene_Title";
			SceneManager.GetInstance( ).MoveLoadingScene( false );
			SharedObject2.GetInstance( ).g_LogOut = true;
			
			PlayerPrefs.SetString( "fenvirio_agree", string.Empty );
			PlayerPrefs.Save();
		}
		// 로그아웃 팝업(LogOutBtn)의 확인: 플랫폼에서 로그아웃 후 타이틀로
		else if( true == SharedObject2.GetInstance( ).g_KakaoLogOut )
		{
			User.m_Instance.Logout( );
			LogOutComplete( );
		}
		// 탈퇴 팝업의 확인: "secede" 의 응답은 RecvSecedeOK 가 받는다
		else
		{
			GameObject.Find( "SceneManager" ).transform.Find( "PacketSender" ).GetComponent<PacketSender>( ).SendSecedeGame( );
		}
	}

	//카카오 초대 후
    public void SendInviteImageMessageComplete()
	{
		Debug.Log("SendInviteImageMessageComplete");
		
		//보상이 한번도 없다면, 현재 초대자를 DB에 저장하고, 보상 받기를 누를 수 있게 함.
		PacketSender tPacketSender 	= GameObject.Find( "SceneManager" ).transform.Find("PacketSender").GetComponent<PacketSender>();
		tPacketSender.SendInviteKakaoAfter( SharedObject2.GetInstance().g_InviteKakaoAccount );
		tPacketSender.SendKakaoInviteCntAndRewardItem( );
		
		GlobalFunc.LocalLanguagePopup("148"); //초대장 보냈습니다.
		
		//초대할 수 없는 애들 on
		SharedObject2.GetInstance().g_InviteOff.SetActive( true );
		
		//초대할 수 있는 애들 off
		SharedObject2.GetInstance().g_InviteOn.SetActive( false );

        // g_InviteCount is held as a string and must parse as an integer or Convert throws.
        int sendCnt = System.Convert.ToInt32(SharedObject2.GetInstance().g_InviteCount);
        sendCnt += 1;

        SharedObject2.GetInstance().g_InviteCount = sendCnt.ToString();
        
        GameObject Scene = GameObject.Find("UI Root (2D)");
        // The invite count label is updated only when the friends UI root is in the scene.
        if(Scene)
        {
            Scene.transform.FindChild("Camera/Anchor/Panel_friendslist/tap1").gameObject.GetComponent<KakaoFriendNoApp>().SetInviteCount(SharedObject2.GetInstance().g_InviteCount);
        }
	}

    public void SendInviteImageMessageError(string status, string message)
	{
		Debug.Log( "status = " + status );
		Debug.Log( "message = " + message );
		
		// Known statuses show a localized message; "0" is silent; any other shows the raw status
		// and message.
		switch( status )
		{
		case "-17":
			GlobalFunc.LocalLanguagePopup("144"); //그만 보내기를 요청한 상대입니다.
			return;
		case "-32":
			GlobalFunc.LocalLanguagePopup("151"); //초대 하루 횟수 한계 상태입니다.
			return;
		case "-31":
			GlobalFunc.LocalLanguagePopup("157"); //초대 한계 상태입니다.
			return;
		
		case "0":
			return;
		
		default:
			GameObject.Find( "Popup_Basic" ).GetComponent<PopupBasic>().CameraObj.SetActive(true);
			GameObject.Find( "Popup_Basic" ).GetComponent<PopupBasic>().title.GetComponent<UILabel>().text = "invite fail";
			GameObject.Find( "Popup_Basic" ).GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text = status + " : " + message;
			break;
		}
	}

    /// <summary>
    /// Same steps as the withdraw path: back to the title scene, logout flag set, agreement
    /// cleared.
    /// </summary>
    void LogOutComplete()
    {
        Debug.Log("LogOut Complete!!!!!!!!!!!!!!!!!");

        SharedObject2.GetInstance().NextScene = "Scene_Title";
        SceneManager.GetInstance().MoveLoadingScene(false);
        SharedObject2.GetInstance().g_LogOut = true;

        PlayerPrefs.SetString("fenvirio_agree", string.Empty);
        PlayerPrefs.Save();
    }

    void LogoutError(string status, string message)
    {
        Debug.Log("LogOut Error!!!!!!!!!!!!!!!!!!!");
    }
}
