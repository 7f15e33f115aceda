/*
 * Click handler component whose OnClick body is empty, so clicks do nothing.
 */
using UnityEngine;
using LitJson;

public class Cafe : MonoBehaviour
{
    private void OnClick()
    {
        

    }
}
