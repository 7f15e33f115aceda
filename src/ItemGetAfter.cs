/*
 * Click handler for the result screen that does nothing unless a ResultPanel object exists. For
 * raid results it shows the aquarium, sell and release buttons, hides item-take and OK, and may
 * show the event button, then returns. Otherwise, if an item was just obtained, it calls
 * Ingame.FishingReady(false) and clears the flag.
 */
using UnityEngine;

public class ItemGetAfter : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick ()
	{
		Debug.Log("*** ItemGetAfter.OnClick()");
		Debug.Log("- SharedObject2.GetInstance().IsGetItem:" + SharedObject2.GetInstance().IsGetItem);
		if(GameObject.Find("ResultPanel") == null)
			return;

		//레이드 결과창이라면
		if(SharedObject2.GetInstance().curFishType == "raid")
		{
			GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Aqua").gameObject.SetActive(true);
			GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Item Take").gameObject.SetActive(false);
			GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_OK").gameObject.SetActive(false);

			GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_sell").gameObject.SetActive(true);

			//이벤트 포인트가 있으면 버튼활성화
			if(SharedObject2.GetInstance().eventFishpt!="0")
			{
				// eventFishpt is compared as a string, so any value other than exactly "0",
				// including an empty one, turns the event button on.
				GameObject.Find("Ingame").GetComponent<Ingame>().eventBtn.SetActive(true);
			}
			GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_release").gameObject.SetActive(true);
			return;
		}

		
		// IsGetItem is reset after the call, so a second click does nothing until the flag is set
		// again.
		if(SharedObject2.GetInstance().IsGetItem == true)
		{
			GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);
			
			Debug.Log("1");
			//한번만
			SharedObject2.GetInstance().IsGetItem = false;
		}
	}
}
