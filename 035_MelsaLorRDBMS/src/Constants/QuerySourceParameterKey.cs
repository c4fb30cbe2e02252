/*
 * Lists the parameter names used when querying query sources, from a keyword and category down to
 * a source's fields, their data types and aliases.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class QuerySourceParameterKey
    {
        /// <summary>
        /// Some names here match QuerySourceFilterKey constants by value, such as Category,
        /// DatabaseName and SchemaName, while others differ, such as QuerySourceName.
        /// </summary>
        public const string Keyword = "Keyword";
        public const string Category = "Category";
        public const string DatabaseName = "DatabaseName";
        public const string DataSourceCategoryName = "DataSourceCategoryName";
        public const string ConnectionName = "ConnectionName";
        public const string QuerySourceName = "QuerySourceName";
        public const string QuerySourceAlias = "QuerySourceAlias";
        public const string QuerySourceFieldName = "QuerySourceFieldName";
        public const string QuerySourceFieldDataType = "QuerySourceFieldDataType";
        public const string QuerySourceFieldAlias = "QuerySourceFieldAlias";
        public const string SchemaName = "SchemaName";
        public const string DataObject = "DataObject";
        public const string DataObjectType = "DataObjectType";
    }
}
