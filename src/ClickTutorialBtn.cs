/*
 * On click, asks the scene's PacketSender to request the tutorial list.
 */
using UnityEngine;

public class ClickTutorialBtn : MonoBehaviour 
{
    private void OnClick()
    {
        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        packetSender.SendTutorialList();
    }
}
