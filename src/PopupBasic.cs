/*
 * Holds Inspector references to a basic popup's camera, title, text and buy button; it has no
 * behaviour of its own.
 */
using UnityEngine;

public class PopupBasic : MonoBehaviour
{
    public GameObject CameraObj;
    public GameObject title;
    public GameObject txt;
    public GameObject BuyBtn;
}
