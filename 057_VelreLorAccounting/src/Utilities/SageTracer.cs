/*
 * Writes a trace message through Trace.TraceInformation in DEBUG builds only.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace VelreLor.Accounting.Utilities {
    public static class SageTracer {
        #region Methods

        /// <summary>
        /// Because of Conditional, calls and their argument expressions are dropped when DEBUG is
        /// not defined where the call is compiled.
        /// </summary>
        [Conditional("DEBUG")]
        [SuppressMessage("Microsoft.Security", "CA9904:DoNotExposeSystemDiagnosticsTraceMethodsToPartiallyTrustedCode", Justification = "This has been reviewed.")]
        public static void TraceInformation(string traceInfo) {
            Trace.TraceInformation(traceInfo);
        }
        #endregion
    }
}
