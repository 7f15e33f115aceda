/*
 * Click handler that shows the Android spinner, loads the customer scene asynchronously and sets
 * the shared scene-move flag.
 */
using UnityEngine;

public class CustomerQnA : MonoBehaviour
{
    public void OnSceneClick(GameObject obj)
    {
        GameObject.Find("UnityCom").GetComponent<AndroidComBase>().centerandroidShowSpinner();
        Application.LoadLevelAsync("Scene_Customer_Android");
        SharedObject2.GetInstance().IsSceneMove = true;
    }
}
