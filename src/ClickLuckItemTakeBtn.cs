/*
 * Handles the take button. While a CreateLuckBall object exists and IsGetItem is false, it hides
 * and resets the created balls, may create the next ball of a five-ball draw, and reports quest
 * "7". On the raid fish type inside Ingame, it also swaps which result buttons are visible.
 */
using UnityEngine;

//획득 버튼
public class ClickLuckItemTakeBtn : MonoBehaviour
{
	private int m_BallCnt = 1;

	private void OnClick()
	{
		//뽑은 볼 정보가 멀티이고, 하나 보여준 씬에서만 다 보여준 후 처리
		// 획득 , 추가 처리
		if(GameObject.Find("CreateLuckBall")) 
		{
			if(!SharedObject2.GetInstance().IsGetItem)
			{
				LuckDataSetting luckDataSetting = GameObject.Find("LuckData").GetComponent<LuckDataSetting>();			
				StartLuckMachine startLuckMachime = GameObject.Find("luckyball__machine").transform.FindChild("BallCtrlBox").GetComponent<StartLuckMachine>();

				GameObject.Find("CreateLuckBall").GetComponent<InitCreateBall>().Init();

				// Clicks with m_BallCnt at 1 to 4 create another ball and raise it, up to 5; the
				// next click sees 5, creates none and resets it to 1, so one five-ball draw spans
				// five clicks.
				if(SharedObject2.GetInstance().m_LuckCnt.CompareTo("5") == 0 && m_BallCnt <= 4)
				{
					startLuckMachime.CreateLuckBall();
					m_BallCnt++;
				}
				else
				{
					m_BallCnt = 1;
				}

				// 럭키볼 보상수령 버튼 클릭
				GlobalFunc.QuestExec("7", false, string.Empty);
			}

			//fish이면 결과창
			if(SharedObject2.GetInstance().curFishType == "raid")
			{
				if(GameObject.Find("Ingame"))
				{
					GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Aqua").gameObject.SetActive(true);
					GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Item Take").gameObject.SetActive(false);
					GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_OK").gameObject.SetActive(false);
					GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_sell").gameObject.SetActive(true);
				}
			}
			
		}
	}
}
