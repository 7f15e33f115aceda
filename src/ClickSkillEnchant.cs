/*
 * Opens the skill enchant popup and fills it for the skill whose key is in
 * SharedObject2.m_CurSkillName. The icon and localised name come from a per-skill sprite and from
 * CConvertKorean.KoreaHashTable. Current and next duration and cooldown are copied from labels
 * already shown on cMyRoomPanel. Level, gold cost, coupon cost and coupon count are read from
 * SkillEnchantPrice static fields, so the popup shows whatever those hold at click time. Shared
 * flags mark this as a skill enchant rather than an item enchant, and the chosen name and icon are
 * stored in SharedObject2.
 */
using UnityEngine;
using System.Collections;

public class ClickSkillEnchant : MonoBehaviour {

	/// <summary>
	/// Root of the enchant popup. Every label, sprite and slider touched below is found beneath it,
	/// so it must be assigned.
	/// </summary>
	public GameObject m_PopUpEnchant = null ;
	public GameObject m_PopUpEnchantSuccess = null ;
	
	void OnClick()
	{
		// 镑剧家 UI 盔夯
		m_PopUpEnchant.SetActive(true) ;
		
		// 酒捞袍 啊傍 绊愧贸府 老窜 island 捞傈 cMyRoomPanel.cs俊辑 贸府 
		SharedObject2.GetInstance().m_ClickItemEnchant = false ;
		// 胶懦 啊傍捞 乔秦具 且乐栏骨肺 弊飘 茄促
		SharedObject2.GetInstance().m_ClickSkillEnchant = true ;
		
		// Expected keys are "up", "lar" and "down". Each key selects its own icon, name string and
		// effect and unit strings.
		string skillName = SharedObject2.GetInstance().m_CurSkillName ;
		// Stays empty for an unknown key. In that case the default branch leaves the icon sprite
		// and both name labels blank, but the popup, prices and flags are still set.
		string skillKor = "" ;
		string skillIconName = "" ;
		
		Hashtable koreaHashTable = CConvertKorean.KoreaHashTable ;
		
		cMyRoomPanel myRoomPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>() ;
		
		Debug.Log ( "skillName = " + skillName ) ;
		// The string keys differ per skill. "up" uses 41 for the name with 113 and 116, "lar" uses
		// 39 with 114 and 117, and "down" uses 40 with 115 and 118.
		switch( skillName )
		{
		case "up":
			skillIconName = "S_jerk" ;
			
			// Hashtable returns null for a missing key, so calling ToString on an absent entry
			// throws.
			skillKor = ( koreaHashTable[ "41" ].ToString () ) ;
			
			// The "before" values are copied from text already on cMyRoomPanel's labels, so that
			// panel must have been filled first or the popup shows stale text.
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("Labelvalue").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_UpSkillTimeObj.GetComponent<UILabel>().text ;
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("LabelCoolTimeValue").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_UpSkillCollTimeObj.GetComponent<UILabel>().text ;
			
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("LabelEffect1_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "113" ].ToString()) ;
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("Labelunit1_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "116" ].ToString()) ;
			
			// The effect and unit text is identical on both sides; only the value and cooldown
			// labels differ between before and after.
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("Labelunit2_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "116" ].ToString()) ;
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("LabelEffect2_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "113" ].ToString()) ;
			
			// The "after" column reads the panel's Next labels, which hold the values the skill
			// would have after enchanting.
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("Labelvalue2").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_UpSkillNextTimeObj.GetComponent<UILabel>().text ;
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("LabelCoolTimeValue2").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_UpSkillNextCollTimeObj.GetComponent<UILabel>().text ;
			
			break ;
			
		case "lar":
			skillIconName = "S_LRatk" ;
			
			skillKor = ( koreaHashTable[ "39" ].ToString () ) ;
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("Labelvalue").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_LeftRightSkillTimeObj.GetComponent<UILabel>().text ;
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("LabelCoolTimeValue").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_LeftRightCollTimeObj.GetComponent<UILabel>().text ;
			
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("LabelEffect1_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "114" ].ToString()) ;
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("Labelunit1_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "117" ].ToString()) ;
			
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("Labelunit2_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "117" ].ToString()) ;
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("LabelEffect2_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "114" ].ToString()) ;
			
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("Labelvalue2").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_LeftRightSkillNextTimeObj.GetComponent<UILabel>().text ;
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("LabelCoolTimeValue2").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_LeftRightSkillNextCollTimeObj.GetComponent<UILabel>().text ;
			
			break ;
			
		case "down":
			skillIconName = "S_pumping" ;
			
			skillKor = ( koreaHashTable[ "40" ].ToString () ) ;
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("Labelvalue").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_DownSkillTimeObj.GetComponent<UILabel>().text ;
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("LabelCoolTimeValue").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_DownSkillCollTimeObj.GetComponent<UILabel>().text ;
			
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("LabelEffect1_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "115" ].ToString()) ;
			m_PopUpEnchant.transform.FindChild("BeforeSkill").FindChild("Labelunit1_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "118" ].ToString()) ;
			
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("Labelunit2_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "118" ].ToString()) ;
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("LabelEffect2_1").gameObject.GetComponent<UILabel>().text = (koreaHashTable[ "115" ].ToString()) ;
			
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("Labelvalue2").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_DownSkillNextTimeObj.GetComponent<UILabel>().text ;
			m_PopUpEnchant.transform.FindChild("AfterSkill").FindChild("LabelCoolTimeValue2").gameObject.GetComponent<UILabel>().text = myRoomPanel.m_DownSkillNextCollTimeObj.GetComponent<UILabel>().text ;
			
			Debug.Log ( "m_DownSkillTimeObj = " + myRoomPanel.m_DownSkillTimeObj.GetComponent<UILabel>().text ) ;
			Debug.Log ( "m_DownSkillCollTimeObj = " + myRoomPanel.m_DownSkillCollTimeObj.GetComponent<UILabel>().text ) ;
			Debug.Log ( "m_DownSkillNextTimeObj = " + myRoomPanel.m_DownSkillNextTimeObj.GetComponent<UILabel>().text ) ;
			Debug.Log ( "m_DownSkillNextCollTimeObj = " + myRoomPanel.m_DownSkillNextCollTimeObj.GetComponent<UILabel>().text ) ;
			break ;
			
		default:
			break ;
		}
		
		// The skill-enchant scene is recorded in SharedObject2 as the current send scene.
		SharedObject2.GetInstance().SendScene = eScene.SCENE_MYROOM_SKILL_ENCHANT ;
		
		// Both icon objects are activated before their sprite names are set, so the icon shows
		// even if it was hidden by an earlier item enchant.
		m_PopUpEnchant.transform.FindChild("Panel_Item").transform.FindChild("ItemSkill").gameObject.SetActive(true) ;
		m_PopUpEnchant.transform.FindChild("Panel_Item_After").transform.FindChild("ItemSkill").gameObject.SetActive(true) ;
		
		// The same sprite is used before and after, because enchanting changes the skill's
		// numbers, not its icon.
		m_PopUpEnchant.transform.FindChild("Panel_Item").transform.FindChild("ItemSkill").gameObject.GetComponent<UISprite>().spriteName = skillIconName ;
		m_PopUpEnchant.transform.FindChild("Panel_Item_After").transform.FindChild("ItemSkill").gameObject.GetComponent<UISprite>().spriteName = skillIconName ;
		
		// 泅犁 具滚泼 饭骇
		m_PopUpEnchant.transform.FindChild("text_BeforeEnchant").gameObject.GetComponent<UILabel>().text = SkillEnchantPrice.m_CurEnchantLev ;
		// 扁荐 饭骇
		m_PopUpEnchant.transform.FindChild("text_AfterEnchant").gameObject.GetComponent<UILabel>().text = SkillEnchantPrice.m_NextEnchantLev ;
		
		// 棱老
		m_PopUpEnchant.transform.FindChild("text_Gold").gameObject.GetComponent<UILabel>().text = SkillEnchantPrice.m_CostGold ;
		// 付累醚俊 气绢
		m_PopUpEnchant.transform.FindChild("text_Coupon").gameObject.GetComponent<UILabel>().text = SkillEnchantPrice.m_CostEnchantCoupon ;
		// 泅犁 焊嚼
		m_PopUpEnchant.transform.FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = 0.0f ;
		
		// The skill name is likewise the same in both columns.
		m_PopUpEnchant.transform.FindChild("text_Item_name").gameObject.GetComponent<UILabel>().text = skillKor ;
		m_PopUpEnchant.transform.FindChild("text_Item_name_next").gameObject.GetComponent<UILabel>().text = skillKor ;
		
		SharedObject2.GetInstance().g_EnchantSkillKorName = skillKor ;
		SharedObject2.GetInstance().g_EnchantSkillIcon = skillIconName ;
		
		// Done last, after the popup is filled. It is also public, so the coupon count can be
		// refreshed later without rebuilding the popup.
		SetEnchantCuponCnt( ) ;
		
		// 蝶肺款 府胶 功旅老 锭
		if( SharedObject2.GetInstance().g_MyRoomSkillEnchantTutorial )
		{
			// During the skill enchant tutorial, hides step Enchant2 and shows step Enchant3.
			GameObject.Find("Tutorial").transform.FindChild ( "Camera/Anchor/Skill_Enchant/Enchant2" ).gameObject.SetActive ( false ) ;
			GameObject.Find("Tutorial").transform.FindChild ( "Camera/Anchor/Skill_Enchant/Enchant3" ).gameObject.SetActive ( true ) ;
		}
	}
	
	/// <summary>
	/// Writes only the coupon count label, taking SkillEnchantPrice.m_CurEnchantCouponCnt as it
	/// stands when called.
	/// </summary>
	public void SetEnchantCuponCnt( )
	{
		m_PopUpEnchant.transform.FindChild("Panel_Mycoupon").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = SkillEnchantPrice.m_CurEnchantCouponCnt ;
		
	}
}
