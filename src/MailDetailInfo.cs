/*
 * Opens a mail row: stores its seq as selectmailseq and sends a read request. It then shows
 * RecvMailInfo filled with the sender ID and contents, and keeps the sender ID for the reply in
 * MailBoxReMail.
 */
using UnityEngine;

public class MailDetailInfo : MonoBehaviour {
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
		MailBoxObj MailBoxObj = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>();
        // MailDelete reads this seq, so it must name the row that was opened.
        SharedObject2.GetInstance().selectmailseq = GetComponent<MailComp>().seq;

		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMailRead(GetComponent<MailComp>().seq);

		MailBoxObj.RecvMailInfo.SetActive(true);

        // 메일 발신자 정보
        MailBoxObj.RecvMailInfo.transform.Find("Panel_txttap1").transform.Find("Label_name").gameObject.GetComponent<UILabel>().text = GetComponent<MailComp>().ID;

        // 메일 내용
        MailBoxObj.RecvMailInfo.transform.Find("Panel_txttap2").GetComponent<MailIn>().desc.GetComponent<UILabel>().text = GetComponent<MailComp>().contents;

        //답장할 때 사용할 닉네임 기억해두기
        SharedObject2.GetInstance().MailDetailUserName = GetComponent<MailComp>().ID;
	}
}
