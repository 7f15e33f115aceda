global using BodyPart = NmConstInformation.CosType.BodyPart;

// 의상 부위: NmConstInformation.CosType.BodyPart 와 BodyPart 는 같은 enum 이다.
namespace NmConstInformation {
public class CosType {
public enum BodyPart
{
	/// <summary>
	/// Rod is pinned to 0; Hair, Upper and Pants follow as 1, 2 and 3.
	/// </summary>
	Rod = 0,
	Hair,
	Upper,
	Pants,
}
}
}
