/*
 * Opens the shop from in-game. It copies AutoShopMove into the shared auto flag, then picks the
 * previous scene: main when the stage is in eIngameState_LandingX with the raid go flag set,
 * in-game otherwise. In eIngameState_Landing it also sends a sell request for the current fish
 * sequence before the scene move starts.
 */
using UnityEngine;

public class MoveShopBtn_Ingame : MonoBehaviour 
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
	public bool AutoShopMove = false;
	
	void OnClick ()
	{
		if( AutoShopMove == true)
		{
			SharedObject2.GetInstance().currentAuto = true;
			Debug.Log("==================== auto true 1");
		}
		else
		{
			SharedObject2.GetInstance().currentAuto = false;
			Debug.Log("==================== auto false 4");
		}
		
		SharedObject2.GetInstance().m_BeforScene = "Scene_Ingame";
		
		// Clearing g_RaidGoBtn and g_RaidAlarmFlage here means a later click no longer takes this
		// branch.
		if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_LandingX &&
		   SharedObject2.GetInstance().g_RaidGoBtn)
		{
			SharedObject2.GetInstance().g_RaidGoBtn = false;
			SharedObject2.GetInstance().g_RaidAlarmFlage = false;
			SharedObject2.GetInstance().m_BeforScene = "Scene_main";
			SharedObject2.GetInstance().NextScene = "Scene_shop_RE";
		}
		else
		{
			SharedObject2.GetInstance().m_BeforScene = "Scene_Ingame";
			SharedObject2.GetInstance().NextScene = "Scene_shop_RE";
		}

		// The sell request is sent before MoveLoadingScene is called.
		if( cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Landing )
		{
			PacketSender ptSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			ptSender.SendSellFish( SharedObject2.GetInstance().curFishSeq );
		}
		
		SceneManager.GetInstance().MoveLoadingScene( true );
	}
}
