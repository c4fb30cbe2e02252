namespace MelsaLor.RDBMS.Utility
{
    /// <summary>
    /// Columns of the schema table a data reader describes its result with (GetSchemaTable).
    /// </summary>
    public static class SchemaColumnConstants
    {
        public const string COLUMN_NAME = "ColumnName";
        public const string BASE_SCHEMA_NAME = "BaseSchemaName";
        public const string BASE_TABLE_NAME = "BaseTableName";
        public const string DATA_TYPE = "DataType";
        public const string IS_KEY = "IsKey";
    }
}
