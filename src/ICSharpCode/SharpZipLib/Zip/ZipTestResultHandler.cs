/*
 * Signature for callbacks that get a test's TestStatus and a message string.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public delegate void ZipTestResultHandler(TestStatus status, string message);
}
