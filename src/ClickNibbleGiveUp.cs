/*
 * On click, sends a nibble give-up request through the scene's PacketSender.
 */
using UnityEngine;
using LitJson;

public class ClickNibbleGiveUp : MonoBehaviour
{
    void OnClick()
    {
        PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        PS.SendNibbleGiveUp();
    }
}
