/*
 * Error codes for validating an external import: a required file id, lengths and name patterns of
 * reports, dashboards, categories and subcategories, and required or valid settings for both sides
 * of a database mapping. Being const, a changed value reaches other assemblies only when they are
 * rebuilt.
 */
namespace MelsaLor.Framework.Constants
{
    public class ExternalImportError
    {
        public const string RequireFileId = "ExternalFileIdRequired";
        public const string InvalidReportNameLength = "ExternalLengthReportName";
        public const string InvalidDashboardNameLength = "ExternalLengthDashboardName";
        public const string InvalidCategoryNameLength = "ExternalLengthCategoryName";
        public const string InvalidSubCategoryNameLength = "ExternalLengthSubCategoryName";
        public const string InvalidDashboardName = "InvalidDashboardNamePattern";
        public const string InvalidReportName = "InvalidReportNamePattern";
        /// <summary>
        /// Server types get both a required and an invalid code on each side, while databases and
        /// schemas get only a required code.
        /// </summary>
        public const string RequireSourceServerType = "ExternalRequireSourceServerType";
        public const string InvalidSourceServerType = "ExtrenalInvalidSourceServerType";
        public const string RequireDestServerType = "ExtrenalRequireDestServerType";
        public const string InvalidDestServerType = "ExternalInvalidDestServerType";
        public const string RequireSourceDatabaseName = "ExtrenalRequireSourceDatabaseName";
        public const string RequireSourceSchema = "ExternalRequireSourceSchema";
        public const string RequireDestDatabaseName = "ExternalRequireDestDatabaseName";
        public const string RequireDestSchema = "ExternalRequireDestSchema";
    }
}
