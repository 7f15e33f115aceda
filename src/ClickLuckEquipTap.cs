/*
 * Holds a panel reference and, on click, finds the PacketSender under SceneManager.
 */
using UnityEngine;

public class ClickLuckEquipTap : MonoBehaviour
{

	public GameObject m_PanelTap;

    private void OnClick()
    {
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
    }
}
