/*
 * Deflate strategy choices: Default is 0, Filtered 1, HuffmanOnly 2.
 */
namespace ICSharpCode.SharpZipLib.Zip.Compression
{
	public enum DeflateStrategy
	{
		Default,
		Filtered,
		HuffmanOnly
	}
}
