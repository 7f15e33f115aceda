// 낚시 상태 값 

public enum FishingStateValue
{
	/// <summary>
	/// Values run 0 to 9 in declared order; FISHING_READY is also the default.
	/// </summary>
	FISHING_READY ,						// 미끼 준비 
	FISHING_CASTING,					// 캐스팅 한다 
	FISHING_CATCH_SUCCESS ,				// 입질 있다
	FISHING_CATCH_FAIL ,				// 입질에 실패했다 
	FISHING_FIGHTING ,					// 파이팅 중이다 
	FISHING_FIGHTING_FAIL,				// 파이딩 중 실패 
	FISHING_FIGHTING_SUCCESS,			// 파이딩 성공 
	FISHING_FIGHTING_RETRY,				// 파이딩 실패로 인한 다시 입질하기 
	FISHING_LANDING_RELEASE,			// 착지 성공 후 보내주기 
	FISHING_NOT_FISHING,				// 익스텐션에서 낚시터 입장 실패로 인한 상태값
}
