/*
 * Opens the quest popup for a quest icon. A click is accepted only when the debounce timer,
 * counted down in Update, is at zero, and the click then restarts the timer at 0.5 seconds. The
 * MainQuestBtn object shows a main quest through the static ShowMainQuest, matched on world, stage
 * and number. Any other object is treated as a daily quest and looked up by ID. Both paths mark
 * the quest enabled and not yet succeeded, overlay progress from the static enabled-quest lists,
 * and show the popup with its other panels hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class IconQuestShow : MonoBehaviour
{
	public enum Trigger
	{
		OnClick = 0,
		OnMouseOver = 1,
		OnMouseOut = 2,
		OnPress = 3,
		OnRelease = 4,
	}
	public Trigger trigger;
	
	public const float DEFAULT_CLICKDELAY = 0.5f;
	/// <summary>
	/// Seconds left before another click is accepted; SetDelay can set it directly, and Update
	/// clamps it to 0 once it runs out.
	/// </summary>
	public float delayClickTime = 0;
	
	void Update()
	{
		if( delayClickTime > 0 )
			delayClickTime -= Time.deltaTime;
		else
			delayClickTime = 0;
	}
	
	public static void ShowMainQuest( string world, string stage, string num )
	{
		// While g_RaidGoBtn is set, the quest button panel is hidden if the top UI root exists,
		// and no popup opens.
		if( SharedObject2.GetInstance( ).g_RaidGoBtn )
		{
			if(GameObject.Find("top_UI Root (2D)") != null) {
				GameObject.Find("top_UI Root (2D)").transform.FindChild("top_UI Root (2D)/Anchor/Panel_Questbtn").gameObject.SetActive(false);
			}
			return;
		}
		SharedObject2.GetInstance().prevQuestList = "main";
		string world_in = world;
		string stage_in = stage;
		string num_in = num;
		Debug.Log ("w : " + world + " s : " + stage + " n : " + num );
		QuestInfo info = null;
		List< QuestInfo > list = GameObject.Find( "SceneManager" ).GetComponent<QuestInfos>( ).GetQuestList();
		// The loop has no break, so when there are duplicate matches the last one wins.
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].world.CompareTo(world_in) != 0)
				continue;
			if (list[i].stage.CompareTo(stage_in) != 0)
				continue;
			if (list[i].num.CompareTo(num_in) != 0)
				continue;
			info = list[i];
		}
		info.enable = "Y";
		info.success = "N";
		
		// Progress from the enabled list overrides the defaults just set; for example, a matching
		// entry with success "Y" replaces the "N".
		for( int i = 0; i < QuestInfos.EnableQuestlist.Count; i++ )
		{
			EnableQuestInfo enableQuestInfo = QuestInfos.EnableQuestlist[ i ];
			if( enableQuestInfo.region_id == world_in && enableQuestInfo.stage_id == stage_in && enableQuestInfo.quest_num == num_in )
			{
				info.curr_num = enableQuestInfo.curr_num;
				info.success = enableQuestInfo.success;
			}
		}
		
		GameObject globalquest = GameObject.Find( "GlobalQuest" ).GetComponent<GlobalQuest>( ).globalquest;
		globalquest.SetActive( true );
		globalquest.transform.Find("PanelSideBlack").gameObject.SetActive( true );
		// SelectQuestPopup runs before SetQuestInfo, and the sibling panels are switched off after
		// the info is set.
		globalquest.GetComponent< Quest >( ).SelectQuestPopup( );
		globalquest.GetComponent< Quest >( ).SetQuestInfo( true, info );
		globalquest.transform.Find("Popup").gameObject.SetActive( false );
		globalquest.transform.Find("Panel_background").gameObject.SetActive( false );
		globalquest.transform.Find("Panel_Main1").gameObject.SetActive( false );
		globalquest.transform.Find("Panel_Main2").gameObject.SetActive( false );
		globalquest.transform.Find("Panel_daily").gameObject.SetActive( false );
		{
			//메인 퀘스트 팝업 보상아이템 등급틀 교체
			GameObject iconitembox = globalquest.transform.FindChild("popup_mainbasic/Panel_reward/Panel_item/Sprite (itembox_normal)").gameObject;
			// The reward frame sprite is chosen from the quest's reward grade.
			iconitembox.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(info.m_RewardItemGrade);
			Debug.Log ("SharedObject2.GetInstance().g_QuestRewardItemGrade = " + SharedObject2.GetInstance().g_QuestRewardItemGrade);
		}
	}

	public void SetDelay(float tTime)
	{
		delayClickTime = tTime;
	}
	
	void OnClick( )
	{
		// A zero timer accepts the click and restarts the delay; any remaining time drops the
		// click.
		if(delayClickTime == 0)
			delayClickTime = DEFAULT_CLICKDELAY;
		else
			return;
				
		if( this.name == "MainQuestBtn" )
		{
			string world = this.GetComponent<MainQuestIconComp>().world;
			string stage = this.GetComponent<MainQuestIconComp>().stage;
			string num = this.GetComponent<MainQuestIconComp>().num;
			
			ShowMainQuest( world, stage, num );
		}
		else
		{
			SharedObject2.GetInstance().prevQuestList = "daily";
			string questID = this.GetComponent<SubQuestIconComp>().quest_id;
			SharedObject2.GetInstance().SelectedQuestSeq = this.GetComponent< SubQuestIconComp >( ).quest_seq;
			
			QuestInfo info = GameObject.Find( "SceneManager" ).GetComponent<DailyQuests>( ).GetQuestInfo( questID );
			info.enable = "Y";
			info.success = "N";
			
			// Daily progress also copies exp, skip price and the clear flag, while the success
			// default stays "N".
			for( int i = 0; i < QuestInfos.EnableSubQuestlist.Count; i++ )
			{
				SubQuestInfo subQuestInfo = QuestInfos.EnableSubQuestlist[ i ];
				if( subQuestInfo.quest_id == questID )
				{
					info.curr_num = subQuestInfo.curr_num;
					info.exp = subQuestInfo.exp;
					info.skip_price = subQuestInfo.skip_price;
					info.clear = subQuestInfo.success;
				}
			}
			
			GameObject globalquest = GameObject.Find( "GlobalQuest" ).GetComponent<GlobalQuest>( ).globalquest;
			globalquest.SetActive( true );
			globalquest.transform.Find("PanelSideBlack").gameObject.SetActive( true );
			globalquest.GetComponent< Quest >( ).SelectQuestPopup( );
			globalquest.GetComponent< Quest >( ).SetQuestInfo( false, info );
			globalquest.transform.Find("Popup").gameObject.SetActive( false );
			globalquest.transform.Find("Panel_background").gameObject.SetActive( false );
			globalquest.transform.Find("Panel_Main1").gameObject.SetActive( false );
			globalquest.transform.Find("Panel_Main2").gameObject.SetActive( false );
			globalquest.transform.Find("Panel_daily").gameObject.SetActive( false );
		}
	}
}
