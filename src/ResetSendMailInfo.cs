/// <summary>
///     Add this script right of the collider you want to check for clicks
///     This will use UICamera to make call functions depending on user input
/// </summary>
using UnityEngine;

/// <summary>
/// On click, returns the mail compose form in MailBoxObj to its placeholder state.
/// </summary>
public class ResetSendMailInfo : MonoBehaviour
{
	public enum Trigger
	{
        OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger;

	private void OnClick()
	{
		// The nickname and title labels go back to their placeholder texts.
		GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SendUserNick.GetComponent<UILabel>().text = "請輸入玩家暱稱";
		GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().MailTitle.GetComponent<UILabel>().text = "내용을 입력하세요.";
		
		// Hides the attachment icon slots under SelectIcon, so no item appears selected.
		GameObject SlotObj = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon;        
		SlotObj.transform.Find("ItemRod").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemFishinggut").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemBait").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemGbait").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemFloat").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemHair").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemUpper").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemPants").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemAccessory").gameObject.SetActive(false);
		
		GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectItemName.GetComponent<UILabel>().text = "첨부 아이템을 선택하세요.";
		// The gold label gets the same placeholder text that SendMail compares against, so a send
		// right after this reset passes an empty gold amount.
		GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectItemReqGold.GetComponent<UILabel>().text = "청구 금액을 입력하세요.";
	}
}
