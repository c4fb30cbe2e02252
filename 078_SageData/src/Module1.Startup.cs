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
	// Whether native initialization is done for the default domain and for a later domain, whether this
	// module owns _cexit, and the startup flag that IsStartupFlagSet reports.
	internal static bool nativeInitializedForDefaultDomain;
	internal static bool nativeInitializedForOtherDomain;
	internal static bool runsCExit;
	internal static bool startupFlagSet;
	// The number of language-support references; the last one released runs rg.
	internal static int languageSupportReferences;
	// The app-domain exit list: its encoded begin and end, and its size in slots.
	internal static unsafe delegate*<void>* exitListBegin;
	internal static unsafe delegate*<void>* exitListEnd;
	internal static uint exitListSize;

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
	internal unsafe static void AllocLockHandle(object value)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	/// <summary>The module's lock object, or null before one is set.</summary>
	internal unsafe static object GetLockObject()
	{
		return lockHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
	}

	/// <summary>Frees the lock object's handle.</summary>
	internal unsafe static void FreeLockObject()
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
