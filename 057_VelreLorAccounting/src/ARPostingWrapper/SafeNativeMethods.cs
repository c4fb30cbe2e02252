/*
 * Declares one Cdecl entry point into ARcommon.dll that takes a batch ID buffer, an init flag,
 * sixteen Int16 arguments and a message buffer, and returns a 32-bit int.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.ARPostingWrapper
{
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        private const string m_ARDllName = "ARcommon.dll";

        /// <summary>
        /// The sixteen Int16 arguments share one type, so a swapped position still compiles;
        /// messageLength should match sbMessage's capacity, since native code sees only the buffer
        /// pointer.
        /// </summary>
        [DllImport(m_ARDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern int ar_fg_post_for_sps(System.Text.StringBuilder batchID, Int16 batchSource,
            Int16 taskID, bool bInit, Int16 currentARA, Int16 masterARM, Int16 newART, Int16 currentART,
            Int16 masterCMM, Int16 registerCMT, Int16 activeCNT, Int16 masterGLM, Int16 newGLT, Int16 currentGLT,
            Int16 masterJCM, Int16 newJCT, Int16 currentJCT, Int16 masterTXM, System.Text.StringBuilder sbMessage,
            Int32 messageLength);
    }
}
