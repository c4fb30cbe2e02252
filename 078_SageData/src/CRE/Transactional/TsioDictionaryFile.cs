/*
 * Keeps the name, mode, file number and dictionary of one opened dictionary file and releases them
 * through Close, which Dispose calls. A file number of zero marks the file as closed.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
	public sealed partial class TsioDictionaryFile : IVirtualDictionaryFile, IDisposable
	{
		private string m_filename;

		private CursorMode m_mode;

		private int m_fileNum;

		private IVirtualDictionary m_dict;

		public TsioDictionaryFile(IVirtualDataFolder df)
		{
			m_filename = string.Empty;
			m_mode = CursorMode.Read;
			m_fileNum = 0;
			m_dict = null;
		}

		private void Destroy()
		{
			Close();
		}


		public string FileName
		{
			get
			{
				return m_filename;
			}
		}

		public CursorMode Mode
		{
			get
			{
				return m_mode;
			}
		}

		public int FileNum
		{
			get
			{
				return m_fileNum;
			}
		}

		public IVirtualDictionary Dictionary
		{
			get
			{
				return m_dict;
			}
		}

		public void Close()
		{
			int result;
			int fn = m_fileNum;
			if (fn != 0)
			{
				result = Module1.tsio_cls_file((short) fn);

				// Fields are reset only on a zero result. After a failed close the file number
				// stays, so another Close can retry, and the code still goes to
				// Module1.CheckTsioStatus.
				if (result == 0)
				{
					m_dict = null;
					m_filename = string.Empty;
					m_mode = CursorMode.Read;
					m_fileNum = 0;
				}

				Module1.CheckTsioStatus(result);
			}
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Close();
			}
		}

		#region "IDisposable Support"
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
