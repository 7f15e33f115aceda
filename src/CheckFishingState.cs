/*
 * Holds the current fishing state for other code to query. Entering FISHING_READY also copies the
 * current bait ID and quantity into SharedObject2 and switches the in-game auto-fishing panel's
 * buttons to on.
 */
using UnityEngine;

public class CheckFishingState : MonoBehaviour 
{
	FishingStateValue m_CurrFishingState; 

	public void SetCurrFishingState( FishingStateValue value )
	{
		m_CurrFishingState = value;

		// 낚시 시작 할 때 (미끼 넣을 때) 이 미끼, 이 수량 기억
		if( value == FishingStateValue.FISHING_READY )
		{	
			SharedObject2.GetInstance().SavedBaitID = FishingSupplyInfo.m_BaitID;
			SharedObject2.GetInstance().SavedBaitQty = FishingSupplyInfo.m_BaitQty;


			// 옵션창 변경
			GameObject ob_AutoOption = GameObject.Find("Panel_Autofishing_Ingame");
			// Without the panel, only the bait values are saved.
			if(ob_AutoOption != null)
			{	
				ob_AutoOption.transform.Find("Button_off").gameObject.SetActive(false);
				ob_AutoOption.transform.Find("Button_on").gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// True only when the stored state equals the given value.
	/// </summary>
	public bool CheckFishingStageByStateValue( FishingStateValue value )
	{
		if( m_CurrFishingState == value )
			return true;

		return false;
	}
}
