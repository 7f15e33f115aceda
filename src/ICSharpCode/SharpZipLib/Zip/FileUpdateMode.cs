/*
 * Archive update modes: Safe (0) or Direct (1), as reported by archive storage.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public enum FileUpdateMode
	{
		Safe,
		Direct
	}
}
