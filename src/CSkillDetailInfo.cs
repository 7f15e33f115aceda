using UnityEngine;

// 기술이 붙은 의상(헤어, 장신구: 카테고리 5, 8)의 상세 정보. 의상 상세 화면(CCosDetailInfo)과 같은 칸을 쓴다.
public class CSkillDetailInfo : MonoBehaviour
{
	public void ShowDetail()
	{
		GetComponent<CCosDetailInfo>().ShowDetail();
	}
}
