using System;

namespace VelreLor.AccountingServices
{
    /// <summary>
    /// Generic exception for Transaction failures
    /// </summary>
    public class JCTranException : Exception
    {
        /// <summary>
        /// Line number where failure occurred
        /// </summary>
        public readonly int LineNumber;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lineNo">Failed Line number</param>
        /// <param name="strErrorMessage">Error Message</param>
        /// <param name="e">Inner Exception</param>
        public JCTranException(int lineNo, string strErrorMessage, Exception e)
            : base(strErrorMessage, e)
        {
            // The failing line number is kept apart from the message so callers can report where a
            // transaction failed.
            LineNumber = lineNo;
        }
    }
}
