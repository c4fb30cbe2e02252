namespace Sage.Business.CRE
{
	using System.Collections.Generic;
	using System.IO;
	using Sage.Data.CRE;

	/// <summary>
	/// Opens data files of one data folder through the data-file engine (FileOpenerUtility) and keeps
	/// them open until <see cref="ReleaseFiles"/>.
	/// </summary>
	public class PervasiveFileOpener
	{
		// Engine statuses: an I/O error or a file that is not a data file means damaged data; a
		// denied access with a file number means the file is open for reading only.
		private const short IOErrorStatus = 2;
		private const short NotADataFileStatus = 30;
		private const short AccessDeniedStatus = 46;

		private readonly bool shareFiles;
		private readonly List<short> openFiles = new List<short>();
		private FileOpenerUtility utility;

		/// <param name="shareFiles">Whether files are opened so that other users may open them too.</param>
		public PervasiveFileOpener(bool shareFiles)
		{
			this.shareFiles = shareFiles;
			this.utility = new FileOpenerUtility();
		}

		/// <param name="dataFolder">The data folder the file names are relative to.</param>
		/// <param name="shareFiles">Whether files are opened so that other users may open them too.</param>
		public PervasiveFileOpener(string dataFolder, bool shareFiles)
		{
			this.shareFiles = shareFiles;
			this.utility = new FileOpenerUtility(dataFolder, string.Empty, string.Empty);
		}

		/// <summary>
		/// Gets the number of the file that was opened last (0 when none is open).
		/// </summary>
		public int GetFileNumber { get; private set; }

		public PervasiveFileOpenerStatus OpenDataFile(string fileName, bool exclusive)
		{
			return this.Open(fileName, exclusive, false, 0);
		}

		public PervasiveFileOpenerStatus OpenOrCreateDataFile(string fileName, bool exclusive, short fileCode)
		{
			return this.Open(fileName, exclusive, true, fileCode);
		}

		/// <summary>
		/// Closes every file this opener opened.
		/// </summary>
		public void ReleaseFiles()
		{
			if (this.utility == null)
			{
				return;
			}

			foreach (var fileNumber in this.openFiles)
			{
				this.utility.CloseDataFile(fileNumber);
			}

			this.openFiles.Clear();
			this.GetFileNumber = 0;
			this.utility.Dispose();
			this.utility = null;
		}

		private PervasiveFileOpenerStatus Open(string fileName, bool exclusive, bool create, short fileCode)
		{
			this.GetFileNumber = 0;
			if (string.IsNullOrEmpty(fileName))
			{
				return PervasiveFileOpenerStatus.FileNameNotSet;
			}

			if (this.utility == null)
			{
				this.utility = new FileOpenerUtility();
			}

			this.utility.SetShareMode(exclusive || !this.shareFiles);
			var abbreviation = Path.GetFileNameWithoutExtension(fileName);
			var fileNumber = create
				? this.utility.OpenOrCreateDataFile(fileName, abbreviation, fileCode)
				: this.utility.OpenDataFile(fileName, abbreviation);
			var status = this.utility.XioStatus();

			if (fileNumber > 0)
			{
				this.openFiles.Add(fileNumber);
				this.GetFileNumber = fileNumber;
				return status == AccessDeniedStatus ? PervasiveFileOpenerStatus.FileOpenedReadOnly : PervasiveFileOpenerStatus.FileOpened;
			}

			if (status == IOErrorStatus || status == NotADataFileStatus)
			{
				return PervasiveFileOpenerStatus.CorruptData;
			}

			return string.IsNullOrEmpty(this.utility.DataFileNameAndPath())
				? PervasiveFileOpenerStatus.FileNameNotSet
				: PervasiveFileOpenerStatus.FileNotOpened;
		}
	}
}
