/*
 * Sets up the friends scene on start. It records friends as the previous scene, zeroes the
 * received-friend counter, hands the notification object to SharedObject and requests the
 * friend-info main data from the server. It then resets the friend-list tab button. The tip panel
 * stays shown unless g_AppleReqYN is "Y" on iPhone or the macOS editor.
 */
using UnityEngine;

public class Friends : MonoBehaviour {
	public GameObject noti;
	// Use this for initialization
	void Start () {
		SharedObject.GetInstance().PrevScene = "friends";
		SharedObject.GetInstance().iRecvFriendCount = 0;
		SharedObject.GetInstance().RecvNoti = noti;
		SharedObject.GetInstance().bRecvFriendCount = true;
		
		PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		pSender.SendMainInfo( eScene.SCENE_FRIEND_INFO );
		
		GameObject UIRoot = GameObject.Find("UI Root (2D)");
		
		// The tab reset is skipped when the 2D UI root is not in the scene.
		if( UIRoot )
		{
			GameObject friendlistBtn = UIRoot.transform.FindChild("Camera/Anchor/Panel_friendslist/tap2").gameObject;
			KakaoFriendApp tempKakaoFriendApp = friendlistBtn.GetComponent<KakaoFriendApp>();
			tempKakaoFriendApp.SetDefaultSetting();
		}
		GameObject objPanelTip = GameObject.Find("leftList_Invite_Cacao/Camera/Anchor - Center/Window Root/UIPanel (Window)/Panel_tip");
		if (objPanelTip != null){
			if(SharedObject2.GetInstance().g_AppleReqYN == "Y"){
				// 애플리뷰 중일때만 꺼준다
				if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor){
					objPanelTip.SetActive(false);
				}else {objPanelTip.SetActive(true);}
			}else {objPanelTip.SetActive(true);}
		}
	}
}
