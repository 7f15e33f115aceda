/*
 * Signature for callbacks that handle a directory, carrying DirectoryEventArgs and the sender.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void ProcessDirectoryHandler(object sender, DirectoryEventArgs e);
}
