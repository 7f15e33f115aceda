/*
 * Activates a child "Camera" object while a scene change is pending. It deactivates it after 5
 * seconds, or sooner once no change is pending or currentScene is "otherScene".
 */
using UnityEngine;

public class Touch_Block_Check : MonoBehaviour
{
    private GameObject Camera_TouchBlock;
    private float blockFalseCnt = 0;

    void Start()
    {
        Camera_TouchBlock = transform.FindChild("Camera").gameObject;
        Camera_TouchBlock.SetActive(false);
    }

    /// <summary>
    /// Update calls CheckBlock only while the camera is active, so the branch that activates it
    /// runs only when other code calls CheckBlock.
    /// </summary>
    void Update()
    {
        if (Camera_TouchBlock.activeInHierarchy)
        {
            CheckBlock();
        }
    }

    public void CheckBlock()
    {
        if (Camera_TouchBlock.activeInHierarchy == false)
        {
            if (SharedObject2.GetInstance().NextScene != string.Empty)
            {
                if (SharedObject2.GetInstance().currentScene != SharedObject2.GetInstance().NextScene)
                {
                    Camera_TouchBlock.SetActive(true);
                    blockFalseCnt = 5;
                }
            }
        }
        else if (Camera_TouchBlock.activeInHierarchy)
        {
            // Subtracting frame time from 5 makes the timeout about five seconds, whatever the
            // frame rate.
            blockFalseCnt -= Time.deltaTime;
            if (blockFalseCnt <= 0 || SharedObject2.GetInstance().currentScene == "otherScene" || SharedObject2.GetInstance().NextScene == string.Empty || SharedObject2.GetInstance().currentScene == SharedObject2.GetInstance().NextScene)
            {
                Camera_TouchBlock.SetActive(false);
            }
        }
    }
}
