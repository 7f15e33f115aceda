/*
 * On click, records Scene_Ingame as the previous scene, sets Scene_stage as next and starts the
 * loading-scene move, with no repeat-click guard.
 */
using UnityEngine;

public class MoveStageBtn_Ingame : MonoBehaviour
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
        SharedObject2.GetInstance().m_BeforScene = "Scene_Ingame";
        SharedObject2.GetInstance().NextScene = "Scene_stage";
        SceneManager.GetInstance().MoveLoadingScene(false);
    }
}
