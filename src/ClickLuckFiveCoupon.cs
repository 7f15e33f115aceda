/*
 * Handles the five-ball coupon draw. When no ball is running, it stores the tab code, type "0" and
 * count "5", then sends a draw whose second argument follows the coupon price currency. Unlike the
 * single coupon button, it shows no grey sprite and sets no gacha flags.
 */
using UnityEngine;

public class ClickLuckFiveCoupon : MonoBehaviour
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
		SharedObject2.GetInstance().m_LuckTypeCnt="5";
      
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();      

		// Currency "0" sends "0"; anything else sends "1".
		LuckItemInfoData luckItemInfoData = GameObject.Find("LuckData").GetComponent<LuckItemInfoData>();
		//쿠폰이 없을경우
		if(luckItemInfoData.m_LuckPrice.m_Currency == "0")
		{
			packetSender.SendLuckExecution(luckTapNum, "0", "5", "Y", "N");
		}
		else//유료 쿠폰을 갖고 있다면
		{
			packetSender.SendLuckExecution(luckTapNum, "1", "5", "Y", "N");
		}
		
		Debug.Log("Click Five Coupon");
	}
}
