/*
 * Deletes the mail last opened through MailDetailInfo, whose seq is in selectmailseq, and hides
 * the received-mail panel right after sending.
 */
using UnityEngine;

public class MailDelete : MonoBehaviour {
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick()
	{  
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMailDelete(SharedObject2.GetInstance().selectmailseq);
        
		GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().RecvMailInfo.SetActive(false);
	}
}
