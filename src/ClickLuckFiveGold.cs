using UnityEngine;

public class ClickLuckFiveGold : MonoBehaviour
{


	// 럭키볼 회전시킴 메서드 버튼 가지고 있는 변수
	public GameObject m_BallCtrlBox;

	/// <summary>
	/// Five gold draws: the second argument is "1", as in the single gold draw, then the main info
	/// is refreshed.
	/// </summary>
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
		SharedObject2.GetInstance().m_LuckType = "-1";
		SharedObject2.GetInstance().m_LuckTypeCnt="5";
      
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

		// 메인화면 정보를 다시 보내서 캐시 정보를 갱신시켜줌      
		packetSender.SendLuckExecution(luckTapNum, "1", "5", "N", "N");
		packetSender.SendMainInfo(eScene.SCENE_LUCK);

		Debug.Log("Click Five Gold");
	}
}
