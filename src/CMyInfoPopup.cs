/*
 * Holds inspector-assigned references to the buy, sell and repair popup objects that the click
 * handlers toggle. ActiveSellOk swaps the sell menu for the sell-success popup.
 */
using UnityEngine;

public class CMyInfoPopup : MonoBehaviour 
{
    public GameObject BuyMenu;
    public GameObject BuyOk;
	// Sell 시작
    public GameObject SellMenu;
    public GameObject SellOk;
    public GameObject SellFail;
	// Sell 끝
	//Repair Start
	public GameObject AllRepair;
	public GameObject AllRepairOk;
	public GameObject Repair;
	public GameObject RepairOk;
	public GameObject RefairFail;
	//RepeirEnd
	
	public void ActiveSellOk()
	{
		SellMenu.SetActive(false);
		SellOk.SetActive(true);
	}
}
