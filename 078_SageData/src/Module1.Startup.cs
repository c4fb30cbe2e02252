using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// The module-startup state and entry points that Module1's C++/CLI load and unload glue names (nothing in the
// code starts that glue; the native entry points are the engine's, which is not on this machine).
internal partial class Module1
{
	internal static uint __scrt_native_dllmain_reason;
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;
	// Native initialization done for the default domain (lq), for a later domain (lx), by this module's
	// _cexit owner (lu); lo is the startup flag IsStartupFlagSet reports.
	internal static bool lq;
	internal static bool lx;
	internal static bool lu;
	internal static bool lo;
	// The number of language-support references; the last one released runs rg.
	internal static int lr;
	// The app-domain exit list: its encoded begin and end, and its size in slots.
	internal static unsafe delegate*<void>* mh;
	internal static unsafe delegate*<void>* ml;
	internal static uint mi;

	[DllImport(NativeLibrary, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static bool ql();

	[DllImport(NativeLibrary, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static bool qm();

	[DllImport(NativeLibrary, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	internal extern static void qp();

	[DllImport(NativeLibrary, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	internal extern static void rg();

	[DllImport(NativeLibrary, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	internal extern unsafe static void rd(CrtImplementationDetails.LanguageSupport* c);

	[DllImport(NativeLibrary, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	internal extern static void _app_exit_callback();

	[DllImport(NativeLibrary, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	internal extern static void _exit_callback();

	/// <summary>Keeps the module's lock object behind a GC handle in lockHandle.</summary>
	internal unsafe static void rt(object value)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	/// <summary>The module's lock object, or null before one is set.</summary>
	internal unsafe static object ru()
	{
		return lockHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
	}

	/// <summary>Frees the lock object's handle.</summary>
	internal unsafe static void rv()
	{
		if (lockHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
			lockHandle = null;
		}
	}

	/// <summary>Destroys the elements of an array, the last first.</summary>
	internal unsafe static void __ehvec_dtor(void* ptr, uint size, uint count, delegate*<void*, void> destructor)
	{
		for (uint i = count; i > 0; i--)
			destructor((byte*)ptr + (i - 1) * size);
	}
}
