/*
 * Static helpers that build a path under the shared configuration location and run token
 * replacement, falling back to the raw text.
 */
using System;
using Sage.Business.CRE;
using Sage.Configuration;

namespace Sage.Business.CRE
{
    public class GlobalUtilities
    {
        public static string TextServicesPath
        {
            get
            {
                return String.Format("{0}\\Utilities\\", Sage.Configuration.LibraryManager.SharedConfigLocation);
            }
        }

        /// <summary>
        /// If FormattingService throws, the assignment never happens and the input comes back
        /// unchanged.
        /// </summary>
        public static string ReplaceCustomTokens(string sRawText)
        {
            try
            {
                FormattingService formatter = new FormattingService();
                sRawText = formatter.ReplaceDescriptions(sRawText);
            }
            catch { }
            return sRawText;
        }
    }
}
