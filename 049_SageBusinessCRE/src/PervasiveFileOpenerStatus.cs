namespace Sage.Business.CRE
{
	/// <summary>
	/// The outcome of opening a data file through <see cref="PervasiveFileOpener"/>.
	/// </summary>
	public enum PervasiveFileOpenerStatus
	{
		/// <summary>The file is open with the access that was asked for.</summary>
		FileOpened,

		/// <summary>The file is open, but the engine allowed reading only.</summary>
		FileOpenedReadOnly,

		/// <summary>The engine found the file damaged or not a data file.</summary>
		CorruptData,

		/// <summary>The engine opened no file, so no file name is set.</summary>
		FileNameNotSet,

		/// <summary>The file could not be opened for another reason.</summary>
		FileNotOpened
	}
}
