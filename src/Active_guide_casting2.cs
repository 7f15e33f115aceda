/*
 * On click, shows the guide_casting2 panel under the Tutorial camera, but only while the shared
 * tutorial flag is on, the tutorial step is "3", and an Ingame object exists in the scene.
 */
using UnityEngine;

public class Active_guide_casting2 : MonoBehaviour
{
	private void OnClick()
	{
		if (!SharedObject2.GetInstance().m_IsTutorial)
		{
			return;
		}
		if (SharedObject2.GetInstance().g_CurTutorialIndex != "3")
		{
			return;
		}
		if (GameObject.Find("Ingame") == null)
		{
			return;
		}
		GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_casting2").gameObject.SetActive(true);
	}
}
