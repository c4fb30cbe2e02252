using System.Linq;

namespace VelreLor.AccountingCore
{
    public static class StringExtensions
    {
        #region Public Methods

        /// <summary>
        /// Builds a name string from component parts, sparse with first or mi optional 
        /// </summary>
        /// <param name="first">Optional first name</param>
        /// <param name="mi">Optional middle initial</param>
        /// <param name="last">Last Name (required)</param>
        /// <returns>Concatenated name</returns>
        public static string MakeNameFromParts(string first, string mi, string last)
        {
            string rslt = first;
            if (!string.IsNullOrWhiteSpace(mi))
                rslt += " " + mi;

            if (!string.IsNullOrWhiteSpace(last))
                rslt += " " + last;

            return rslt;
        }
        #endregion
    }
}
