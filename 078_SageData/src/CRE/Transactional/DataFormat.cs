/*
 * Formats and unformats field texts, and reads sections of them, through the native engine using a
 * folder's handle. FormatField and UnformatField share Convert, which copies the text into a
 * 256-byte stack buffer, lets the engine rewrite it in place and reads the same buffer back. The
 * int codes are cast to short, so 70000 reaches the engine as 4464.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>Formats field values the way a data folder's formatting properties say (DataFormatter hands its calls on here).</summary>
	public sealed class DataFormat
	{
		private const int BufferSize = 256;

		public unsafe string FormatField(IVirtualDataFolder folder, int fieldcode, int sectionnumber, string data)
		{
			return Convert(folder, data, (df, value) => Module1.si(df, (short)fieldcode, (short)sectionnumber, value), "FormatField");
		}

		public unsafe string UnformatField(IVirtualDataFolder folder, int fieldcode, int sectionnumber, string data)
		{
			return Convert(folder, data, (df, value) => Module1.sh(df, (short)fieldcode, (short)sectionnumber, value), "UnformatField");
		}

		public unsafe string GetSection(IVirtualDataFolder folder, int fieldcode, int sectionnumber, int section, string data)
		{
			x_value_def value = default(x_value_def);
			sbyte* result = stackalloc sbyte[BufferSize];
			// value_text takes at most 81 bytes here; when the engine reports no section, the
			// result is an empty string.
			Copy(data, value.value_text, 82);
			short sectionNum = (short)section;
			bool found = false;
			Module1.CheckStatus(Module1.td(folder.Handle.ToPointer(), (short)fieldcode, (short)sectionnumber, &sectionNum, &value, result, &found), "GetSection");
			return found ? new string(result) : string.Empty;
		}

		public unsafe short GetNumSections(IVirtualDataFolder folder, int fieldcode)
		{
			short sectionCount = 0;
			Module1.CheckStatus(Module1.tb(folder.Handle.ToPointer(), (short)fieldcode, &sectionCount), "GetNumSections");
			return sectionCount;
		}

		private unsafe delegate int Formatter(void* folder, sbyte* value);

		private unsafe string Convert(IVirtualDataFolder folder, string data, Formatter formatter, string operation)
		{
			sbyte* value = stackalloc sbyte[BufferSize];
			Copy(data, value, BufferSize);
			Module1.CheckStatus(formatter(folder.Handle.ToPointer(), value), operation);
			return new string(value);
		}

		private static unsafe void Copy(string data, sbyte* buffer, int size)
		{
			// Cuts the encoded text to size-1 bytes and ends it with a zero; null or empty data
			// leaves a lone terminator.
			byte[] text = System.Text.Encoding.Default.GetBytes(data ?? "");
			int length = Math.Min(text.Length, size - 1);
			Marshal.Copy(text, 0, (IntPtr)buffer, length);
			buffer[length] = 0;
		}
	}
}
