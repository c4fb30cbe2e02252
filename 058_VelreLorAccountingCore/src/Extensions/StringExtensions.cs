namespace VelreLor.AccountingCore.Extensions
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Defines String extensions, in this case method to separate PascalCase with a space
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Separate PascalCase with a space
        /// </summary>
        /// <param name="source">string</param>
        /// <returns>string separated with space</returns>
        public static string CamelCaseToSeparated(this string source)
        {
            // Null passes through unchanged, so the method can be chained on optional text.
            if (source == null)
            {
                return null;
            }

            // A space goes only between a lowercase letter and the uppercase letter after it.
            // "ChangeRequest" becomes "Change Request", while runs of capitals such as "JCJob"
            // stay as they are.
            return Regex.Replace(source, "(?<=[a-z])(?=[A-Z])", " ");
        }
    }
}
