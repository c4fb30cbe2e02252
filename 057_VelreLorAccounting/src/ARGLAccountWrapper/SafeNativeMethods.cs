/*
 * Declares two Cdecl entry points into ARcommon.dll, each starting with two Int16 file numbers:
 * one fills three GL account buffers and returns Boolean, the other takes an accounting month,
 * day, year and account and returns Int16.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.ARGLAccountWrapper
{
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        private const string m_ARDllName = "ARcommon.dll";

        /// <summary>
        /// Give each StringBuilder enough capacity before the call, since native code writes the
        /// results into it.
        /// </summary>
        [DllImport(m_ARDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern Boolean ar_get_gl_accounts(Int16 armFileNum, Int16 glmFileNum, StringBuilder customerGLPrefix, StringBuilder accrualCreditAccount, StringBuilder cashCreditAccount);

        [DllImport(m_ARDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern Int16 ar_gl_period_warn(Int16 armFileNum, Int16 glmFileNum, Int16 acctgMth, Int16 acctgDay, Int16 acctgYear, StringBuilder sbAaccountToValidate);
    }
}
