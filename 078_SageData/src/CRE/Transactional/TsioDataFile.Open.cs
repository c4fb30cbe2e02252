namespace Sage.Data.CRE.Transactional
{
	// Opening a data file in the engine: the file number it answers gives the file's dictionary and data.
	public sealed partial class TsioDataFile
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
				tsio_open_def def = default(tsio_open_def);
				def.open_name = Module1.GetMarshalStringBuffer(&name);
				def.open_direction = Module1.GetCursorDirection(mode);
				def.open_lock = Module1.GetCursorLockMode(mode);
				def.open_tgn = (short)transactionGroup;
				int status = Module1.tsio_open_file(&def);
				if (!Module1.CheckTsioStatus(status, 0, false, "Open", filename))
					return;

				m_fileNum = def.open_file_num;
				m_filename = filename;
				m_mode = mode;
				m_tgn = transactionGroup;
				m_dict = new TsioDictionary(m_fileNum);
				m_data = new TsioData(m_fileNum, m_dict);
			}
			finally
			{
				Module1.FreeMarshalString(&name);
			}
		}
	}
}
