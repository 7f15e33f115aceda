/*
 * On click, sends a repair request for the selected item's sequence, tagged with the in-game
 * scene, through the scene manager's packet sender.
 */
using UnityEngine;

public class InvenItemRepair : MonoBehaviour
{
	public InvenItemRepair.Trigger trigger;
	private void OnClick()
	{
		PacketSender component = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		component.SendMyItemRepairInfo(SharedObject2.GetInstance().SelectItemSeq, eScene.SCENE_IN_GAME);
	}
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease
	}
}
