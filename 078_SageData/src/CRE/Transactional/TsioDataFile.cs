/*
 * Holds the state of one opened table file (name, mode, file number, dictionary and data) and
 * releases it through Close, which Dispose calls. A file number of zero means nothing is open, so
 * Close then does nothing. Fields are reset only when tsio_cls_file returns zero. Otherwise the
 * old file number stays, so a later Close or Dispose tries again.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
	public sealed partial class TsioDataFile : IVirtualDataFile, IDisposable
	{
		private string m_filename;

		private CursorMode m_mode;

		private int m_tgn;

		private int m_fileNum;

		private IVirtualDictionary m_dict;

		private IVirtualData m_data;

		public TsioDataFile(IVirtualDataFolder df)
		{
			m_filename = string.Empty;
			m_mode = CursorMode.Read;
			// Starts at -1 and is returned unchanged by the TransactionGroup property.
			m_tgn = -1;
			m_fileNum = 0;
			m_dict = null;
			m_data = null;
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

		public int TransactionGroup
		{
			get
			{
				return m_tgn;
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

		public IVirtualData Data
		{
			get
			{
				return m_data;
			}
		}

		public int ActivateKey(int keyNumber, bool activate)
		{
			return 0;
		}

		public int IsKeyActive(int keynumber, ref bool result)
		{
			result = false;
			return 0;
		}

		public void Open(string filename, CursorMode mode)
		{
			// Passes 0 and true on to the four-argument overload.
			Open(filename, 0, mode, true);
		}

		public void Close()
		{
			int result;
			int fn = m_fileNum;
			if (fn != 0)
			{
				result = Module1.tsio_cls_file((short) fn);

				if (result == 0)
				{
					m_dict = null;
					m_data = null;
					m_filename = string.Empty;
					m_mode = CursorMode.Read;
					m_fileNum = 0;
				}

				// The result code goes to Module1.CheckTsioStatus whether or not the close succeeded.
				Module1.CheckTsioStatus(result);
			}
		}

		protected void Dispose(bool disposing)
		{
			// With disposing false nothing is closed.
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
