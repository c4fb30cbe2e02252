namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Patterns of the expressions the repository reads.
    /// </summary>
    public static class StringFormattingConstants
    {
        /// <summary>
        /// A field reference in an expression: a quoted field name with up to three quoted
        /// qualifiers before it, e.g. "Orders"."Amount".
        /// </summary>
        public const string SystemFieldMachteFormat = "(?:(?<ConnectionName>\"[^\"]+\")\\.)?(?:(?<DatabaseName>\"[^\"]+\")\\.)?(?:(?<TableName>\"[^\"]+\")\\.)?(?<FieldName>\"[^\"]+\")";
    }
}
