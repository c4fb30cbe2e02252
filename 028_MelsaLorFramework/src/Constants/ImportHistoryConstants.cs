/*
 * Names the import history table and, inside Column, its column names, each spelled exactly like
 * its constant's name. Column is nested, so callers write ImportHistoryConstants.Column.FileName,
 * which keeps the column names apart from TABLE_NAME.
 */
namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Sort keys of the import history list (ImportHistoryOrderingBuilder).
    /// </summary>
    public static class ImportHistoryConstants
    {
        public const string TABLE_NAME = "ImportHistory";

        public static class Column
        {
            public const string FileName = "FileName";
            public const string ImportedType = "ImportedType";
            public const string ImportedBy = "ImportedBy";
            public const string ImportedDate = "ImportedDate";
            public const string ExecutionTime = "ExecutionTime";
            public const string Comment = "Comment";
            public const string UserName = "UserName";
            public const string TenantGroupName = "TenantGroupName";
        }
    }
}
