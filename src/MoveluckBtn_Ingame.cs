/*
 * On click from the in-game scene, stops all looping sound, records which scene counts as
 * previous, then moves to Scene_luck through the loading scene.
 */
using UnityEngine;

public class MoveluckBtn_Ingame : MonoBehaviour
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
        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().AllStopSound();
        // Scene_main is recorded only when the stage state is LandingX and g_RaidGoBtn is set; any
        // other combination records Scene_Ingame.
        if (cStage.GetInstance().m_eGameState == eIngameState.eIngameState_LandingX && SharedObject2.GetInstance().g_RaidGoBtn)
            SharedObject2.GetInstance().m_BeforScene = "Scene_main";
        else
            SharedObject2.GetInstance().m_BeforScene = "Scene_Ingame";
        PacketSender Packetsender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        SharedObject2.GetInstance().NextScene = "Scene_luck";
        SceneManager.GetInstance().MoveLoadingScene(false);
    }
}
