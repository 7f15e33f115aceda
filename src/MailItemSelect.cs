/*
 * Selects an attachment in the mail compose UI, using the MailItemComp on the clicked object. On
 * click it closes the MailBoxObj item list and hides all nine category icons under SelectIcon. It
 * then shows the item's name and stores its seq in SharedObject.MailSelectItemSeq, the value
 * SendMail passes to PacketSender.SendMail. Finally it shows the one icon slot matching the item's
 * ctg and sets that slot's sprite to the item's icon.
 */
using UnityEngine;


/// <summary>
///     Add this script right of the collider you want to check for clicks
///     This will use UICamera to make call functions depending on user input
/// </summary>
public class MailItemSelect : MonoBehaviour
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

    private void OnClick()
    {
        Debug.Log("MailItemSelect"); 

        // The item list closes as soon as an item is picked.
        GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().ItemList.SetActive(false);

        GameObject SlotObj = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon;        
		// All nine slots are cleared first, so after an earlier selection only the icon for the
		// new item's category stays visible.
		SlotObj.transform.Find("ItemRod").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemFishinggut").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemBait").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemGbait").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemFloat").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemHair").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemUpper").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemPants").gameObject.SetActive(false);
		SlotObj.transform.Find("ItemAccesory").gameObject.SetActive(false);
        
        GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectItemName.GetComponent<UILabel>().text = this.GetComponent<MailItemComp>().itemname;
		// The seq is stored for every click, including items whose ctg lies outside "0" to "8".
		SharedObject.GetInstance().MailSelectItemSeq = this.GetComponent<MailItemComp>().seq;

		// Ctg "0" to "8" map in order to Rod, Fishinggut, Bait, Gbait, Float, Hair, Upper, Pants
		// and Accesory. For example, ctg "4" shows ItemFloat with the item's icon. Any other ctg
		// leaves every slot hidden, while the name label and stored seq are still updated.
		if(this.GetComponent<MailItemComp>().ctg=="0")
		{
			// This looks up MailBoxObj again and reaches the same slot that SlotObj cleared above.
			GameObject ItemRod = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon.transform.Find("ItemRod").gameObject;
			ItemRod.SetActive(true);

			ItemRod.GetComponent<UISprite>().spriteName = this.GetComponent<MailItemComp>().icon;
		}
		else if(this.GetComponent<MailItemComp>().ctg=="1")
		{
			GameObject ItemFishinggut = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon.transform.Find("ItemFishinggut").gameObject;
			ItemFishinggut.SetActive(true);

			ItemFishinggut.GetComponent<UISprite>().spriteName = this.GetComponent<MailItemComp>().icon;
		}
		else if(this.GetComponent<MailItemComp>().ctg=="2")
		{
			GameObject ItemBait = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon.transform.Find("ItemBait").gameObject;
			ItemBait.SetActive(true);
			
			ItemBait.GetComponent<UISprite>().spriteName = this.GetComponent<MailItemComp>().icon;
		}
		else if(this.GetComponent<MailItemComp>().ctg=="3")
		{
			GameObject ItemGbait = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon.transform.Find("ItemGbait").gameObject;
			ItemGbait.SetActive(true);
			
			ItemGbait.GetComponent<UISprite>().spriteName = this.GetComponent<MailItemComp>().icon;
		}
		else if(this.GetComponent<MailItemComp>().ctg=="4")
		{
			GameObject ItemFloat = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon.transform.Find("ItemFloat").gameObject;
			ItemFloat.SetActive(true);
			
			ItemFloat.GetComponent<UISprite>().spriteName = this.GetComponent<MailItemComp>().icon;
		}
		else if(this.GetComponent<MailItemComp>().ctg=="5")
		{
			GameObject ItemHair = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon.transform.Find("ItemHair").gameObject;
			ItemHair.SetActive(true);
			
			ItemHair.GetComponent<UISprite>().spriteName = this.GetComponent<MailItemComp>().icon;
		}
		else if(this.GetComponent<MailItemComp>().ctg=="6")
		{
			GameObject ItemUpper = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon.transform.Find("ItemUpper").gameObject;
			ItemUpper.SetActive(true);
			
			ItemUpper.GetComponent<UISprite>().spriteName = this.GetComponent<MailItemComp>().icon;
		}
		else if(this.GetComponent<MailItemComp>().ctg=="7")
		{
			GameObject ItemPants = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon.transform.Find("ItemPants").gameObject;
			ItemPants.SetActive(true);
			
			ItemPants.GetComponent<UISprite>().spriteName = this.GetComponent<MailItemComp>().icon;
		}
		else if(this.GetComponent<MailItemComp>().ctg=="8")
		{
			GameObject ItemAccesory= GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SelectIcon.transform.Find("ItemAccesory").gameObject;
			ItemAccesory.SetActive(true);
			
			ItemAccesory.GetComponent<UISprite>().spriteName = this.GetComponent<MailItemComp>().icon;
		}
    }
}
