/*
 * Signature for callbacks about a directory failure, carrying ScanFailureEventArgs and the sender.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void DirectoryFailureHandler(object sender, ScanFailureEventArgs e);
}
