/*
 * Click handler that opens a fixed event page through User.m_Instance.OpenURLWeb.
 */
using UnityEngine;


public class MainEvent : MonoBehaviour
{
    public MainEvent() { }

    private void on_EventClick(GameObject obj)
    {
        User.m_Instance.OpenURLWeb("http://www.fishstudio.example/tsds/page01");
    }
}
