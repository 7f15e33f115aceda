/*
 * Click handler that sets AquaStart to 1, sends a harvest request for the aquarium in
 * m_CurAquaSeq, and then asks for main-menu scene info. The two requests go out in that order.
 */
using UnityEngine;

public class Clickhavest : MonoBehaviour
{
	public Trigger trigger;

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}

	void OnClick(){
		
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		
		Debug.Log(SharedObject2.GetInstance().m_CurAquaSeq);
		SharedObject2.GetInstance().AquaStart = 1;
		packetSender.SendAquaHavest (SharedObject2.GetInstance().m_CurAquaSeq);
		packetSender.SendMainSceneInfo(eScene.SCENE_MAIN_MENU);
	}
}
