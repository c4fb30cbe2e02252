// Written from its caller (AccountingDataConnection.CreateFile); no source of it was in the first commit.
using System;
using System.IO;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>Creates a data file from its dictionary through the native engine (FileOpenerUtility).</summary>
	internal static class FileCreationServices
	{
		public static void CreateFile(string filename, string dictionaryName, int fileCode, int transactionGroup, DataFolder folder, string path)
		{
			// The dictionary is named by its abbreviation, without the .DCT extension (as GetFilePath strips it).
			string abbr = Path.GetFileNameWithoutExtension(dictionaryName).ToUpper().Trim();
			using (FileOpenerUtility opener = new FileOpenerUtility())
			{
				short fileNum = opener.OpenOrCreateDataFile(path, abbr, (short)fileCode);
				if (fileNum <= 0)
					throw new IOException(string.Format("Data file {0} could not be created from dictionary {1} (status {2}).", filename, dictionaryName, opener.XioStatus()));
				opener.CloseDataFile(fileNum);
			}
		}
	}
}
