/*
 * Opens the my-info scene. It hides the package popup camera when present and the friend list
 * camera, and records the current scene as previous only for main or in-game. It then starts the
 * move, hides the item info popup camera and asks PacketSender to send stat info.
 */
using UnityEngine;

public class MoveMyInfoBtn : MonoBehaviour 
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick ()
	{
		//여기서 안끄면 팝업이 게임에서 띄울시 이상진잖아~~ ㅋㅋ 기구 낚수~~
		if(GameObject.Find("UI Root (Package)/Camera") != null)
		{
			GameObject.Find("UI Root (Package)/Camera").SetActive(false);
		}

		// Unlike the package camera, this lookup is not null-checked, so the friend list object
		// must exist in the scene.
		GameObject.Find("SceneManager_friendList").transform.FindChild("Camera").gameObject.SetActive(false);
		// From any other scene, m_BeforScene keeps whatever value it already had.
		if( SharedObject2.GetInstance().currentScene == "Scene_main" ||
		    SharedObject2.GetInstance().currentScene == "Scene_Ingame" )
		{
			SharedObject2.GetInstance().m_BeforScene = SharedObject2.GetInstance().currentScene;
		}
		SharedObject2.GetInstance().NextScene = "Scene_Myinfo_RE";
		
		SceneManager.GetInstance().MoveLoadingScene( true );
		GameObject.Find("Popup_Item_Info").transform.FindChild("Camera").gameObject.SetActive(false);
		PacketSender ptSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		ptSender.SendStatInfo();
	}
}
