namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Database limits the repository's query texts are formatted with.
    /// </summary>
    internal static class DatabaseUtils
    {
        /// <summary>
        /// The longest string a bounded text column may hold; the report and category queries are
        /// formatted with it.
        /// </summary>
        internal static int GetMaxStringLength()
        {
            return 4000;
        }
    }
}
