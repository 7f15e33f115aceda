using UnityEngine;

// 친구 어항의 팝업 모음 ("popup")
public class AquaPopup : MonoBehaviour
{
	public GameObject InGameQuestion;	// 물고기 낚시 확인 팝업
}
