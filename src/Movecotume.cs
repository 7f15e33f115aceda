/*
 * On click, sets the shop scene as next and starts the loading-scene move, leaving m_BeforScene
 * unchanged.
 */
using UnityEngine;

public class Movecotume : MonoBehaviour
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

        SharedObject2.GetInstance().NextScene = "Scene_shop(2)";
        SceneManager.GetInstance().MoveLoadingScene(false);
    }
}
