// 낚시 시스템에서 사용되는 상태 정보 
public enum eFightingFishState
{
	/// <summary>
	/// None is 0; Hide is last at 5, so appending keeps values stable.
	/// </summary>
	eFightingFishState_None,
	eFightingFishState_Normal,
	eFightingFishState_Grogy,
    eFightingFishState_Rage,
    eFightingFishState_Crazy,
    eFightingFishState_Hide,
}
