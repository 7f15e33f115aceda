/// <summary>
/// NormalAqua is 0, so a default AquaKind value means the main aquarium.
/// </summary>
public enum AquaKind
{ 
	// 메인 어항 
	NormalAqua,
	// 이벤트 어항 
	EventAqua,

}
