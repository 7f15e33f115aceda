using UnityEngine;
using System;


/// <summary>
/// 툴팁 : 스테이지 지역별 NPC 설명 대사
/// </summary>
public class Tooltip : MonoBehaviour
{	
	public GameObject NpcTip;
	public int numberRegion = 0;		//	1210일때 1 1220일때 2 101레이드일때 101 튜토지역일때 0입니다.	
	private	string numberStage;
	private	string numberLevel;

	// 이전에 지역찾는 함수를 거쳐간 스테이지 이름 ( endless World - 한 씬에서 있을떄 한문장만 나오도록 설정 )
	private string prevStageName = string.Empty;	
	
	/// <summary>
	/// Runs every frame. DisplayToolTip only rewrites the label when the centred item changes.
	/// </summary>
	void Update()
	{
		// 툴팁 관리 : 매 프레임 DisplayToolTip 호출
		DisplayToolTip();
	}

	/// <summary>
	/// Maps the centred Stage_Item1..4 to tooltip index 1..4. Any other name leaves the label text
	/// as it was. It assumes UIGrid and its centred object exist, so calling it without them throws
	/// NullReferenceException.
	/// </summary>
	public void RegionOfStage( int _numberRegion)	// 지역을 찾아주고 지역을 어떤 스토리 번호인지 알려줍니다.
	{
		string CenterObjectname = GameObject.Find("UIGrid").GetComponent<UICenterOnChildEx>().centeredObject.name;
		GameObject whereIamGameObject = GameObject.Find("UIGrid").GetComponent<UICenterOnChildEx>().centeredObject;
		if(CenterObjectname.CompareTo("Stage_Item1") == 0)
		{
			// 첫번째 지역의 번호는 1210	
			string regionstage = GameObject.Find("SceneManager").GetComponent<ToolTipSpeech>().GetTooltipRegionStage(System.Convert.ToInt32(_numberRegion),1);
			this.gameObject.GetComponent<Tooltip>().NpcTip.GetComponent<UILabel>().text = regionstage;
		} 
		else if(CenterObjectname.CompareTo("Stage_Item2") == 0)
		{
			// 두번째 지역의 번호는 1220
			string regionstage = GameObject.Find("SceneManager").GetComponent<ToolTipSpeech>().GetTooltipRegionStage(System.Convert.ToInt32(_numberRegion),2);
			this.gameObject.GetComponent<Tooltip>().NpcTip.GetComponent<UILabel>().text = regionstage;
		} 
		else if(CenterObjectname.CompareTo("Stage_Item3") == 0)
		{
			// 세번째 지역 번호는 1230
			string regionstage = GameObject.Find("SceneManager").GetComponent<ToolTipSpeech>().GetTooltipRegionStage(System.Convert.ToInt32(_numberRegion),3);
			this.gameObject.GetComponent<Tooltip>().NpcTip.GetComponent<UILabel>().text = regionstage;
		} 
		else if(CenterObjectname.CompareTo("Stage_Item4") == 0)
		{
			// 네번째 지역 번호는 1240
			string regionstage = GameObject.Find("SceneManager").GetComponent<ToolTipSpeech>().GetTooltipRegionStage(System.Convert.ToInt32(_numberRegion),4);
			this.gameObject.GetComponent<Tooltip>().NpcTip.GetComponent<UILabel>().text = regionstage;
		} 
	}

	public void DisplayToolTip()		// 스테이지에 들어가면 지역에 따라 설명해주는 툴팁	( 툴팁 생성은 ToolTipSpeech.cs에서 )
	{
		if( GameObject.Find("UIGrid") != null
		   &&GameObject.Find("UIGrid").GetComponent<UICenterOnChildEx>().centeredObject != null) // UIGrid 는 프리팹이 아니여서 코드짤때에 이것을 검사 안하면 오류 날 수 있다.
		{
			string CenterObjectname = GameObject.Find("UIGrid").GetComponent<UICenterOnChildEx>().centeredObject.name;
			GameObject whereIamGameObject = GameObject.Find("UIGrid").GetComponent<UICenterOnChildEx>().centeredObject;

			// prevStageName starts empty, so the first centred item found always triggers a
			// refresh.
			if(prevStageName.CompareTo(CenterObjectname) != 0)			// 중앙 스테이지가 바뀌었을 때만 툴팁 갱신
			{
				// Stored before the region check, so a region with no tooltip is not looked up
				// again each frame.
				prevStageName = CenterObjectname;

				//지역을 번호를찾는 번호
				if(numberRegion == 1)
				{
					RegionOfStage(numberRegion); 
				} 
				else if(numberRegion == 2)
				{
					RegionOfStage(numberRegion);
				}
				else if(numberRegion == 3)
				{
					RegionOfStage(numberRegion);
				}
				else if(numberRegion == 4)
				{
					RegionOfStage(numberRegion);
				}
				else if(numberRegion == 5)
				{
					RegionOfStage(numberRegion);
				}
				else if(numberRegion == 6)
				{
					RegionOfStage(numberRegion);
				}
				else if(numberRegion == 101)			// 101레이드
				{
					RegionOfStage(numberRegion);		//ToolTipSpeech.cs 에서 처리
				}
			}
		}
	}
}
