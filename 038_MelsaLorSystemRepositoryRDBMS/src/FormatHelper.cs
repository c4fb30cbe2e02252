namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Formatting of values for comparison with what the system database holds.
    /// </summary>
    public static class FormatHelper
    {
        /// <summary>
        /// The value in the form it is stored: names are trimmed when they are set on the models,
        /// so the stored text carries no surrounding white space; null is stored as empty.
        /// </summary>
        public static string FormatValueStoredDatabase(string value)
        {
            return value == null ? string.Empty : value.Trim();
        }
    }
}
