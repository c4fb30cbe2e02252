namespace Sage.Data.CRE.Transactional
{
	// Opening a data file in the engine: the file number it answers gives the file's dictionary and data.
	public sealed partial class XioDataFile
	{
		/// <summary>
		/// Opens the file in the transaction group with the mode's direction and lock; standardLookup
		/// chooses the standard (not the user's own) descriptions of its dictionary.
		/// </summary>
		public unsafe void Open(string filename, int transactionGroup, CursorMode mode, bool standardLookup)
		{
			MarshalString name = default(MarshalString);
			Module1.InitMarshalString(&name, filename);
			try
			{
				xio_open_def def = default(xio_open_def);
				def.open_name = Module1.GetMarshalStringBuffer(&name);
				def.open_direction = Module1.GetCursorDirection(mode);
				def.open_lock = Module1.GetCursorLockMode(mode);
				def.open_tgn = (short)transactionGroup;
				int status = Module1.tu(DataFolder, &def);
				if (!Module1.CheckXioStatus(status, 0, false, "Open", filename, 0))
					return;

				m_fileNum = def.open_file_num;
				m_filename = filename;
				m_mode = mode;
				m_tgn = transactionGroup;
				m_dict = new XioDictionary(m_df, m_fileNum, standardLookup);
				m_data = new XioData(m_df, m_fileNum, m_dict);
			}
			finally
			{
				Module1.FreeMarshalString(&name);
			}
		}
	}
}
