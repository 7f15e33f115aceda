/*
 * Testing choices: stop at the first error (0) or find all errors (1).
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	public enum TestStrategy
	{
		FindFirstError,
		FindAllErrors
	}
}
