/*
 * In-game phases from ready through casting, fighting, landing and result, numbered 0 to 11 in
 * declared order.
 */
using UnityEngine;

public enum eIngameState
{
	eIngameState_Ready,
	eIngameState_Casting,
	eIngameState_Waiting,
	eIngameState_Cham,
	eIngameState_ChamFail,
	eIngameState_ChamSuccess,
	eIngameState_Fighting,
	eIngameState_FighingFail,
	eIngameState_Landing,
	eIngameState_Result,
	eIngameState_LandingX,
	eIngameState_LandingR
}
