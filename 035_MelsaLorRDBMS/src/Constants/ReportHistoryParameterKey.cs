/*
 * Lists the keys for filtering a report's history by version, status, modification time and
 * author, or by keyword.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class ReportHistoryParameterKey
    {
        public const string All = "All";
        public const string Version = "Version";
        public const string Status = "Status";
        public const string Modified = "Modified";
        public const string ModifiedBy = "ModifiedBy";
        public const string Keyword = "Keyword";
    }
}
