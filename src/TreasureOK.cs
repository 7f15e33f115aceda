/*
 * When the treasure is clicked, this marks the item as obtained, sends a treasure-open packet for
 * the current fish sequence and stops looping sound 21.
 */
using UnityEngine;

public class TreasureOK : MonoBehaviour {

    public enum Trigger {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease
    }

    public Trigger trigger;

    void OnClick()
    {
	    // 낚시성공을 체크한다.
	    SharedObject2.GetInstance().IsGetItem = true;

		// The sender is looked up by name under SceneManager on every click, so renaming either
		// object breaks this handler.
		PacketSender p1 = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();  
	    p1.SendTreasureOpen(SharedObject2.GetInstance().curFishSeq);
		
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(21);
    }

}
