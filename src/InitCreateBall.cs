/*
 * At Start it fixes a ball reset position and requests main-menu info and the gacha coupon list.
 * Init hides every child ball and moves it back to that position.
 */
using UnityEngine;

public class InitCreateBall : MonoBehaviour
{
	private Vector3 m_BallOriPos;
	// Use this for initialization
	void Start()
	{
		m_BallOriPos = new Vector3(0.0f, -0.005019188f, 0.07545894f);

		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();		
		packetSender.SendMainInfo(eScene.SCENE_MAIN_MENU);
		packetSender.SendGachaCouponList();
		//뽑기 전 상태의 캐시, 뽑기권, 골드 정보 갱신함
	}

	public void Init()
	{
		for(int i = 0; i < transform.childCount; i++)
		{

			transform.GetChild(i).gameObject.SetActive(false);
			transform.GetChild(i).transform.localPosition = m_BallOriPos;
		}
	}
}
