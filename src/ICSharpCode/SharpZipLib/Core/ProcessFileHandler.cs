/*
 * Signature for callbacks that handle a file, carrying ScanEventArgs and the sender.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void ProcessFileHandler(object sender, ScanEventArgs e);
}
