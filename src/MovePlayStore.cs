/*
 * On click, opens the app's store page on Android or iPhone and then quits the application; on any
 * other platform it quits without opening a page.
 */
using UnityEngine;

public class MovePlayStore : MonoBehaviour {

	void OnClick () 
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=APP_PACKAGE_ID");
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
            Application.OpenURL("https://itunes.apple.com/us/app/APP_NAME/idAPP_STORE_ID?l=zh&ls=1&mt=8");
		}
		
		Application.Quit();
	}
}
