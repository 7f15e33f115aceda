/*
 * Zip64 settings: Off (0), On (1) or Dynamic (2).
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public enum UseZip64
	{
		Off,
		On,
		Dynamic
	}
}
