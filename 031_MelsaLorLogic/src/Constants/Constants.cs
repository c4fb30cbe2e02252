using MelsaLor.Framework.Models;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Values the logic shares: cache keys of the data-model mapping, labels of import errors, the
    /// field data type names and the placeholder shown for a connection a tenant may not see.
    /// </summary>
    public static class Constants
    {
        /// <summary>Shown in place of the server and database of a connection hidden from tenants.</summary>
        public const string RESTRICTED_CONNECTION_FOR_TENANTS_PLACEHOLDER = "********";

        public const string ORIGINAL_CONNECTIONS_CACHE_KEY = "MelsaLor.OriginalConnections";

        /// <summary>{0}: the tenant id.</summary>
        public const string WORKSPACE_CONNECTIONS_CACHE_KEY = "MelsaLor.WorkspaceConnections.{0}";

        /// <summary>Seconds the mapped connections stay cached.</summary>
        public const int MAPPING_DB_CACHE_DURATION = 300;

        public const string INCOMPLETE_MAPPING = "The database mapping of the workspace is incomplete.";

        /// <summary>{0} database, {1} category, {2} query source.</summary>
        public const string IMPORT_QUERY_SOURCE_ERROR_LABEL = "{0} > {1} > {2}";

        /// <summary>{0} database, {1} category, {2} query source, {3} field.</summary>
        public const string IMPORT_QUERY_SOURCE_FIELD_ERROR_LABEL = "{0} > {1} > {2} > {3}";

        /// <summary>The Type of a query source that is a stored procedure.</summary>
        public const string STORE_PROCEDURE_PARAMETER = QuerySource.QuerySourceType_Procedure;

        public const string IntDataType = "int";
        public const string LongDataType = "bigint";
        public const string DecimalDataType = "decimal";
        public const string NumericDataType = "numeric";
        public const string StringDataType = "string";
        public const string GuidDataType = "uniqueidentifier";
        public const string DateTimeDataType = "datetime";
        public const string BooleanDataType = "bit";

        public const string AdminUserName = "admin";

        /// <summary>Name of the sub-category every category holds by default.</summary>
        public const string DefaultSubCategoryLabel = "Default";

        /// <summary>Roles are saved from the role editor in update mode.</summary>
        public const bool IsUpdateMode = true;
    }
}
