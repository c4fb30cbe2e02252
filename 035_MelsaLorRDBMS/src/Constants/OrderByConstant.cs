namespace MelsaLor.RDBMS.Constants
{
    /// <summary>
    /// Sort directions of an ORDER BY clause.
    /// </summary>
    public static class OrderByConstant
    {
        public const string Ascending = "ASC";
        public const string Descending = "DESC";
    }
}
