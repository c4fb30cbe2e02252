namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    /// <summary>
    /// Paging helpers for SQL Server statements.
    /// </summary>
    public static class SQLUtilities
    {
        /// <summary>
        /// Turns a select that ends in its ORDER BY into a format string for one page: {0} is the
        /// number of rows skipped and {1} the row where the page ends. Braces in the select are
        /// escaped so that only these two are filled.
        /// </summary>
        public static string GetOrderByPagedQuery(string orderedSelect)
        {
            return orderedSelect.Replace("{", "{{").Replace("}", "}}") + " OFFSET {0} ROWS FETCH NEXT ({1} - {0}) ROWS ONLY";
        }
    }
}
