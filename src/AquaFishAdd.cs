using UnityEngine;

// 내 어항 화면의 물고기 (AquaManager). 어항을 바꿀 때 보이던 물고기를 지운다.
public class AquaFishAdd : MonoBehaviour
{
	public bool oneLimit2;		// 물고기 목록 중복 처리 방지

	// 물고기 모델과 물고기 목록 줄을 모두 지운다
	public void ClearAquarium()
	{
		AquariumManager aquaMgr = GetComponent<AquariumManager>();
		for (int i = 0; i < aquaMgr.m_FishCrowd.transform.childCount; i++)
			Destroy(aquaMgr.m_FishCrowd.transform.GetChild(i).gameObject);
		for (int i = 0; i < aquaMgr.FishGrid.transform.childCount; i++)
			Destroy(aquaMgr.FishGrid.transform.GetChild(i).gameObject);
	}
}
