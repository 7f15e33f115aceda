/*
 * Signature for callbacks that receive a completed file's ScanEventArgs and its sender.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void CompletedFileHandler(object sender, ScanEventArgs e);
}
