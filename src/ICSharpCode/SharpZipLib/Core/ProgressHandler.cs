/*
 * Signature for progress callbacks that receive ProgressEventArgs and the sender.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void ProgressHandler(object sender, ProgressEventArgs e);
}
