/// <summary>
///     Add this script right of the collider you want to check for clicks
///     This will use UICamera to make call functions depending on user input
/// </summary>
using UnityEngine;

/// <summary>
/// Asks for the note list and then the gift list, with no scene report first.
/// </summary>
public class SendMailList : MonoBehaviour
{
	public enum Trigger
	{
        OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger;

	private void OnClick()
	{
		PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

		PS.SendMailNoteList();
		PS.SendMailGiftList();
	}
}
