// Written from its caller (AccountingDataConnection's control-file scan); no source of it was in the first commit.
using System.IO;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Keeps a scan to the data files whose PVData folder and dictionary are there; each file left out is reported
	/// through ExcludedFound with the reason (CorruptionStatus).
	/// </summary>
	internal sealed class DataFileFilter : IFileScannerFilter
	{
		public delegate void ExcludedFileFoundHandler(string fileName, CorruptionStatus status);

		private readonly string _databasePath;

		public ExcludedFileFoundHandler ExcludedFound;

		public DataFileFilter(string databasePath)
		{
			_databasePath = databasePath;
		}

		public bool UseThisFile(string file)
		{
			// A name without a folder is taken as lying in the database folder.
			string gateway = Path.Combine(_databasePath, file);
			string dataFolder = PervasiveDataFileInfo.DataFolderFromGateway(gateway);
			if (!Directory.Exists(dataFolder))
				return Exclude(gateway, CorruptionStatus.NoPVData);

			// The scan's data files find their dictionary by extension: <name>_<ext>\<ext>.DCT (TableFileScanCursorFactory).
			string dictionary = Path.Combine(dataFolder, PervasiveDataFileInfo.ExtensionFromGateway(gateway) + ".DCT");
			if (!File.Exists(dictionary))
				return Exclude(gateway, CorruptionStatus.NoDataDictionary);

			return true;
		}

		private bool Exclude(string file, CorruptionStatus status)
		{
			if (ExcludedFound != null)
				ExcludedFound(file, status);
			return false;
		}
	}
}
