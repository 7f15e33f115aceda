/*
 * Holds a GameObject reference in freebtn; OnEnable has no body.
 */
using UnityEngine;

public class HideFreeBtn : MonoBehaviour {
    public GameObject freebtn;

    void OnEnable()
    {
    }
}
