namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Pieces of the SQL text that the exporters build.
    /// </summary>
    public static class StringPool
    {
        public const string GroupByClause = " GROUP BY ";
        public const string Comma = ", ";
        public const string SemicolonCharacter = ";";
    }
}
