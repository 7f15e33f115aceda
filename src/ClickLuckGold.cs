using UnityEngine;

public class ClickLuckGold : MonoBehaviour {

	// 럭키볼 회전시킴 메서드 버튼 가지고 있는 변수
	public GameObject m_BallCtrlBox;

	/// <summary>
	/// Single gold draw: the same as the cash draw except the second argument is "1".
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

		//뽑기 버튼 클릭 시, 회색 Sprite 표시하도록 수정
		GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Anchor/PanelBg/Sprite_turchx").gameObject.SetActive(true);

		SharedObject2.GetInstance().m_LuckTapNum = luckTapNum;
		SharedObject2.GetInstance().m_LuckType = "-1";
		SharedObject2.GetInstance().m_LuckTypeCnt="1";
		
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendLuckExecution(luckTapNum, "1", "1", "N", "N");  
		
		SharedObject2.GetInstance().g_GachaFlage=true;
	}
}
