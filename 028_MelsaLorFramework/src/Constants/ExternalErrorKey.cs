/*
 * String constants naming the parts of an external import that an error can point at: the file id,
 * reports, dashboards, tenant, global flag, and the database mapping with its source and
 * destination database and schema. Being const, their values are compiled into any code that uses
 * them.
 */
namespace MelsaLor.Framework.Constants
{
    public class ExternalErrorKey
    {
        public const string FileIdKey = "FileId";
        public const string ReportsKey = "Reports";
        public const string DashboardsKey = "Dashboards";
        public const string TenantIdKey = "TenantId";
        public const string IsGlobalKey = "IsGlobal";
        public const string DatabaseMappingKey = "DatabaseMapping";
        public const string DestDatabaseNameKey = "DestDatabaseName";
        public const string DestSchemaKey = "DestSchema";
        public const string SourceDatabaseNameKey = "SourceDatabaseName";
        public const string SourceSchemaKey = "SourceSchema";
    }
}
