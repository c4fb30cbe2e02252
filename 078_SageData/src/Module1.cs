/*
 * Binds native functions and a few Windows functions through P/Invoke, and adds the managed
 * helpers around them. The helpers marshal strings into fixed ANSI buffers, turn native status
 * codes into messages and exceptions, map field definitions to CLR types, read and write raw
 * pointer-sized slots, and run the module load and unload steps. Loading goes through
 * InitializeLanguageSupport, which counts a reference and keeps a failure message in a GCHandle
 * slot. Unloading goes through OnDomainUnload or ShutdownNative. Exit callbacks live in growable
 * lists whose pointers are stored encoded, guarded by a reference-counted Monitor lock that
 * _initatexit_m or _initatexit_app_domain must create before _atexit_helper can add entries.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

internal partial class Module1
{
	// The entry points below name no library in the first commit (DllImport("") does not compile): one
	// placeholder name stands for the native data-file engine and the Windows libraries; none is on this machine.
	internal const string NativeLibrary = "xio";

	/// <summary>
	/// FixedAddressValueType keeps each of these static fields at one address for its whole
	/// lifetime, so a raw pointer taken to the field stays valid.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress firstStageProgress;
	/// <summary>
	/// Set to 1 by the Interlocked.Exchange in OnDomainUnload. Only the caller that sees the old
	/// value 0 runs the unload steps, so a second unload event does nothing until
	/// ResetUnloadStarted sets this back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int unloadStarted;
	/// <summary>
	/// Each of the four Progress fields is cleared to its default by the matching Reset...Progress
	/// method.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress secondStageProgress;
	/// <summary>
	/// OnDomainUnload skips all its work while this is 0, and ResetAppDomainInitialized puts it
	/// back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int appDomainInitialized;
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress thirdStageProgress;
	[FixedAddressValueType]
	internal static bool startupFlag;
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress fourthStageProgress;
	/// <summary>
	/// End of the per-appdomain exit list, stored in EncodePointer form. _initatexit_app_domain
	/// sets it equal to the begin pointer so the list starts empty, and _atexit_helper decodes it
	/// before use and re-encodes it after appending.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	/// <summary>
	/// Raw GCHandle value for the lock object. Null means no handle is stored, and GetLockHandle
	/// then returns null.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* lockHandle;
	/// <summary>
	/// Counts InitializeLock calls not yet matched by TerminateLock. AddLockReference restarts it
	/// at 0 whenever it has to create a new lock object.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;
	/// <summary>
	/// Capacity of the per-appdomain exit list, counted in 4-byte entries rather than bytes.
	/// _initatexit_app_domain starts it at 32, which matches its 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;
	/// <summary>
	/// Start of the per-appdomain exit list, also stored encoded. _atexit_helper may replace it
	/// with a reallocated block, so a decoded copy must not be kept across a registration.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// EncodePointer and DecodePointer are the Windows pair that scramble and restore a pointer
	/// value. In this class the exit-list begin and end pointers are written only after
	/// EncodePointer and read only through DecodePointer.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical()]
	[SuppressUnmanagedCodeSecurity()]
	public extern static unsafe void* DecodePointer(
		[Out][In] void* _Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical()]
	[SuppressUnmanagedCodeSecurity()]
	public extern static unsafe void* EncodePointer(
		[Out][In] void* _Ptr);

	/// <summary>
	/// SetLastError = true makes the marshaller save the thread's last error after each call, so
	/// Marshal.GetLastWin32Error can read it afterwards. The CallingConvention must match the
	/// native export: StdCall here, Cdecl for most of the imports below.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int SHGetDesktopFolder(
		IShellFolder** p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int StrRetToBufA(_STRRET* p0, _ITEMIDLIST* p1, 
		[In][Out] sbyte* p2, 
		uint p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static void CoTaskMemFree(
		void* p0);

	/// <summary>
	/// CopyStringToBuffer and CopyToNameBuffer call this with a destination, a destination size, a
	/// source and a count, in the order of the C runtime's strncpy_s.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int strncpy_s(
		[Out] sbyte* p0, uint p1, sbyte* p2, uint p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sh(
		void* p0, short p1, short p2, 
		[In][Out] sbyte* p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int si(
		void* p0, short p1, short p2, 
		[Out][In] sbyte* p3);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal extern unsafe static void* sj(
		uint p0);

	/// <summary>
	/// The two tsio_set_filter overloads differ only in the fifth argument, which is a plain short
	/// here and a pointer to an x_value_def in the next one.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_set_filter(
		short p0, short p1, short p2, xio_filter_def.COMP_OP p3, 
		short p4, xio_filter_def.CONNECTOR p5, 
		xio_filter_def.STRING_COMP p6);

	/// <summary>
	/// A pointer parameter passes the address itself, so the [In] and [Out] attributes on it do not
	/// limit what the callee reads or writes through it.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_set_filter(
		short p0, short p1, short p2, xio_filter_def.COMP_OP p3, 
		[Out][In] x_value_def* p4, xio_filter_def.CONNECTOR p5, 
		xio_filter_def.STRING_COMP p6);

	/// <summary>
	/// Fills a caller-supplied xio_fld_def. GetFieldType reads such a structure by raw short
	/// offsets, so the managed layout of xio_fld_def has to match the bytes the native side writes.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_fld_def(
		short p0, short p1, 
		[Out][In] xio_fld_def* p2, 
		short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_clear_filter(short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_num_records(
		short p0, short p1, uint* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sk(
		void* p0, short p1, short p2, 
		short p3, xio_filter_def.COMP_OP p4, short p5, 
		xio_filter_def.CONNECTOR p6, xio_filter_def.STRING_COMP p7);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sk(
		void* p0, short p1, short p2, 
		short p3, xio_filter_def.COMP_OP p4, 
		[Out][In] x_value_def* p5, xio_filter_def.CONNECTOR p6, 
		xio_filter_def.STRING_COMP p7);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sl(
		void* p0, short p1, short p2, 
		[Out][In] xio_fld_def* p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sm(
		void* p0, short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sn(
		void* p0, short p1, short p2, 
		[Out][In] uint* p3);

	/// <summary>
	/// StdCall, unlike the Cdecl imports around it. CompareString below forwards its six arguments
	/// to this unchanged, in the CompareStringA parameter order.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int CompareStringA(uint p0, 
		uint p1, 
		[In][Out] sbyte* p2, int p3, 
		[In][Out] sbyte* p4, int p5);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static sbyte* FindSubstring(sbyte* p0, 
		[In][Out] sbyte* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int so(
		void* p0, 
		[Out][In] int* p1, xc_file_def** p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sp(
		void* p0, 
		[Out][In] sbyte* p1, short p2, 
		[MarshalAs(UnmanagedType.U1)] bool p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4, 
		[MarshalAs(UnmanagedType.U1)] bool p5);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sq(
		void* p0, 
		[Out][In] sbyte* p1, short p2, 
		[Out][In] bool* p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sr(
		void* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ss(
		void* p0, 
		[Out][In] sbyte* p1, short p2, 
		[MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int st(
		void* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int su(
		[Out][In] void** p0, 
		[In][Out] sbyte* p1, 
		[MarshalAs(UnmanagedType.U1)] bool p2, 
		[MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sv(
		[Out] sbyte* p0, sbyte* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sw(
		[Out] void** p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sx(
		void* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int sy(
		[Out][In] void** p0, 
		[MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ta(void* p0, short p1, 
		[Out][In] xio_file_def* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tb(void* p0, short p1, short* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tc(void* p0, short p1, 
		short p2, short p3, x_value_def* p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int td(void* p0, 
		short p1, short p2, short* p3, x_value_def* p4, 
		[Out][In] sbyte* p5, [Out][In] bool* p6);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_num(short p0, short p1, 
		short p2, [In][Out] sbyte* p3, 
		short* p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_auth_def(short p0, 
		short p1, xio_rls_auth_def* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_secure_def(short p0, 
		short p1, xio_rls_secure_def* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_item_alpha(short p0, 
		short p1, short p2, 
		[In][Out] sbyte* p3, [In][Out] sbyte* p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_key_def(short p0, 
		short p1, [Out][In] xio_key_def* p2, short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_rec_def(short p0, 
		short p1, 
		[Out][In] xio_rec_def* p2, 
		short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_head_def(short p0, 
		short p1, [Out][In] xio_head_def* p2, 
		short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_def(short p0, 
		[Out][In] xio_file_def* p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int te(void* p0, short p1, short p2, 
		[Out][In] xio_fld_def* p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tf(void* p0, 
		short p1, short p2, short p3, 
		[Out][In] sbyte* p4, short* p5);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tg(void* p0, 
		short p1, short p2, 
		[Out][In] xio_rls_auth_def* p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int th(void* p0, 
		short p1, short p2, 
		[Out][In] xio_rls_secure_def* p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ti(void* p0, 
		short p1, short p2, short p3, 
		[Out][In] sbyte* p4, [Out][In] sbyte* p5);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tj(void* p0, 
		short p1, short p2, 
		[Out][In] xio_key_def* p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tk(void* p0, 
		short p1, short p2, 
		[Out][In] xio_rec_def* p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tl(void* p0, 
		short p1, short p2, 
		[Out][In] xio_head_def* p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tsio_get_abort_code(
		[Out] sbyte* p0);

	/// <summary>
	/// CheckStatus reads this after a -98 status. The value decides between the record-in-use
	/// exception and a generic ApplicationException.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static int GetNativeErrorCode();

	/// <summary>
	/// CheckStatus turns this pointer into text with new string(sbyte*), which reads up to the
	/// first zero byte and decodes the bytes as ANSI.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static sbyte* GetNativeErrorMessage();

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_open_dictionary(
		[Out][In] xio_open_dict_def* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_cls_file(short p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_open_file(
		[Out][In] tsio_open_def* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_create_file(
		[Out][In] tsio_create_def* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int to(void* p0, 
		[Out][In] xio_open_dict_def* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tp(short p0, 
		[Out] sbyte* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tq(void* p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tr(void* p0, short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tt(void* p0, 
		short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tu(void* p0, 
		[Out][In] xio_open_def* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tv(void* p0, 
		[Out][In] sbyte* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tw(
		[Out][In] sbyte* p0, 
		[Out][In] sbyte* p1, 
		[MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int tx(void* p0, short p1, 
		short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ty(void* p0, 
		[Out][In] xio_create_def* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_wr_header(short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_free_header(short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_header(
		short p0, short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_put_field(short p0, 
		short p1, short p2, 
		[Out][In] x_value_def* p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_get_field(short p0, 
		short p1, short p2, 
		[Out][In] x_value_def* p3, 
		[Out] short* p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_del_record(short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_rep_record(short p0, short p1, 
		[Out][In] short* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_wr_record(short p0, 
		short p1, [Out][In] short* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_current(
		short p0, short p1, short p2, short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_free_file_links(short p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_wr_file_links(
		short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_put_file_links_with_extradata(
		short p0, 
		[Out][In] sbyte* p1, sbyte* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_del_file_links(
		short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_file_links_buffer(
		short p0, sbyte** p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_file_links(
		short p0, short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_free_notes(short p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_wr_notes(
		short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_put_notes(
		short p0, 
		[Out][In] sbyte* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_del_notes(
		short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_notes_buffer(
		short p0, sbyte** p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_notes(
		short p0, short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_unlock_record(
		short p0, short p1, 
		tsio_unlock_mode_type p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_lock_record(
		short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_init_record(
		short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_ge(
		short p0, short p1, short p2, 
		short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_gt(
		short p0, short p1, short p2, 
		short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_record(
		short p0, short p1, short p2, 
		short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_first(short p0, 
		short p1, short p2, short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_previous(
		short p0, short p1, short p2, 
		short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rd_next(short p0, 
		short p1, short p2, short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static int tz(short p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ua(void* p0, 
		short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ub(void* p0, 
		short p1, short p2, 
		[MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uc(short p0, short p1, 
		[Out][In] short* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ud(void* p0, 
		short p1, RLS_AUTH_POLICY p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ue(void* p0, short p1, 
		short p2, RLS_AUTH_POLICY p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uf(void* p0, short p1, short p2, 
		short p3, x_value_def* p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ug(void* p0, 
		short p1, short p2, 
		short p3, x_value_def* p4, short* p5);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uh(void* p0, short p1, 
		short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ui(void* p0, short p1, 
		short p2, short* p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uj(void* p0, short p1, 
		short p2, short* p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uk(void* p0, 
		short p1, short p2, short p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ul(void* p0, 
		short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int um(void* p0, 
		short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int un(void* p0, 
		short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uo(void* p0, 
		short p1, short p2, short p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int up(void* p0, 
		short p1, short p2, short p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uq(void* p0, 
		short p1, short p2, short p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ur(void* p0, 
		short p1, short p2, short p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int us(void* p0, 
		short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ut(void* p0, 
		short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uu(void* p0, 
		short p1, 
		[Out][In] sbyte* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uv(void* p0, 
		short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uw(void* p0, 
		short p1, sbyte** p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ux(void* p0, 
		short p1, short p2, short p3);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal extern unsafe static void uy(void* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int uz(void* p0, 
		short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int va(void* p0, 
		short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vb(void* p0, 
		short p1, 
		[Out][In] sbyte* p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vc(void* p0, 
		short p1, short p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vd(void* p0, 
		short p1, sbyte** p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int ve(void* p0, 
		short p1, short p2, short p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vf(void* p0, 
		short p1, short p2, short p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vg(void* p0, 
		short p1, short p2, short p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vh(void* p0, 
		short p1, short p2, short p3, 
		[MarshalAs(UnmanagedType.U1)] bool p4);

	/// <summary>
	/// The bool argument is marshalled as one byte (U1) rather than the four-byte Win32 BOOL used
	/// by default. The same holds for every U1 parameter and return value in this class.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_rollback_transaction(
		[MarshalAs(UnmanagedType.U1)] bool p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_commit_transaction(
		[MarshalAs(UnmanagedType.U1)] bool p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_start_transaction(
		[MarshalAs(UnmanagedType.U1)] bool p0, short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vi(void* p0, 
		short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vj(void* p0, 
		short p1);

	/// <summary>
	/// The U1 return value makes the marshaller read a single byte and treat any non-zero value as
	/// true.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static bool tsio_is_in_transaction(short p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vk(void* p0, 
		short p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static short tsio_remove_transaction_group(
		short p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// p1 is passed by address, so the callee can read the caller's short and replace it.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static short tsio_add_transaction_group(
		tsio_transaction_managers p0, 
		[Out][In] short* p1, 
		[MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void _invalid_parameter_noinfo_noreturn();

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static void __ExceptionPtrDestroy(
		void* p0);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal extern unsafe static void delete(void* p0, uint p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static void __std_exception_copy(
		__std_exception_data* p0, __std_exception_data* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static void __ExceptionPtrCopy(
		void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal extern unsafe static void* @new(uint p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void Sleep(uint p0);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal extern unsafe static void uy(void* p0, uint p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static void __std_exception_destroy(
		__std_exception_data* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vl(short p0, 
		[Out][In] sbyte* p1, 
		int p2);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vm(short p0, short p1, 
		[Out][In] sbyte* p2, 
		[MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vn(short p0, tsfield_def* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vo(short p0, tsfield_def* p1);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vp(int* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vq(int* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int vr(
		[Out][In] sbyte* p0, [In][Out] short* p1, 
		[Out][In] x_ts_nam_info* p2);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal extern unsafe static void* _getFiberPtrId();

	/// <summary>
	/// Called from ShutdownNative only while runsCExit is set.
	/// </summary>
	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static void _cexit();

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static void abort();

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal extern unsafe static void __security_init_cookie();

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static int __FrameUnwindFilter(
		_EXCEPTION_POINTERS* p0);

	[DllImport(NativeLibrary,
		SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern unsafe static void terminate();

	/// <summary>
	/// Writes s into sz as ANSI text of at most len bytes plus a terminating zero, so sz must hold
	/// len + 1 bytes. The text is first copied into a temporary HGlobal block by
	/// StringToHGlobalAnsi, then up to len bytes are copied into sz, and the block is freed. For
	/// example, s = "ABCDE" with len = 3 leaves "ABC" in sz and a zero at sz[3].
	/// </summary>
	internal unsafe static void CopyStringToBuffer(
		string s, [Out] sbyte* sz, int len)
	{
		sbyte* ansiText;

		IntPtr handle = Marshal.StringToHGlobalAnsi(
			s);

		ansiText = (sbyte*)(handle.ToPointer());

		// The destination size is given as len + 1 and the copy count as len. The store that
		// follows writes a zero at sz[len] whatever the copy did.
		strncpy_s(sz, (uint)(len + 1), 
			ansiText, (uint)len);

		*(sz + len) = 0;

		// Frees the temporary ANSI copy. sz holds its own bytes, so nothing points into the freed
		// block afterwards.
		Marshal.FreeHGlobal((IntPtr)(void*)ansiText);
	}

	/// <summary>
	/// Stores the address of a new ANSI copy of s in the first pointer slot of c and returns c. The
	/// block stays allocated until FreeMarshalString is called on the same c, and
	/// GetMarshalStringBuffer returns it in between.
	/// </summary>
	internal unsafe static Sage.Data.CRE.Transactional.MarshalString* InitMarshalString(
		Sage.Data.CRE.Transactional.MarshalString* c, string s)
	{
		IntPtr handle = Marshal.StringToHGlobalAnsi(
			s);

		*((void**)c) =
			handle.ToPointer();

		return c;
	}

	/// <summary>
	/// Frees the block whose address InitMarshalString stored at the start of c, reading the first
	/// four bytes of c as that address. The slot is not cleared, so c must not be freed twice or
	/// read afterwards.
	/// </summary>
	internal unsafe static void FreeMarshalString(
		Sage.Data.CRE.Transactional.MarshalString* c)
	{

		Marshal.FreeHGlobal(((IntPtr)(*((int*)c))));
	}

	/// <summary>
	/// Returns the ANSI buffer address held in the first four bytes of c. It is valid only between
	/// InitMarshalString and FreeMarshalString.
	/// </summary>
	internal unsafe static sbyte* GetMarshalStringBuffer(
		Sage.Data.CRE.Transactional.MarshalString* c)
	{

		return ((sbyte*)(*((int*)c)));
	}

	/// <summary>
	/// Passes straight through to CompareStringA, so the result and the meaning of the flags and
	/// counts are those of that import.
	/// </summary>
	internal unsafe static int CompareString(uint Locale, 
		uint dwCmpFlags, sbyte* lpString1, int cchCount1, 
		sbyte* lpString2, int cchCount2)
	{
		return CompareStringA(Locale, dwCmpFlags, lpString1, 
			cchCount1, lpString2, cchCount2);
	}

	/// <summary>
	/// Forwards to FindSubstring with both arguments unchanged.
	/// </summary>
	internal unsafe static sbyte* strstr(
		sbyte* _String, sbyte* _SubString)
	{
		return FindSubstring(_String, _SubString);
	}

	/// <summary>
	/// Checks with dupKey 0, no exception on an invalid key, no file definition, and the same empty
	/// string for both operation and context.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CheckStatus(int status)
	{

		string empty;
		empty = "";

		return CheckStatus(status, 0, false, empty, empty, 
			null);

	}

	/// <summary>
	/// Any non-zero code counts as a failure, including negative ones such as -98 and -99.
	/// IsSuccess below gives the exact opposite answer for every input.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFailure(int error)
	{
		int failed;

		if (error == 0)
			failed = 0;
		else
			failed = 1;

		return failed != 0;

	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSuccess(int error)
	{

		return (byte)((error == 0) ? 1 : 0) != 0;

	}

	/// <summary>
	/// Unlike CheckStatus, every VerifyStatus overload goes to CheckTsioStatus and passes no file
	/// definition. This one also passes empty operation and context strings.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VerifyStatus(int status)
	{

		string empty;
		empty = "";

		return CheckTsioStatus(status, 0, false, empty, empty);

	}

	/// <summary>
	/// Chooses the CLR type for a field from raw shorts in xio_fld_def, read by index rather than
	/// by member. The short at index 17 is the field class, and for fixed fields the shorts at
	/// indices 46, 61 and 48 refine the choice. Classes not tested here throw ApplicationException.
	/// </summary>
	internal unsafe static Type GetFieldType(xio_fld_def* field)
	{
		TSDataField fieldClass;

		fieldClass = (TSDataField)(*((short*)field + 17));

		if (fieldClass == TSDataField.tsString || 
			fieldClass == TSDataField.tsPreEncodedString)
			return typeof(string);

		if (fieldClass == TSDataField.tsFixed)
		{
			// A non-zero short at index 46 skips the integer mapping, so the field is reported as
			// double.
			if (*((short*)field + 46) == 0)
			{
                TSDataType fixedType;

				fixedType = (TSDataType)(*((short*)field + 61));

				// Type values above 4 also fall through to double. Values of 4 or below that match
				// no case throw instead.
				if ((int)fixedType <= 4)
				{
					// A non-zero short at index 48 selects the signed types and zero selects the
					// unsigned ones. For example, TSFIX_TYPE_SHORT gives short in this branch and
					// ushort in the else branch.
					if (*((short*)field + 48) != 0)
					{
                        switch (fixedType)
                        {
							case TSDataType.TSFIX_TYPE_INT:
								return typeof(sbyte);
							case TSDataType.TSFIX_TYPE_SHORT:
								return typeof(short);
							case TSDataType.TSFIX_TYPE_LONG:
							case TSDataType.TSFIX_TYPE_BIGINT:
								return typeof(int);
							default:
								throw new ApplicationException("Invalid field specification.");
						}
					}
					else
					{
                        switch (fixedType)
                        {
							case TSDataType.TSFIX_TYPE_INT:
								return typeof(byte);
							case TSDataType.TSFIX_TYPE_SHORT:
								return typeof(ushort);
							case TSDataType.TSFIX_TYPE_LONG:
							case TSDataType.TSFIX_TYPE_BIGINT:
								return typeof(uint);
							default:
								throw new ApplicationException("Invalid field specification.");
						}
					}
				}
			}

			return typeof(double);
		}

		if (fieldClass == TSDataField.tsBoolean)
			return typeof(bool);

		if (fieldClass == TSDataField.tsDate || 
			fieldClass == TSDataField.tsTime)
			return typeof(DateTime);

		if (fieldClass == TSDataField.tsSeqNum)
			return typeof(uint);

        // All three of these classes are reported as short.
        if (fieldClass == TSDataField.tsHandle32 || fieldClass == TSDataField.tsTimestamp64 || fieldClass == TSDataField.tsCounter64)
        {
			return typeof(short);
		}

		// Binary fields are reported as an array of ValueType, not as a byte array.
		if (fieldClass == TSDataField.tsBinary)
			return typeof(ValueType[]);

		throw new ApplicationException("Invalid field specification.");
	}

	/// <summary>
	/// Copies at most _Count bytes from _Source into the destination, treated as a 26-byte buffer,
	/// and returns the strncpy_s result. The 26 includes the terminating zero, so at most 25
	/// characters fit.
	/// </summary>
	internal unsafe static int CopyToNameBuffer(a.cf* _Destination, 
		sbyte* _Source, uint _Count)
	{

		return strncpy_s(((sbyte*) _Destination), 26u, 
			_Source, _Count);

	}

	/// <summary>
	/// Maps a native status to a display message and, for recognised codes, writes a tsErrorCodes
	/// value through errorCode as a 4-byte int. Status 0 returns String.Empty and leaves errorCode
	/// alone, as does any status that ends in the final default, which only sets "I/O error".
	/// Callers therefore need errorCode preset. For example, 10010 gives "Invalid file number" and
	/// code 34.
	/// </summary>
	internal unsafe static string GetStatusMessage(short status, 
		Sage.Data.CRE.tsErrorCodes* errorCode)
	{
		string message;
		message = String.Empty;

		if (status != 0)
		{
            switch (status)
            {
                // Codes from 10000 upward map to tsErrorCodes values starting at 25. 10002 and
                // 10042 have no case here and fall to the nested switch. 10041 maps to 66 and
                // 10043 to 65.
                case 10000:
                    message = "Missing header.";
                    *((int*)errorCode) = 25;
                    break;
                case 10001:
                    message = "Header not locked";
                    *((int*)errorCode) = 26;
                    break;
                case 10003:
                    message = "Record not locked";
                    *((int*)errorCode) = 27;
                    break;
                case 10004:
                    message = "Incompatible record types";
                    *((int*)errorCode) = 28;
                    break;
                case 10005:
                    message = "Record not saved";
                    *((int*)errorCode) = 29;
                    break;
                case 10006:
                    message = "Invalid record type";
                    *((int*)errorCode) = 30;
                    break;
                case 10007:
                    message = "Invalid field bytes";
                    *((int*)errorCode) = 31;
                    break;
                case 10008:
                    message = "Corrupt dictionary";
                    *((int*)errorCode) = 32;
                    break;
                case 10009:
                    message = "Invalid request";
                    *((int*)errorCode) = 33;
                    break;
                case 10010:
                    message = "Invalid file number";
                    *((int*)errorCode) = 34;
                    break;
                case 10011:
                    message = "File not open";
                    *((int*)errorCode) = 35;
                    break;
                case 10012:
                    message = "Invalid key number";
                    *((int*)errorCode) = 36;
                    break;
                case 10013:
                    message = "Invalid data field";
                    *((int*)errorCode) = 37;
                    break;
                case 10014:
                    message = "Header not available";
                    *((int*)errorCode) = 38;
                    break;
                case 10015:
                    message = "Invalid header number";
                    *((int*)errorCode) = 39;
                    break;
                case 10016:
                    message = "Invalid save number";
                    *((int*)errorCode) = 40;
                    break;
                case 10017:
                    message = "Too many files";
                    *((int*)errorCode) = 41;
                    break;
                case 10018:
                    message = "Bad alternate key";
                    *((int*)errorCode) = 42;
                    break;
                case 10019:
                    message = "Cannot delete alternate";
                    *((int*)errorCode) = 43;
                    break;
                case 10020:
                    message = "Must be radio, list, or combo";
                    *((int*)errorCode) = 44;
                    break;
                case 10021:
                    message = "Invalid item index";
                    *((int*)errorCode) = 45;
                    break;
                case 10022:
                    message = "Invalid item index";
                    *((int*)errorCode) = 46;
                    break;
                case 10023:
                    message = "Must be user-defined header or\rrecord type";
                    *((int*)errorCode) = 47;
                    break;
                case 10024:
                    message = "Cannot add key field";
                    *((int*)errorCode) = 48;
                    break;
                case 10025:
                    message = "File opened read only";
                    *((int*)errorCode) = 49;
                    break;
                case 10026:
                    message = "Data file required";
                    *((int*)errorCode) = 50;
                    break;
                case 10027:
                    message = "Cannot change alternate";
                    *((int*)errorCode) = 51;
                    break;
                case 10028:
                    message = "Missing field name";
                    *((int*)errorCode) = 52;
                    break;
                case 10029:
                    message = "Duplicate field name";
                    *((int*)errorCode) = 53;
                    break;
                case 10030:
                    message = "Missing field desc";
                    *((int*)errorCode) = 54;
                    break;
                case 10031:
                    message = "Invalid field type";
                    *((int*)errorCode) = 55;
                    break;
                case 10032:
                    message = "Invalid field class_type";
                    *((int*)errorCode) = 56;
                    break;
                case 10033:
                    message = "Invalid field class_num";
                    *((int*)errorCode) = 57;
                    break;
                case 10034:
                    message = "Cannot specify field init_value";
                    *((int*)errorCode) = 58;
                    break;
                case 10035:
                    message = "Missing field default_width";
                    *((int*)errorCode) = 59;
                    break;
                case 10036:
                    message = "Invalid field length";
                    *((int*)errorCode) = 60;
                    break;
                case 10037:
                    message = "Cannot specify field length";
                    *((int*)errorCode) = 61;
                    break;
                case 10038:
                    message = "Cannot change field attribute";
                    *((int*)errorCode) = 62;
                    break;
                case 10039:
                    message = "Notes not locked";
                    *((int*)errorCode) = 63;
                    break;
                case 10040:
                    message = "Memory allocation failed";
                    *((int*)errorCode) = 64;
                    break;
                case 10041:
                    *((int*)errorCode) = 66;
                    message = "I/O error";
                    break;
                case 10043:
                    message = "Invalid file link buffer";
                    *((int*)errorCode) = 65;
                    break;
                // Statuses outside the 10000 range are handled here. Each listed one keeps its own
                // number as the error code. Status 1, status 13 and every unlisted value end as
                // "I/O error" with errorCode untouched.
                default:
                    switch (status)
                    {
                        case 2:
                            message = "Drive not available";
                            *((int*)errorCode) = 2;
                            break;
                        case 3:
                            message = "File not found";
                            *((int*)errorCode) = 3;
                            break;
                        case 4:
                            message = "File exists";
                            *((int*)errorCode) = 4;
                            break;
                        case 5:
                            message = "No room on disk";
                            *((int*)errorCode) = 5;
                            break;
                        case 6:
                            message = "Disk write protected";
                            *((int*)errorCode) = 6;
                            break;
                        case 7:
                            message = "File in use";
                            *((int*)errorCode) = 7;
                            break;
                        case 8:
                            message = "Demo version limit exceeded";
                            *((int*)errorCode) = 8;
                            break;
                        case 9:
                            message = "File at start";
                            *((int*)errorCode) = 9;
                            break;
                        case 10:
                            message = "File at end";
                            *((int*)errorCode) = 10;
                            break;
                        case 11:
                            message = "Invalid key";
                            *((int*)errorCode) = 11;
                            break;
                        case 12:
                            message = "Invalid password";
                            *((int*)errorCode) = 12;
                            break;
                        case 14:
                            message = "Corrupt data";
                            *((int*)errorCode) = 14;
                            break;
                        case 15:
                            message = "Incompatible data file";
                            *((int*)errorCode) = 15;
                            break;
                        case 16:
                            message = "Security violation";
                            *((int*)errorCode) = 16;
                            break;
                        case 17:
                            message = "Too many open files";
                            *((int*)errorCode) = 17;
                            break;
                        default:
                            message = "I/O error";
                            break;
                    }
                    break;
            }
		}

		return message;
	}

	/// <summary>
	/// Returns true for status 0 and otherwise hands off to HandleFailedStatus. Statuses -99 and -98 throw here,
	/// before HandleFailedStatus is reached.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CheckStatus(int status, short dupKey, 
		[MarshalAs(UnmanagedType.U1)] bool throwExceptionOnInvalidKey, 
		string operation, string context, Sage.Data.CRE.Transactional.FileDef* fd)
	{
        // -99 carries its text in the native error message, which becomes a
        // System.Data.DataException. Nothing further is checked.
        if (status == -99)
        {
            throw new System.Data.DataException(new string(GetNativeErrorMessage()));
        }

        if (status == -98)
        {
            // For -98 the native error code picks the exception. 6406 gives a
            // TSMarshalDataException with the text "Record in use" and tsErrorCodes value 7. Any
            // other code gives an ApplicationException with the native message.
            if (GetNativeErrorCode() == 6406)
            {
                string what;
                
                what = "Record in use";
                
                // With a file definition the exception receives a copy of *fd. With a null fd the
                // overload without a definition is used.
                if (fd != null)
                    throw new Sage.Data.CRE.Transactional.TSMarshalDataException(
						(short)status, operation,
							what, context, (Sage.Data.CRE.tsErrorCodes)7,
							*fd);
                else
                    throw new Sage.Data.CRE.Transactional.TSMarshalDataException(
						(short)status, operation,
							what, context, (Sage.Data.CRE.tsErrorCodes)7);

            }
            else
            {
                throw new ApplicationException(new string(GetNativeErrorMessage()));
            }
        }

        // Every other non-zero status, positive or negative, returns whatever HandleFailedStatus
        // returns, with all six arguments passed through.
        if (status != 0)
        {
            return HandleFailedStatus(status, dupKey, throwExceptionOnInvalidKey, operation, context, fd);
        }

		return true;
	}

	/// <summary>
	/// Passes operation through, with an empty context, dupKey 0, no invalid-key exception and no
	/// file definition.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CheckStatus(int status, string operation)
	{
		return CheckStatus(status, 0, false, operation,
			"", null);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VerifyStatus(int status, string operation)
	{
		return CheckTsioStatus(status, 0, false, operation, "");
	}

	/// <summary>
	/// Returns 1 when bit 0 of mode is clear and 0 when it is set: ~mode flips every bit, and &amp;
	/// 1 keeps only the lowest. For example, mode 0 gives 1, mode 1 gives 0 and mode 6 gives 1.
	/// </summary>
	internal static ushort GetCursorDirection(Sage.Data.CRE.Transactional.CursorMode mode)
	{
		return (ushort)((int)(~mode) & 1);
	}

	/// <summary>
	/// Bit 2 (value 4) wins and returns 1. Otherwise bit 1 is kept in place, giving 0 or 2. For
	/// example, mode 6 gives 1, mode 2 gives 2 and mode 1 gives 0.
	/// </summary>
	internal static ushort GetCursorLockMode(Sage.Data.CRE.Transactional.CursorMode mode)
	{
		if (((int)(mode) & 4) != 0)
			return 1;

		return (ushort)((int)mode & 2);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CheckStatus(
		int status, string operation, string context)
	{
		return CheckStatus(status, 0, false, operation, 
			context, null);
	}

	/// <summary>
	/// Lets the caller choose whether an invalid-key status throws. Everything else is defaulted as
	/// in the one-argument overload.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CheckStatus(
		int status, 
		[MarshalAs(UnmanagedType.U1)] bool throwExceptionOnInvalidKey)
	{

		string empty;
		empty = "";

		return CheckStatus(status, 0, throwExceptionOnInvalidKey, 
			empty, empty, null);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VerifyStatus(int status, string operation, 
		string context)
	{
		return CheckTsioStatus(status, 0, false, operation, context);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VerifyStatus(
		int status, 
		[MarshalAs(UnmanagedType.U1)] bool throwExceptionOnInvalidKey)
	{

		string empty;
		empty = "";

		return CheckTsioStatus(status, 0, throwExceptionOnInvalidKey, 
			empty, empty);

	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool VerifyStatus(int status, 
		[MarshalAs(UnmanagedType.U1)] bool throwExceptionOnInvalidKey, 
		string operation, string context)
	{
		return CheckTsioStatus(status, 0, throwExceptionOnInvalidKey, operation, 
			context);
	}

	/// <summary>
	/// Placement form: the size is ignored and _Where is returned unchanged, so no memory is
	/// allocated.
	/// </summary>
	internal unsafe static void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	internal static int GetMaxLength()
	{
		return int.MaxValue;
	}

	internal unsafe static void DestroyExceptionPtr(std.exception_ptr* c)
	{
		__ExceptionPtrDestroy(c);
	}

	/// <summary>
	/// Copies _Rhs into c through __ExceptionPtrCopy and returns c, so the result can be used in
	/// the same expression. DestroyExceptionPtr above releases c through __ExceptionPtrDestroy.
	/// </summary>
	internal unsafe static std.exception_ptr* CopyExceptionPtr(
		std.exception_ptr* c, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(c, _Rhs);
		return c;
    }

	internal unsafe static void AssignChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Does nothing, and c is not read.
	/// </summary>
	internal unsafe static void OrphanAll(std._Container_base0* c)
	{return;}

	/// <summary>
	/// Writes 0 into the first four bytes of c and returns c. A_0 is not read.
	/// </summary>
	internal unsafe static std._Container_base12* InitContainer(std._Container_base12* c, 
		std._Container_base12* A_0)
	{

		*((int*)c) = 0;

		return c;
	}

	/// <summary>
	/// Copies the first four bytes of _Parent into c. A null _Parent leaves c as it was.
	/// </summary>
	internal unsafe static void AdoptParent(std._Iterator_base12* c, 
		std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*((int*)c) = *((int*)_Parent);
		}
	}

	/// <summary>
	/// Returns _Count unchanged, one byte per element.
	/// </summary>
	internal static uint GetByteCount(uint _Count)
	{
		return _Count;
	}

	internal unsafe static void* Allocate(uint _Bytes)
	{
		return @new(_Bytes);
	}

	internal unsafe static std.dl* AssignAllocatorBase(std.dl* c, std.dl* A_0)
	{
		return c;
	}

	/// <summary>
	/// DestroyString, DestroyStringPair, DestroyStringValue, DestroyStringBuffer and TidyString are
	/// empty. They do not read c and release no memory.
	/// </summary>
	internal unsafe static void DestroyString(std.ew* c)
	{return;}

	internal unsafe static void DestroyStringPair(std.fa* c)
	{return;}

	internal unsafe static void DestroyStringValue(std.ff* c)
	{return;}

	internal unsafe static void DestroyStringBuffer(std.ff._Bxty* c)
	{return;}

	/// <summary>
	/// Reads the uint at index 5 of c, which is byte offset 20. A value of 16 or more gives true:
	/// 15 gives false and 16 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLargeString(std.ff* c)
	{
		int isLarge;

		if (16u > *(((uint*)c) + 5))
			isLarge = 0;
		else
			isLarge = 1;

		return isLarge != 0;

	}

	/// <summary>
	/// Applies the same test as IsLargeString. Below 16 the characters start at c itself. At 16 or
	/// more, the address stored in the first pointer slot of c is returned instead.
	/// </summary>
	internal unsafe static sbyte* GetStringBuffer(std.ff* c)
	{
		sbyte* buffer;
		buffer = ((sbyte*)c);

		int isLarge;

		if (16u > *(((uint*)c) + 5))
			isLarge = 0;
		else
			isLarge = 1;

		if (isLarge != 0)
		{
			buffer = (*((sbyte**)c));
		}

		return buffer;
	}

	internal unsafe static std.fj* CopyCharAllocator(std.fj* c, 
		std.fj* _Al)
	{
		return c;
	}

	/// <summary>
	/// These accessors return c recast with no offset, so each view starts at the first byte of c.
	/// </summary>
	internal unsafe static std.ff* GetStringValue(std.ew* c)
	{
		return ((std.ff*)c);
	}

	internal unsafe static std.ff* GetStringValueConst(std.ew* c)
	{
		return ((std.ff*)c);
	}

	internal unsafe static std.fj* GetStringAllocator(std.ew* c)
	{
		return ((std.fj*)c);
	}

	internal unsafe static std.fj* GetStringAllocatorConst(std.ew* c)
	{
		return ((std.fj*)c);
	}

	internal unsafe static void TidyString(std.ew* c)
	{return;}

	internal unsafe static uint GetMaxAllocatorSize(std.dk* c)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Returns the pointer to the larger value, or _Left on a tie: with 5 and 5, _Left is returned.
	/// </summary>
	internal unsafe static uint* MaxOf(uint* _Left, uint* _Right)
	{

		if (*_Left >= *_Right)
			return _Left;

		return _Right;

	}

	internal unsafe static sbyte* AllocateChars(
		std.fj* c, uint _Count)
	{
		void* block;

		if (_Count >= 0x1000u)
		{
			block = AllocateAligned(_Count);
		}
		else if (_Count != 0)
		{
			block = @new(_Count);
		}
		else
		{
			block = null;
		}

		return ((sbyte*)(block));
	}

	internal unsafe static std.ff* GetPairValue(std.fa* c)
	{
		return ((std.ff*)c);
	}

	internal unsafe static std.ff* GetPairValueConst(std.fa* c)
	{
		return ((std.ff*)c);
	}

	internal unsafe static std.fj* GetPairAllocator(std.fa* c)
	{
		return ((std.fj*)c);
	}

	internal unsafe static std.fj* GetPairAllocatorConst(std.fa* c)
	{
		return ((std.fj*)c);
	}

	internal unsafe static uint GetAllocatorMaxCount(std.fj* A_0)
	{
		return uint.MaxValue;
	}

	/// <summary>
	/// Returns the pointer to the smaller value, and also _Left on a tie: with *_Left 3 and *_Right
	/// 3, the test 3 &gt;= 3 holds.
	/// </summary>
	internal unsafe static uint* MinOf(uint* _Left, uint* _Right)
	{

		if (*_Right >= *_Left)
			return _Left;

		return _Right;

	}

	/// <summary>
	/// UnfancyPointer, AddressOfPointer, PassBuffer, PassAllocator, ForwardPointer,
	/// AssignAllocatorBase and CopyCharAllocator all return their first argument unchanged.
	/// </summary>
	internal unsafe static sbyte* UnfancyPointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static sbyte** AddressOfPointer(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static void DestroyPointer(std.fj* __unnamed000, 
		sbyte** _Ptr)
	{
		return;
	}

	/// <summary>
	/// Copies the four bytes at c into _Ptr. The first argument is not read.
	/// </summary>
	internal unsafe static void ConstructPointer(std.fj* __unnamed000, 
		sbyte** _Ptr, sbyte** c)
	{

		*((int*)_Ptr) = *((int*)c);

		return;

	}

	internal unsafe static void* AllocateBytes(uint _Bytes)

	{
		if (_Bytes >= 0x1000u)
		{
			return AllocateAligned(_Bytes);
		}
		else if (_Bytes != 0u)
		{
			return @new(_Bytes);
		}

		return null;

	}

	internal unsafe static std.ff._Bxty* PassBuffer(std.ff._Bxty* c)
	{
		return c;
	}

	internal unsafe static std.fj* PassAllocator(std.fj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** ForwardPointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* AllocateAligned(uint _Bytes)     
	{
		uint paddedBytes;
		// 35 is 31 bytes of slack for rounding up to a multiple of 32, plus 4 for the stored
		// address. If the sum wraps past uint.MaxValue, the request becomes uint.MaxValue instead
		// of a wrapped small size.
		paddedBytes = _Bytes + 35;

		uint requestBytes;

		if (paddedBytes > _Bytes)
		{
			requestBytes = paddedBytes;
		}
		else
		{
			requestBytes = uint.MaxValue; 
		}

		uint block = (uint)@new(requestBytes);

		if (block != 0u)
		{
			void* aligned;
			
			// Adding 35 and clearing the low five bits (the mask is ~31) rounds up to a multiple
			// of 32 that is at least 4 bytes past block. For example, block 0x1004 plus 35 is
			// 0x1027, masked to 0x1020. The address 0x1004 goes into 0x101C..0x101F, and 0x1020 +
			// _Bytes stays inside the padded request.
			aligned = (void*)((block + 35u) & 4294967264u);
			*((int*)aligned - 1) = (int)block;
			return aligned;
		}

		// Reached only when @new returned zero.
		_invalid_parameter_noinfo_noreturn();

		return null;
	}

	/// <summary>
	/// Wraps both the exception that failed the load and the one thrown during cleanup, so neither
	/// is lost. CleanupAfterFailure passes null for nestedException when the cleanup threw
	/// something that is not an Exception.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException(
			"A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Neither ThrowModuleLoadException overload returns normally; each throws a
	/// ModuleLoadException on every call.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to the ModuleUninitializer singleton. InitializeUnloadHandler uses this to hook
	/// OnDomainUnload.
	/// </summary>
	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Builds a Guid from the 16 bytes at guid in Data1, Data2, Data3, Data4 order. That is a uint
	/// at offset 0, ushorts at offsets 4 and 6, then bytes 8 to 15 one by one, with the multi-byte
	/// parts read in the machine's byte order.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		Guid result = new Guid(*((uint*) guid),
			*(((ushort*)guid) + 2), *(((ushort*)guid) + 3), *((byte*)guid + 8), 
			*((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), 
			*((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));

		return result;
	}

	/// <summary>
	/// True only when __scrt_native_dllmain_reason is above 1. The values 0 and 1 give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code() 
	{
		int isSafe;


		if (__scrt_native_dllmain_reason > 1u)
			isSafe = 1;
		else
			isSafe = 0;

		return isSafe != 0;

	}

	/// <summary>
	/// Ignores cookie and returns 0.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue); return 0;
	}

	/// <summary>
	/// True in two cases. Either ql() holds and the default-domain flag is false, or qm() holds,
	/// the other-domain flag is false and the native startup state is 0. ShutdownNative clears both
	/// flags, so after a shutdown this can report true again.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeInitializationNeeded()
	{
		int needed;

		if (ql() && !nativeInitializedForDefaultDomain 
			|| qm() && !nativeInitializedForOtherDomain && __scrt_current_native_startup_state == 0)
			needed = 1;
		else
			needed = 0;

		return (byte)needed != 0;

	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupFlagSet()
	{
		return startupFlagSet;

	}

	/// <summary>
	/// Each Reset method writes zero, false or the default value to its one field without locking.
	/// Since they only write, their order among themselves does not matter.
	/// </summary>
	internal static void ResetAppDomainInitialized()
	{
		appDomainInitialized = 0;
	}

	internal static void ResetUnloadStarted()
	{
		unloadStarted = 0;
	}

	internal static void ResetStartupFlag()
	{
		startupFlag = false;
	}

	internal static void ResetFourthStageProgress()
	{
		fourthStageProgress = default(CrtImplementationDetails.Progress);
	}

	internal static void ResetThirdStageProgress()
	{
		thirdStageProgress = default(CrtImplementationDetails.Progress);
	}

	internal static void ResetFirstStageProgress()
	{
		firstStageProgress = default(CrtImplementationDetails.Progress);
	}

	internal static void ResetSecondStageProgress()
	{
		secondStageProgress = default(CrtImplementationDetails.Progress);
	}

	/// <summary>
	/// The failure text is set before qp() runs. If qp throws and the exception reaches the catch
	/// blocks of InitializeLanguageSupport, GetHandleText returns this message for the
	/// ModuleLoadException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* c)
	{
		SetHandleText((iu*)c, 
			"The C++ module failed to load while attempting to initialize the default appdomain.\n");
		
		qp(); 
	}

	/// <summary>
	/// Sets its own failure text first, so a failure while registering is reported with that text,
	/// then hooks OnDomainUnload through RegisterUnloadHandler.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal unsafe static void InitializeUnloadHandler(CrtImplementationDetails.LanguageSupport* c)
	{
		
		SetHandleText((iu*)c,
			"The C++ module failed to load during registration for the unload events.\n");
			
		RegisterUnloadHandler(new EventHandler(OnDomainUnload));
	}

	[SecurityCritical()]
	internal static void RunAppExitCallbacks()
	{

		// Both OnDomainUnload and CleanupAfterFailure call this after decrementing the reference
		// count and before deciding on rg().
		_app_exit_callback();

	}

	/// <summary>
	/// The exit callbacks run first. _cexit runs only when runsCExit is set, and after it the native
	/// startup state is reset to uninitialized so that a later load can run native startup again.
	/// </summary>
	[SecurityCritical()]
	internal static unsafe int ShutdownNative(void* cookie)
	{
		_exit_callback();


		// Clearing both initialized flags lets IsNativeInitializationNeeded report true on a later
		// load. The default-domain flag is cleared before _cexit, and the other-domain flag after
		// it.
		nativeInitializedForDefaultDomain = false;

		if (runsCExit)
		{
			_cexit();

			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			// Cleared so that a second ShutdownNative cannot run _cexit again.
			runsCExit = false;
		}

		nativeInitializedForOtherDomain = false;

		// cookie is not read, and the result is always 0.
		return 0;
	}

	/// <summary>
	/// Runs the unload steps at most once per reset of unloadStarted: only the caller whose
	/// Exchange sees 0 proceeds, and nothing happens while appDomainInitialized is 0. The reference
	/// count drops before the app exit callbacks run. rg() runs after them, and only when this was
	/// the last reference.
	/// </summary>
	[PrePrepareMethod()]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical()]
	internal static void OnDomainUnload(object A_0, EventArgs A_1)
	{
		if (appDomainInitialized != 0 
			&& Interlocked.Exchange(ref unloadStarted, 1) == 0)
		{	
			bool lastReference;

			lastReference = Interlocked.Decrement(ref languageSupportReferences) == 0;

			RunAppExitCallbacks();

			if (lastReference)
			{
				rg();
			}
		}
	}

	/// <summary>
	/// Undoes the reference that InitializeLanguageSupport added, in the same order as
	/// OnDomainUnload. Any exception during this cleanup is rethrown as a nested load exception
	/// that also carries innerException, so the first failure stays visible.
	/// </summary>
	[DebuggerStepThrough()]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical()]
	internal unsafe static void CleanupAfterFailure(CrtImplementationDetails.LanguageSupport* c, 
		Exception innerException)
	{
		try 
		{
			bool lastReference;

			lastReference = Interlocked.Decrement(ref languageSupportReferences) == 0;

			RunAppExitCallbacks();

			if (lastReference)
			{
				rg();
			}
		} 
		catch (Exception nestedException) 
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch 
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the GCHandle slot that SetHandleText and GetHandleText use. It must run before
	/// InitializeLanguageSupport, because reading a zero slot as a GCHandle throws.
	/// DestroyLanguageSupport frees the slot again.
	/// </summary>
	[SecurityCritical()]
	internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* c)
	{
		AllocateHandle((iu*)c);
		return c;
	}

	[SecurityCritical()]
	internal unsafe static void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* c)
	{
		FreeHandle((iu*)c);
	}

	/// <summary>
	/// Sets a general failure message, counts a reference, then calls rd(c). Any failure is
	/// rethrown as a ModuleLoadException whose message is whatever handle text is current at that
	/// point, so a later SetHandleText call narrows it.
	/// </summary>
	[DebuggerStepThrough()]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical()]
	internal unsafe static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* c)
	{
		bool referenceAdded;
		
		referenceAdded = false;

		RuntimeHelpers.PrepareConstrainedRegions();

		try 
		{
			SetHandleText((iu*)c,
				"The C++ module failed to load.\n");

			// The increment sits in the finally block of an empty try inside a constrained region.
			// That sets the count and referenceAdded together, with no asynchronous exception
			// between them, so CleanupAfterFailure only undoes a reference that was really added.
			RuntimeHelpers.PrepareConstrainedRegions();

			try 
			{}
			finally 
			{
				Interlocked.Increment(ref languageSupportReferences);
				referenceAdded = true;
			}

			rd(c);

		}
		catch (Exception loadException) 
		{
			// If SetHandleText itself failed, no reference was added and cleanup is skipped, but
			// the message is still read from the handle.
			if (referenceAdded)
			{
				CleanupAfterFailure(c, loadException);
			}
		
			ThrowModuleLoadException(GetHandleText((iu*)c), loadException);
		}
		catch 
		{
			if (referenceAdded)
			{
				CleanupAfterFailure(c, null);
			}
		
			ThrowModuleLoadException(GetHandleText((iu*)c), null);
		}

	}

	/// <summary>
	/// The first four bytes of c hold the IntPtr value of a GCHandle. This returns that handle's
	/// target cast to string, and throws if the slot is zero.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetHandleText(iu* c)
	{
		IntPtr handle;
		handle = new IntPtr(*((int*)c));

		GCHandle gcHandle;
		gcHandle = ((GCHandle) handle);

		return (string) gcHandle.Target;

	}

	/// <summary>
	/// Replaces the target of the existing handle instead of allocating a new one, so the slot
	/// value in c does not change.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal unsafe static iu* SetHandleText(iu* c, string t)
	{
		IntPtr handle;
		handle = new IntPtr(*((int*)c));

		GCHandle gcHandle;
		gcHandle = ((GCHandle) handle);

		gcHandle.Target = t;

		return c;

	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so the old handle value does not remain in c after the
	/// free.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal unsafe static void FreeHandle(iu* c)
	{
		IntPtr handle;
		handle = new IntPtr(*((int*)c));

		GCHandle gcHandle;
		gcHandle = ((GCHandle) handle);
		gcHandle.Free();

		*((int*)c) = 0;

	}

	/// <summary>
	/// Allocates a normal, unpinned handle with a null target and writes its value, as an int, into
	/// the first four bytes of c.
	/// </summary>
	[DebuggerStepThrough()]
	[SecuritySafeCritical]
	internal unsafe static iu* AllocateHandle(iu* c)
	{
		IntPtr handle;
		handle = (IntPtr)GCHandle.Alloc(null);

		*((int*)c) = (int)handle.ToPointer();

		return c;

	}

	/// <summary>
	/// Converts count to uint and passes every argument to the other __ehvec_dtor overload.
	/// </summary>
	[SecurityCritical()]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (uint)count, destructor);
	}

	/// <summary>
	/// Rebuilds the GCHandle from lockHandle and returns it boxed, or returns null when no lock
	/// handle is stored.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal unsafe static ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr handle;
			handle = new IntPtr(lockHandle);

			return GCHandle.FromIntPtr(handle);
		}

		return null;

	}

	/// <summary>
	/// Clears lockHandle before AllocLockHandle stores a handle for value. This method does not
	/// free any earlier handle.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal unsafe static void SetLockObject(object value)
	{
		lockHandle = null;
		AllocLockHandle(value);

	}

	/// <summary>
	/// Relies on GetLockObject returning null when no lock object exists.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		int initialized;

		if (GetLockObject() == null)
			initialized = 0;
		else
			initialized = 1;

		return initialized != 0;

	}

	/// <summary>
	/// On first use, creates the lock object and restarts the count at 0, then increments it. For
	/// example, the first InitializeLock leaves lockRefCount at 1, and a second one leaves it at 2.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal static void AddLockReference()
	{
		if (!IsLockInitialized())
		{
			SetLockObject(new object());
			lockRefCount = 0;
		}

		lockRefCount = lockRefCount + 1;

	}

	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal static void ReleaseLockReference()
	{
		// Each call must match an earlier AddLockReference, because the object is freed only when
		// the count lands exactly on 0.
		lockRefCount = lockRefCount - 1;

		// When the last reference is released, FreeLockObject is called.
		if (lockRefCount == 0)
		{
			FreeLockObject();
		}

	}

	/// <summary>
	/// EnterLock and ExitLock each fetch the lock object anew, so it must stay the same between the
	/// two calls. Monitor.Exit throws SynchronizationLockException for an object the thread does
	/// not hold.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal static void EnterLock()
	{
		Monitor.Enter(GetLockObject());
	}

	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	/// <summary>
	/// Returns true only when it actually entered, which tells the caller whether it owes a
	/// TryExitLock. With no lock object it returns false and enters nothing.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool entered = false;

		if (IsLockInitialized())
		{
			EnterLock();
			entered = true;
		}

		return entered;

	}

	[DebuggerStepThrough()]
	[SecurityCritical()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool exited = false;

		if (IsLockInitialized())
		{
			ExitLock();
			exited = true;
		}

		return exited;

	}

	/// <summary>
	/// Adds a reference, creating the lock if needed, and reports whether a lock object now exists.
	/// _initatexit_m and _initatexit_app_domain set up their lists only when this is true.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return IsLockInitialized();
	}

	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal static void TerminateLock()
	{
		ReleaseLockReference();
	}

	/// <summary>
	/// Appends func to an exit list. The list's begin and end pointers are held encoded at
	/// __ponexitbegin_e and __ponexitend_e, and its capacity in 4-byte entries is at
	/// __pexit_list_size. Returns 0 when func was stored, and -1 when func is null, no lock exists,
	/// or memory ran out. All work between decoding and re-encoding is done while the lock is held.
	/// </summary>
	[SecurityCritical()]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		bool lockTaken;
		lockTaken = true;

		bool registered = false;

		if (func == null)
			return -1;

		// TryEnterLock returns false when no lock object exists, which sends the call straight to
		// the -1 return.
		if (TryEnterLock() == lockTaken)
		{
			try
			{
				try
				{
					delegate*<void>* begin, end;
					begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					end = (delegate*<void>*)DecodePointer(*__ponexitend_e);

					int usedBytes;
					// Used length in bytes. Shifting it right by 2 turns it into an entry count.
					usedBytes = (int)((byte*)end - (byte*)begin);

					// The list grows when the used entries exceed capacity minus one. For example,
					// capacity 32 with 128 used bytes gives 31 < 32, so it grows.
					if ((*__pexit_list_size - 1) < ((uint)usedBytes >> 2))
					{
						try 
						{
							uint currentBytes;
							currentBytes = *__pexit_list_size * 4;

							uint extraBytes;

							// The byte size grows by min(currentBytes, 2048) and the capacity by
							// min(size, 512), doubling small lists. For example, capacity 32
							// reallocates to 256 bytes and becomes 64, while capacity 600
							// reallocates to 4448 bytes and becomes 1112.
							if (currentBytes < 2048u)
								extraBytes = currentBytes;
							else
								extraBytes = 2048u;

							IntPtr newBlock;
							newBlock = Marshal.ReAllocHGlobal(new IntPtr(begin), 
								new IntPtr((int)(currentBytes + extraBytes)));

							// end is rebuilt from the new block plus the saved used length,
							// because ReAllocHGlobal may have moved the block and left the old
							// pointers invalid.
							end = (delegate*<void>*)((byte*)newBlock.ToPointer() + usedBytes);
							begin = (delegate*<void>*)newBlock.ToPointer();

							uint currentSize;
							currentSize = *__pexit_list_size;

							uint extraSize;

							if (512u < currentSize)
								extraSize = 512u;
							else
								extraSize = currentSize;

							*__pexit_list_size = currentSize + extraSize;
						}
						catch (OutOfMemoryException) 
						{
							// If the larger request fails, a second attempt grows the block by
							// only 16 bytes, which is four entries.
							IntPtr newBlock;
							newBlock = Marshal.ReAllocHGlobal(new IntPtr(begin), 
								new IntPtr((int)(*__pexit_list_size * 4 + 16)));

							end = (delegate*<void>*)((byte*)newBlock.ToPointer() + usedBytes);
							begin = (delegate*<void>*)newBlock.ToPointer();

							*__pexit_list_size = *__pexit_list_size + 4;
						}
					}

					*(int*)end = (int)(void*)func;
					// func has just been written into the first free entry, and end now moves past
					// it by one 4-byte entry.
					end = (delegate*<void>*)((byte*)end + 4);

					registered = true;

					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// Releases the lock on every path out of the inner block, including the swallowed
				// OutOfMemoryException.
				TryExitLock();
			}

			// registered stays false when an OutOfMemoryException reached the inner catch. In that
			// case the stored encoded pointers keep their old values and the call returns -1.
			if (registered)
				return 0;
		}

		return -1;
	}

	/// <summary>
	/// Sets up the module exit list as a 128-byte HGlobal block, room for 32 entries of 4 bytes,
	/// with begin and end both at its start so the list is empty. Returns 1 on success and 0 when
	/// no lock could be set up. Each call takes one lock reference.
	/// </summary>
	[SecurityCritical()]
	[DebuggerStepThrough()]
	internal unsafe static int _initatexit_m()             
	{
		bool lockTaken;
		lockTaken = true;
		
		int result;
		result = 0;

		if (InitializeLock() == lockTaken)
		{
			IntPtr block;
			block = Marshal.AllocHGlobal(128);
	
			exitListBegin = (delegate*<void>*)EncodePointer(block.ToPointer());
			exitListEnd = exitListBegin;
			
			exitListSize = 32u;
			result = 1;
		}

		return result;
	}
   
	/// <summary>
	/// Does the same setup for the per-appdomain list, but returns 1 even when the lock check
	/// fails, in which case the list fields are left untouched.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal unsafe static int _initatexit_app_domain()             
	{
		bool lockTaken; 
		lockTaken = true;

		if (InitializeLock() == lockTaken)
		{
			IntPtr block;
			block = Marshal.AllocHGlobal(128);
	
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			
			__exit_list_size_app_domain = 32u;
		}

		return 1;
	}

	/// <summary>
	/// Returns the module that contains CrtImplementationDetails.ThisModule, which
	/// ResolveFunctionPointer uses as the scope for token lookups.
	/// </summary>
	[DebuggerStepThrough()]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the numeric value of methodToken, converted to int, as a metadata method token and
	/// resolves it in this module. It returns the method's native entry point from
	/// RuntimeMethodHandle.GetFunctionPointer.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical()]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(
		delegate*<void*> methodToken)
	{
		ModuleHandle module;
		module = GetThisModuleHandle();

		RuntimeMethodHandle method;
		method = module.ResolveMethodHandle((int)(void*)methodToken);
		IntPtr pointer;
		pointer = method.GetFunctionPointer();

		return (delegate*<void*>)pointer.ToPointer();

	}
}
