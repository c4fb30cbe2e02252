/*
 * Holds the string keys that name access filters, such as sharing, access rights, and report or
 * dashboard rights.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class AccessFilterKey
    {
        public const string All = "All";

        public const string ShareWith = "ShareWith";

        public const string AccessRight = "AccessRight";

        public const string ReportAccessRights = "ReportAccessRights";

        public const string DashboardAccessRights = "DashboardAccessRights";
    }
}
