/*
 * Contract that returns a source stream, with no arguments to choose it.
 */
using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	public interface IStaticDataSource
	{
		Stream GetSource();
	}
}
