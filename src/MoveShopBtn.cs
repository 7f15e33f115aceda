/*
 * On click, names the shop scene as next, starts the loading-scene move with true, then clears the
 * shared auto flag.
 */
using UnityEngine;

public class MoveShopBtn : MonoBehaviour 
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
		SharedObject2.GetInstance().NextScene = "Scene_shop_RE";

		SceneManager.GetInstance().MoveLoadingScene( true );
		SharedObject2.GetInstance().currentAuto = false;
	}
}
