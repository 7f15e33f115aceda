using UnityEngine;

/// <summary>
/// UICenterOnChild 확장 : 드래그 중에도 가운데에 가장 가까운 자식을 centeredObject 로 알려준다.
/// (Tooltip 이 매 프레임 centeredObject 를 보고 툴팁을 바꾼다)
/// </summary>
public class UICenterOnChildEx : UICenterOnChild
{
	void LateUpdate()
	{
		Transform closest = Closest();
		if( closest != null )
			mCenteredObject = closest.gameObject;
	}
}
