/*
 * Decides at startup whether to show a blocking popup or start the resource update. The checks run
 * in order: server closed, store update required, then Wi-Fi confirmation. Only when none of them
 * is set does BeginUpdate run; otherwise the Wi-Fi popup's click handler closes that popup and
 * starts it.
 */
using UnityEngine;

public class Launcher : MonoBehaviour {

	public UISlider ProgressBar;
	public GameObject UpdateNumber;

	public LuncherTip _luncherTip;

	// Use this for initialization
	void Start () {
		if(GLOBAL.isCloseServer)
		{
			Debug.Log(" ******** Launcher :: Server is down *******");
			GameObject.Find("Popup_Server_Close").transform.FindChild("Camera").gameObject.SetActive(true);
		}
		else if(GLOBAL.isGotoStoreUpdate)
		{
			Debug.Log(" ******** Launcher :: Goto Store Update *******");
			GameObject.Find("Popup_Version_Noti").transform.FindChild("Camera").gameObject.SetActive(true);
		}
		else if(GLOBAL.isWifiPopup)
		{
			Debug.Log(" ******** Launcher :: Wifi Popup *******");
			GameObject.Find("Popup_WiFi_Confirm").transform.FindChild("Camera").gameObject.SetActive(true);
		}
		else
		{
			BeginUpdate();
		}
	}

	void BeginUpdate()
	{
		// 전역 리소소 매니져를 이용 업데이트 한다.
		GLOBAL.mgrRes._luncherTip = _luncherTip;
		GLOBAL.mgrRes.ulPercent = UpdateNumber.GetComponent<UILabel>();
		GLOBAL.mgrRes._progressbar = ProgressBar;
		
		// The UI references are assigned before the ids are added, and CheckUpdate is added ahead
		// of Play.
		GLOBAL.mgrRes.uc_add(SCENEUCIDs.CheckUpdate);
		GLOBAL.mgrRes.uc_add(SCENEUCIDs.Play);
	}

	void OnWifiClick(GameObject obj)
	{
		GameObject.Find("Popup_WiFi_Confirm").transform.FindChild("Camera").gameObject.SetActive(false);
		BeginUpdate();
	}
}
