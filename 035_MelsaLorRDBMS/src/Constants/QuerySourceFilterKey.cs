/*
 * Lists the keys for filtering query sources by database, data source, column, schema or data
 * object.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class QuerySourceFilterKey
    {
        /// <summary>
        /// nameof makes each value equal its member name, so renaming a member also changes the
        /// string it carries.
        /// </summary>
        public const string All = nameof(All);
        public const string Category = nameof(Category);
        public const string DatabaseName = nameof(DatabaseName);
        public const string DataSourceName = nameof(DataSourceName);
        public const string DataSourceAlias = nameof(DataSourceAlias);
        public const string ColumnName = nameof(ColumnName);
        public const string DataType = nameof(DataType);
        public const string ColumnAlias = nameof(ColumnAlias);
        public const string SchemaName = nameof(SchemaName);
        public const string DataObject = nameof(DataObject);
        public const string DataObjectType = nameof(DataObjectType);
    }
}
