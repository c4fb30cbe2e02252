/*
 * Declares section-code constants and Cdecl imports from tcl.dll for custom field descriptions:
 * replacing terms, fetching a custom list, section descriptions, field width, capitals,
 * right-justify flags and entry validation. Text goes in and out through StringBuilder buffers
 * marshaled as ANSI null-terminated strings, with a maximum character count passed alongside.
 * Characters outside the ANSI code page throw rather than being best-fit replaced.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Text;


namespace VelreLor.Accounting
{
    /// <summary>
    /// Holds only constants, accessed through the type; XK_SECTION_1 to 4 reuse the values 1 to 4,
    /// so 4 means XK_BASE or XK_SECTION_4 depending on which set the caller meant.
    /// </summary>
    public struct SectionCodes
    {
        public const int XK_ENTIRE = 0;
        public const int XK_PREFIX_A = 1;
        public const int XK_PREFIX_B = 2;
        public const int XK_PREFIX_C = 3;
        public const int XK_BASE = 4;
        public const int XK_SUFFIX = 5;
        public const int XK_FULL_PREFIX = 6;
        public const int XK_BASE_SUFFIX = 7;
        public const int XK_ENTIRE_BASE = 8;
        public const int XK_PREFIX_AB = 9;
        public const int XK_PREFIX_ABC = 10;
        public const int XK_PREFIX_BC = 11;

        public const int XK_SECTION_1 = 1;
        public const int XK_SECTION_2 = 2;
        public const int XK_SECTION_3 = 3;
        public const int XK_SECTION_4 = 4;
    }

    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        private const string m_tclDllName = "tcl.dll";

        /// <summary>
        /// The same buffer carries input text in and replaced text out, so its capacity should be
        /// at least maxCharsAllowed.
        /// </summary>
        [DllImport(m_tclDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapperRepTermCode(int maxCharsAllowed, [MarshalAs(UnmanagedType.LPStr)] StringBuilder inoutDescToReplace);

        /// <summary>
        /// Both StringBuilders are output buffers written by native code, so give each its capacity
        /// before the call.
        /// </summary>
        [DllImport(m_tclDllName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapperGetCustomList(int intMaxCharsAllowed, int fieldCode, [MarshalAs(UnmanagedType.LPStr)] StringBuilder outCustomListCommaDelimited, [MarshalAs(UnmanagedType.LPStr)] StringBuilder out50CharDefaultValue);

        [DllImport(m_tclDllName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapperGetFieldWidth(int fieldCode, int sectionNumber);

        [DllImport(m_tclDllName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapperGetCapitals(int fieldCode, int sectionNumber);

        /// <summary>
        /// The parameter order differs from the other imports: the output buffer comes before the
        /// input tokens, and the character limit comes last.
        /// </summary>
        [DllImport(m_tclDllName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapper_GetSectionDescription(int fieldCode, int sectionNumber, [MarshalAs(UnmanagedType.LPStr)] StringBuilder outDescToReplace, [MarshalAs(UnmanagedType.LPStr)] StringBuilder inModifierTokens, int intMaxCharsAllowed);

        [DllImport(m_tclDllName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapper_ValidEntry(int fieldCode, int sectionNumber, [MarshalAs(UnmanagedType.LPStr)] StringBuilder inputValue, [MarshalAs(UnmanagedType.LPStr)] StringBuilder outErrorMsg, int intMaxCharsAllowedForError);

        [DllImport(m_tclDllName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int tclPInvokeWrapperGetRightJustify(int fieldCode, int sectionNumber);
    }
}
