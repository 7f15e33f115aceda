/// <summary>
///     Add this script right of the collider you want to check for clicks
///     This will use UICamera to make call functions depending on user input
/// </summary>
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Send button for the mail form. The content must differ from both empty text and the localized
/// default text.
/// </summary>
public class SendMail : MonoBehaviour
{
	public enum Trigger
	{
        OnClick,  //click스크립트를 GameObject에  Add Component해서 사용한다.
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
    }
	
	public Trigger trigger;

    string defaultText = string.Empty; 

    // Use this for initialization
	void Start ()
    {
        Hashtable KoreaHashTable = CConvertKorean.KoreaHashTable;
        // Reads key "182" from the Korean table. It both fills the input label and serves as the
        // "nothing typed" marker in OnClick.
        defaultText = KoreaHashTable["182"].ToString();

        GameObject.Find("UI Root (2D)/Camera/Anchor/Panel_popup/Panel_write/Panel_txttap2").transform.FindChild("Input/Label").GetComponent<UILabel>().text = defaultText;
    }

    void OnClick()
    {
        string MailContentsStr = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().MailContents.GetComponent<UILabel>().text;

        // Content that is empty or equal to the default text shows popup "180" and sends nothing.
        if (MailContentsStr != string.Empty && MailContentsStr != defaultText)
        {
            PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

			string UserName = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SendUserNick.GetComponent<UILabel>().text;			
			string reqGold = string.Empty;
			// When the label still shows the placeholder set by ResetSendMailInfo, an empty string
			// is sent as the requested gold.
			if(GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectItemReqGold.GetComponent<UILabel>().text.CompareTo("청구 금액을 입력하세요.")!=0)
			{
				reqGold = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectItemReqGold.GetComponent<UILabel>().text;
			}
			else
			{
				reqGold = string.Empty;
			}
	
            
			// The second argument is always empty. The item seq is whatever MailItemSelect last
			// stored, or its initial value if nothing was picked.
			PS.SendMail(UserName, string.Empty, MailContentsStr, SharedObject.GetInstance().MailSelectItemSeq, reqGold);
        }
		else
		{
			GlobalFunc.LocalLanguagePopup("180");
		}
    }

}
