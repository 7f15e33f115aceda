/*
 * Handles the coupon draw click. With the ball idle, it stores the tab code, type "0" and count
 * "1" and shows the grey sprite. It then sends a draw whose second argument follows the coupon
 * price currency in LuckItemInfoData, and sets both the gacha and coupon-use flags.
 */
using UnityEngine;

public class ClickLuckCoupon : MonoBehaviour
{

	// 럭키볼 회전시킴 메서드 버튼 가지고 있는 변수
	public GameObject m_BallCtrlBox;

	private void OnClick()
    {
		// 공 작동중일때 클릭 무효 처리
		if(SharedObject2.GetInstance().m_LuckPlayFlage == true)
		{
			return;
		}

		string luckTapNum = null;

		switch(SharedObject2.GetInstance().TapNum)
		{
			case eLuckTapNum.TAP_WEAR:
				luckTapNum="C1";
			break;
			
			case eLuckTapNum.TAP_EQUIP:
				luckTapNum="E";
			break;
			
			case eLuckTapNum.TAP_ACCESSORY:
				luckTapNum="C2";
			break;
		}
      
		SharedObject2.GetInstance().m_LuckTapNum = luckTapNum;
		SharedObject2.GetInstance().m_LuckType = "0";
		SharedObject2.GetInstance().m_LuckTypeCnt="1";

		//뽑기 버튼 클릭 시, 회색 Sprite 표시하도록 수정
		GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Anchor/PanelBg/Sprite_turchx").gameObject.SetActive(true);
		
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

		// A currency of "0" sends "0" as the second argument; any other value, including null,
		// fails the string comparison and sends "1".
		LuckItemInfoData luckItemInfoData = GameObject.Find("LuckData").GetComponent<LuckItemInfoData>();
		//쿠폰이 없을경우
		if(luckItemInfoData.m_LuckPrice.m_Currency == "0")
		{
			packetSender.SendLuckExecution(luckTapNum, "0", "1", "Y", "N");
		}
		else//유료 쿠폰을 갖고 있다면
		{
			packetSender.SendLuckExecution(luckTapNum, "1", "1", "Y", "N");
		}
		
		SharedObject2.GetInstance().g_GachaFlage=true;
		SharedObject2.GetInstance().g_GachaCuponUse=true;

		Debug.Log("Click Coupon");
	}
}
