namespace MelsaLor.RDBMS.Utility
{
    /// <summary>
    /// The query source types a schema loader writes and reads back.
    /// </summary>
    public static class RDBMSConstants
    {
        public const string OBJECT_TYPE_TABLE = "Table";
        public const string OBJECT_TYPE_VIEW = "View";
        public const string OBJECT_TYPE_STORE_PROCEDURE = "StoredProcedure";
        public const string OBJECT_TYPE_FUNCTION = "Function";
    }
}
