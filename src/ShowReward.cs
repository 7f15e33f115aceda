/*
 * On click, sends the show-reward packet through the scene's PacketSender, then hides the new-mail
 * marker on the event UI's reward button.
 */
using UnityEngine;

public class ShowReward : MonoBehaviour {
	public enum Trigger {
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	};
	public Trigger trigger;

	private void OnClick() {
        // Objects are looked up by name on each click, so a renamed object makes the lookup return
        // null and the call throw.
        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendEventAquaShowReward();
        GameObject.Find("EventAquaUI").GetComponent<EventAquaUI>().btn_reward.transform.Find("Sprite (bg_newmail)").gameObject.SetActive(false);
	}
	
}
