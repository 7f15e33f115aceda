/*
 * On click, clears the previous-scene record, sets Scene_luck as next and starts the loading-scene
 * move. It then clears SendRankType.
 */
using UnityEngine;

public class MoveluckBtn : MonoBehaviour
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


    void OnClick()
    {
        SharedObject2.GetInstance().m_BeforScene = string.Empty;
        // The lookup chain throws if the SceneManager object or its PacketSender child is missing.
        PacketSender Packetsender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        SharedObject2.GetInstance().NextScene = "Scene_luck";
        SceneManager.GetInstance().MoveLoadingScene(false);
        SharedObject2.GetInstance().SendRankType = string.Empty;
    }
}
