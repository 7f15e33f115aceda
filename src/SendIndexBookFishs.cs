/*
 * On click, if SelectIndex has stored a selection, this clears the fish list, sets the sending
 * scene to the index book, and requests that entry's fish collection by the stored name. With
 * nothing selected, the click does nothing.
 */
using UnityEngine;

public class SendIndexBookFishs : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease
	}

	public SendIndexBookFishs.Trigger trigger;

	private void OnClick()
	{
		Debug.Log("move index book");
		if (SharedObject2.GetInstance().IndexBookSelectObj != string.Empty)
		{
			PacketSender component = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			IndexBookSetFish indexBookSetFish = GameObject.Find("IndexBookSetFish").GetComponent<IndexBookSetFish>();
			indexBookSetFish.ResetIndexBookFishList();
			SharedObject2.GetInstance().SendScene = eScene.SCENE_INDEX_BOOK;
			component.SendFishCollection(SharedObject2.GetInstance().IndexBookSelectObj);
		}
	}
}
