using UnityEngine;

enum eSound
{
	/// <summary>
	/// Internal enum; names are labels only, and values run up from 0 in declaration order.
	/// </summary>
	_0,	//"<Frontend>_Alive_H.ogg"
	_1,	//"<Frontend>_BaetgguriPlayer2_D.ogg"
	_2,	//"<Frontend>_BaetgguriPlayer_D.ogg"
	/// <summary>
	/// Gaps in the names do not skip values: _7 is 3, and (eSound)7 yields _14.
	/// </summary>
	_7,	//"<Frontend>_ChangeButton_D.ogg"
	_8,	//"<Frontend>_CheckButton_D.ogg"
	_11,//"<Frontend>_DailyQuest_D.ogg"
	_13,//"<Frontend>_DecisionButton4_D.ogg"
	_14,//"<Frontend>_DecisionButton3_D.ogg"
	_16,//"<Frontend>_DecisionButton1_D.ogg"
	_18,//"<Frontend>_GetCryp1_D.ogg"
	_19,//"<Frontend>_GetCryp2_D.ogg"
	_21,//"<Frontend>_Home_Cast2_B.ogg"                               
	_22,//"<Frontend>_Home_Cast_B.ogg"                 
	_27,//"<Frontend>_Login_D.ogg"
	_31,//"<Frontend>_MagnificationButton_D.ogg"
	_32,//"<Frontend>_MapIn_Background_A.ogg"
	_34,//"<Frontend>_MenuClose_D.ogg"
	_35,//"<Frontend>_MenuImpact2_D.ogg"
	_37,//"<Frontend>_MenuMinimize_D.ogg"
	_39,//"<Frontend>_MenuMove_D.ogg"
	_45,//"<Frontend>_MenuSliding_D.ogg"               
	_46,//"<Frontend>_MenuSound_D.ogg"                 
	_47,//"<Frontend>_NonDesicion_A.ogg"
	_50,//"<Frontend>_OnTouchFishGrab_D.ogg"
	_55,//"<Frontend>_Start_D.ogg"
	_60,//"<Frontend>_WheelRotateFast_C.ogg"
	/// <summary>
	/// Entries from _66 on carry Ingame clip names; earlier ones carry Frontend names.
	/// </summary>
	_66,//"<Ingame>_(%)Jerk Warning_A.ogg"
	_67,//"<Ingame>_(%)PH_D.ogg"
	_68,//"<Ingame>_(%)SubTension_D.ogg"
	_69,//"<Ingame>_(%)Suspended Hold_D.ogg"          
	_70,//"<Ingame>_(%)Suspended Release_D.ogg"
	_71,//"<Ingame>_(%)Suspended Restart_F.ogg"
	_72,//"<Ingame>_(%)Time Out_A.ogg"
	_73,//"<Ingame>_(%)Warning_B.ogg"
	_74,//"<Ingame>_%GaugeRecovery_D.ogg"
	_75,//"<Ingame>_DustOut_C.ogg"
	_76,//"<Ingame>_FishingGrap_D.ogg"
	_77,//"<Ingame>_FishingGrap2_D.ogg"
	_78,//"<Ingame>_LandingFail_Dead_A.ogg"
	_79,//"<Ingame>_MainTension_A.ogg"
	_80,//"<Ingame>_MainTension_C.ogg"
	_81,//"<Ingame>_MainTension_D.ogg"
	_82,//"<Ingame>_MainTensionWarning_A.ogg"
	_86,//"<Ingame>_TensionAni_A.ogg"
	/// <summary>
	/// _95 is last, with value 44; appending keeps earlier values stable.
	/// </summary>
	_95,//"<Ingame>_TimerWarning_C.ogg"
}
