/*
 * On click, finds the PacketSender under SceneManager and sends the event aqua point reward
 * request, whatever trigger is set.
 */
using UnityEngine;

public class WeekMission : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease
    }

    public Trigger trigger;

    void OnClick()
    {
        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        packetSender.SendEventAquaPointReward();
    }
}
