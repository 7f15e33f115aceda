/*
 * Signature for callbacks about a file failure, carrying ScanFailureEventArgs and the sender.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void FileFailureHandler(object sender, ScanFailureEventArgs e);
}
