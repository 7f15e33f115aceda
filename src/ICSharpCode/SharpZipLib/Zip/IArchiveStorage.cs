/*
 * Storage contract for archive updates, reporting its UpdateMode and handing out streams for
 * temporary output, conversion to final output, temporary copies or direct updating, and
 * disposing.
 */
using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	public interface IArchiveStorage
	{
		FileUpdateMode UpdateMode
		{
			get;
		}

		Stream GetTemporaryOutput();

		Stream ConvertTemporaryToFinal();

		Stream MakeTemporaryCopy(Stream stream);

		Stream OpenForDirectUpdate(Stream stream);

		void Dispose();
	}
}
