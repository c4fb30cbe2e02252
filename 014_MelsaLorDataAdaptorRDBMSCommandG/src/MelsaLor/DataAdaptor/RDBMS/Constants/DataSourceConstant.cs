namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// The query source types that a schema loader gives.
    /// </summary>
    public static class DataSourceConstant
    {
        public const string TableDescription = "Table";
        public const string ViewDescription = "View";
        public const string StoredProcedureDescription = "Stored Procedure";
        public const string FunctionDescription = "Function";
    }

    /// <summary>
    /// How the schema loader names a source and joins a procedure's parameter lists.
    /// </summary>
    public static class SchemaLoaderConstant
    {
        public const string SchemaFormat = "{0}.{1}";
        public const string InputSeparator = ",";
    }
}
