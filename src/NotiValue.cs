using UnityEngine;

/// <summary>
/// Holds inspector references to a notice's title, user info, message and changed value.
/// </summary>
public class NotiValue : MonoBehaviour {
	
	public GameObject Title;
	public GameObject UserInfo;
	public GameObject Msg;
	public GameObject ChangeValue1;
	
}
