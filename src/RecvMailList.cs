/// <summary>
///     Add this script right of the collider you want to check for clicks
///     This will use UICamera to make call functions depending on user input
/// </summary>
using UnityEngine;

/// <summary>
/// Reports that the mailbox scene is current, then asks for both the note list and the gift list.
/// </summary>
public class RecvMailList : MonoBehaviour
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

        // The scene report goes out before the list requests on the same sender.
        PS.SendMainSceneInfo(eScene.SCENE_MAIL_BOX);

        PS.SendMailNoteList();
        PS.SendMailGiftList();
    }
}
