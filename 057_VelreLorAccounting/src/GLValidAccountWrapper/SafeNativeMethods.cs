using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace VelreLor.Accounting.GLValidAccountWrapper
{
    /// <summary>
    /// Skips the runtime security stack walk on each call into the native library.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    static class SafeNativeMethods
    {
        /// <summary>
        /// Loaded by name through the normal DLL search path.
        /// </summary>
        private const String m_GLDllName = "GLcommon.dll";
        /// <summary>
        /// checks to see if the account string sent in is valid
        /// </summary>
        /// <param name="fileNum">file number, use 1 to signify validating with separators and 0 to without</param>
        /// <param name="glAccount">the account string to be validated</param>
        /// <returns>True if valid otherwise false</returns>
        [DllImport(m_GLDllName, EntryPoint = "gl_valid_account_sps", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool gl_valid_account_sps(Int16 fileNum, [MarshalAs(UnmanagedType.LPStr)] StringBuilder glAccount);
    }
}
