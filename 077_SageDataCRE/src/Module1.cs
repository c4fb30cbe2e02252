// Entry points of the native data-file engine that FileOpenerUtility calls (no native library here: calls fail with DllNotFoundException).
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	// The native data-file engine; it is not on this machine.
	internal const string NativeLibrary = "xio";

	// Sets the data folder and the user's sign-in for the files opened after it.
	[DllImport(NativeLibrary, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	internal extern unsafe static int aqa(sbyte* dataFolder, sbyte* userID, sbyte* password);

	// Closes an open data file; 0 on success.
	[DllImport(NativeLibrary, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	internal extern static int apm(short fileNum);

	// Opens a data file (creating it with the file code when asked); gives the file number, or 0
	// with the engine status.
	[DllImport(NativeLibrary, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	internal extern unsafe static short apl(sbyte* fileName, sbyte* fileAbbr, short fileCode,
		ushort shareMode, [MarshalAs(UnmanagedType.U1)] bool create, short* status,
		[MarshalAs(UnmanagedType.U1)] bool* created);
}
