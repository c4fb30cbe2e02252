using System;
using System.Data;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
	// The system folder, closing and refreshing a folder, its file locations and key activation in the native engine.
	public sealed partial class DataFolder
	{
		/// <summary>Opens the engine's system folder (SystemConnectionImpl).</summary>
		public unsafe DataFolder()
		{
			m_folder = string.Empty;
			void* handle = null;
			Module1.CheckStatus(Module1.sw(&handle), "OpenSystemFolder", m_folder);
			m_handle = new IntPtr(handle);
		}

		public unsafe void Close()
		{
			if (m_handle == IntPtr.Zero)
				return;
			int status = Module1.sx(m_handle.ToPointer());
			m_handle = IntPtr.Zero;
			Module1.CheckStatus(status, "CloseDataFolder", m_folder);
		}

		/// <summary>Rereads the folder's control file (a refreshed connection).</summary>
		public unsafe void Refresh()
		{
			Module1.CheckStatus(Module1.sr(m_handle.ToPointer()), "Refresh", m_folder);
		}

		/// <summary>The control file's file locations as a table keyed by FILE_ABBR, with each type's DATA_PATH.</summary>
		public unsafe DataTable Files(string tableName)
		{
			DataTable table = new DataTable(tableName);
			DataColumn abbr = table.Columns.Add("FILE_ABBR", typeof(string));
			table.Columns.Add("DATA_PATH", typeof(string));
			table.PrimaryKey = new[] { abbr };

			int count = 0;
			xc_file_def* defs = null;
			Module1.CheckStatus(Module1.so(m_handle.ToPointer(), &count, &defs), "Files", m_folder);
			for (int i = 0; i < count; i++)
				table.Rows.Add(new string(defs[i].file_abbr), new string(defs[i].data_path));
			return table;
		}

		public unsafe bool IsKeyActive(string abbr, string filename, int keyNumber)
		{
			IntPtr name = Marshal.StringToHGlobalAnsi(filename ?? "");
			try
			{
				bool active = false;
				Module1.CheckStatus(Module1.sq(m_handle.ToPointer(), (sbyte*)name, (short)keyNumber, &active), "IsKeyActive", filename);
				return active;
			}
			finally
			{
				Marshal.FreeHGlobal(name);
			}
		}

		public unsafe void ActivateKey(string abbr, string filename, int keyNumber, bool activate)
		{
			IntPtr name = Marshal.StringToHGlobalAnsi(filename ?? "");
			try
			{
				Module1.CheckStatus(Module1.sp(m_handle.ToPointer(), (sbyte*)name, (short)keyNumber, activate, false, false), "ActivateKey", filename);
			}
			finally
			{
				Marshal.FreeHGlobal(name);
			}
		}
	}
}
