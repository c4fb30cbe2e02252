namespace Sage.Data.CRE.Transactional
{
	// Opening a dictionary file in the engine: the file number it answers gives the file's dictionary.
	public sealed partial class TsioDictionaryFile
	{
		/// <summary>Opens the dictionary with the mode's lock (DictionaryFileManager opens each file's dictionary this way).</summary>
		public unsafe void Open(string filename, CursorMode mode)
		{
			MarshalString name = default(MarshalString);
			Module1.InitMarshalString(&name, filename);
			try
			{
				xio_open_dict_def def = default(xio_open_dict_def);
				def.open_name = Module1.GetMarshalStringBuffer(&name);
				def.open_lock = Module1.GetCursorLockMode(mode);
				int status = Module1.tsio_open_dictionary(&def);
				if (!Module1.CheckTsioStatus(status, 0, false, "Open", filename))
					return;

				m_fileNum = def.open_file_num;
				m_filename = filename;
				m_mode = mode;
				m_dict = new TsioDictionary(m_fileNum);
			}
			finally
			{
				Module1.FreeMarshalString(&name);
			}
		}
	}
}
