using UnityEngine;

public class ClickAllRepairGo : MonoBehaviour
{


	/// <summary>
	/// Sends the repair request for the "equiped" set, then marks the equipment and the accessories
	/// for all-repair.
	/// </summary>
	void OnClick()
	{
		//장착 아이템과 악세사리 모두를 수리하기 위해서 equiped - 장착, 악세서리에 해당되는 아이템을 보내서 수리를 한다.

		PacketSender tPacketSend = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		tPacketSend.SendMyItemRepairInfo("equiped", eScene.SCENE_REPAIR_OK);
		SharedObject2.GetInstance().m_AllRepariEquip = true;
		SharedObject2.GetInstance().m_AllRepqriAcc = true;
	}


}
