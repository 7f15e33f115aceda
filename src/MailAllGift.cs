/*
 * Claims the items of every mail in MailUIGrid, one request at a time. OnClick raises the shared
 * flags and shows either a loading panel or, for an empty grid, a popup. Update then calls
 * SendMailGet once each time g_MainAllGet_NextGet is true, clearing the flag first, and
 * SendMailGet sends the MailComp seq of the next row.
 */
using UnityEngine;

public class MailAllGift : MonoBehaviour {
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger = Trigger.OnClick;
	
	/// <summary>
	/// Index of the next grid row to claim; OnClick resets it to 0, and so does the step after the
	/// last row.
	/// </summary>
	private int m_MailIndexNum;
	
	void Update () {
		if(SharedObject2.GetInstance().g_MailAllGet){
			if(SharedObject2.GetInstance().g_MainAllGet_NextGet){
				SharedObject2.GetInstance().g_MainAllGet_NextGet = false;
				SendMailGet();			
			}
		}
	}
	
	void OnClick()
	{ 
		SharedObject2.GetInstance().g_MailAllGet = true;
		m_MailIndexNum = 0;
		SharedObject2.GetInstance().g_MainAllGet_NextGet = true;
		
		GameObject grid = GameObject.Find("MailUIGrid");
		int girdcnt = grid.transform.childCount;
		if(girdcnt <= 0)
		{
			GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.SetActive(true);
			GameObject.Find("Popup_Basic").transform.FindChild("Camera/Anchor/popup_a-1/text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["121"].ToString();
		}
		else
		{
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Panel_Load").gameObject.SetActive(true);
		}
		Debug.Log("Done???????????");
	}
	
	private void SendMailGet()
	{
		GameObject grid = GameObject.Find("MailUIGrid");
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		Debug.Log("*** SendMailGet().m_MailIndexNum:" + m_MailIndexNum);
		// This is the same as index < childCount. With 3 rows, indexes 0 to 2 send and index 3
		// ends the run. With 0 rows the first call ends it, hiding the loader and requesting the
		// gift list again.
		if(m_MailIndexNum <= grid.transform.childCount-1)
		{
			string ParSeq = grid.transform.GetChild(m_MailIndexNum).GetComponent<MailComp>().seq;
			Debug.Log("Get seq:" + ParSeq);
			packetSender.SendMailItemGet(ParSeq);
			m_MailIndexNum++;
		}
		else
		{
			m_MailIndexNum = 0;
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Panel_Load").gameObject.SetActive(false);
			
			packetSender.SendMailGiftList();
		}
	}
}
