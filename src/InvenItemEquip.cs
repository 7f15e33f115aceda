/*
 * On click, sets the in-game bait-change flag and sends an equip request for the selected item: by
 * its sequence when SelectItemSeq is set, otherwise by its item ID.
 */
using UnityEngine;

public class InvenItemEquip : MonoBehaviour
{
	public InvenItemEquip.Trigger trigger;
	private void OnClick()
	{
		SharedObject2.GetInstance().IngameBaitChange = true;
		// The sender is found by path on every click. If SceneManager or its PacketSender child is
		// absent, Find returns null and this line throws.
		PacketSender component = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		if (SharedObject2.GetInstance().SelectItemSeq != null)
		{
			component.SendEquipInfo(SharedObject2.GetInstance().SelectItemSeq, eScene.SCENE_IN_GAME);
		}
		else
		{
			component.SendSupplyEquipInfo(SharedObject2.GetInstance().SelectItemID, eScene.SCENE_IN_GAME);
		}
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
