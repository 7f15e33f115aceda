/*
 * On click, stores Scene_Friend as the previous scene, Scene_Frdinfo as the next, and the selected
 * friend and friendship state; it does not itself start a scene move.
 */
using UnityEngine;

public class MoveToFriendInfo : MonoBehaviour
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
    public string m_FirendShipState;

    void OnClick()
    {
        SharedObject2.GetInstance().m_BeforScene = "Scene_Friend";
        SharedObject2.GetInstance().NextScene = "Scene_Frdinfo";
        // The selected friend is taken from this GameObject's name.
        SharedObject2.GetInstance().SelectFriend = name;
        SharedObject2.GetInstance().m_SelectFirendState = m_FirendShipState;
    }
}
