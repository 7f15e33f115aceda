/*
 * On click, plays the out animation on the detail-popup fish cube and resets its Detail_IndexBook
 * toggle state to match.
 */
using UnityEngine;

public class IndexBookAniInit : MonoBehaviour {
	
	void OnClick()
	{		
		GameObject obj = GameObject.Find("BackGround").transform.FindChild("Camera/IndexAnchor/PopupFishInfo/PanelFishImage/Cube").gameObject;
		obj.GetComponent<Animation>().Play("Index_fish_out");
		obj.GetComponent<Detail_IndexBook>().SetClickedFlage();
	}
}
