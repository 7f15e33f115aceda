/*
 * On click, hides the Camera under Popup_Item_Info and requests the gacha coupon list again
 * through the PacketSender.
 */
using UnityEngine;

public class LuckBackBtn : MonoBehaviour {

    private void OnClick()
    {
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();		
		GameObject.Find("Popup_Item_Info").transform.FindChild("Camera").gameObject.SetActive(false);
		//판권 갱신을 위한 쿠폰 리스트 요청 패킷
		packetSender.SendGachaCouponList();
    }
}
