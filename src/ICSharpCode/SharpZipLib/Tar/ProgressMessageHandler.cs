/*
 * Signature for tar progress callbacks that get the archive, the current entry and a message.
 */
namespace ICSharpCode.SharpZipLib.Tar
{
	public delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
}
