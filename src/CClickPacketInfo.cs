using UnityEngine;

public class CClickPacketInfo : MonoBehaviour
{

	void OnClick()
	{
		
		// 패킷 보내기로 생성하는 턴이전에 깔끔하게 전부 지우고
		// 다시 만들어 낸다.
		// 문제 안일어나게.
		
		CMyShopManager tMyShop 	= GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		
		
		// Destroy is deferred to the end of the frame, so the child count stays stable during the
		// loop and every index is reached.
		for(int i=0; i<tMyShop.PackageGrid.transform.childCount; i++)
		{
			Destroy(tMyShop.PackageGrid.transform.GetChild(i).gameObject);
		}
				
		
		
		
		PacketSender mPacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		
		// The grid is cleared before the request so that the response does not add its items next
		// to the old ones.
		mPacketSender.SendShopItemInfo(SharedObject2.GetInstance().prod_id, false);
	}
}
