/*
 * Signs the user in, then opens the folder and keeps the handle the engine gives; it also asks the
 * engine for a table's standard or custom description. Texts go to the engine as ANSI copies, with
 * null taken as empty, and the unmanaged copies are freed in finally blocks whether or not a call
 * fails. Descriptions come back in a 256-byte stack buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
	// Opening the folder in the native engine and its table descriptions.
	public sealed partial class DataFolder
	{
		private const int DescriptionSize = 256;

		/// <summary>Signs the user in and opens the folder; the engine's handle of it goes to m_handle.</summary>
		private unsafe void Initialize(string uid, string pwd)
		{
			IntPtr user = Marshal.StringToHGlobalAnsi(uid ?? "");
			IntPtr password = Marshal.StringToHGlobalAnsi(pwd ?? "");
			IntPtr folder = Marshal.StringToHGlobalAnsi(m_folder ?? "");
			try
			{
				// Login comes before the open call, and m_handle is set only after the open call's
				// status has been checked.
				Module1.CheckStatus(Module1.tw((sbyte*)user, (sbyte*)password, false), "Login", m_folder);
				void* handle = null;
				Module1.CheckStatus(Module1.su(&handle, (sbyte*)folder, m_exclusive, m_upgradeControlFile), "OpenDataFolder", m_folder);
				m_handle = new IntPtr(handle);
			}
			finally
			{
				Marshal.FreeHGlobal(user);
				Marshal.FreeHGlobal(password);
				Marshal.FreeHGlobal(folder);
			}
		}

		public unsafe string StandardDescription(string desc)
		{
			sbyte* buffer = stackalloc sbyte[DescriptionSize];
			IntPtr source = Marshal.StringToHGlobalAnsi(desc ?? "");
			try
			{
				Module1.CheckStatus(Module1.sv(buffer, (sbyte*)source), "StandardDescription", desc);
				return new string(buffer);
			}
			finally
			{
				Marshal.FreeHGlobal(source);
			}
		}

		public unsafe string CustomDescription(string desc)
		{
			sbyte* buffer = stackalloc sbyte[DescriptionSize];
			byte[] text = System.Text.Encoding.Default.GetBytes(desc ?? "");
			// A 300-byte text is cut to 255 bytes, and buffer[255] ends it.
			int length = Math.Min(text.Length, DescriptionSize - 1);
			Marshal.Copy(text, 0, (IntPtr)buffer, length);
			buffer[length] = 0;
			Module1.CheckStatus(Module1.ss(m_handle.ToPointer(), buffer, DescriptionSize, false), "CustomDescription", desc);
			return new string(buffer);
		}
	}
}
