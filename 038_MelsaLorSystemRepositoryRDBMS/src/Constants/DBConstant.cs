/*
 * Plain key and parameter texts, plus two format strings: one builds the parameter name of each
 * report-name key, and one builds a LIKE pattern.
 */
namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Parameter names and criterion keys of the repository's paged searches.
    /// </summary>
    public static class DBConstant
    {
        public const string PARAM_NAME_QUERY_SOURCE_ID = "QuerySourceId";
        public const string PARAM_NAME_OBJECT_ID = "ObjectId";
        /// <summary>
        /// Holds the same text as Constants.Tables.ReportQuerySource.TenantId and
        /// DBColumns.User.TenantId.
        /// </summary>
        public const string PARAM_NAME_TENANT_ID = "TenantId";

        public const string CS_SEARCHVALUE = "SearchValue";
        public const string CS_GROUPID = "GroupId";
        public const string CS_SEARCHVALUEDATETIME_BEGIN = "SearchValueDateTimeBegin";
        public const string CS_SEARCHVALUEDATETIME_END = "SearchValueDateTimeEnd";
        public const string CS_SEARCHVALUEDATETIME_ENDTIME_BEGIN = "SearchValueDateTimeEndTimeBegin";
        public const string CS_SEARCHVALUEDATETIME_ENDTIME_END = "SearchValueDateTimeEndTimeEnd";
        public const string searchStatus = "Status";
        public const string All = "All";
        /// <summary>
        /// Holds the same text as CS_GROUPID, so both constants name one and the same key.
        /// </summary>
        public const string systemScheduling_GroupId = "GroupId";
        public const string filterByReportName = "FilterByReportName";
        public const string reportSearchValue = "ReportSearchValue";
        /// <summary>Parameter of one report-name key: field name and the key's index.</summary>
        public const string reportName = "{0}{1}";
        /// <summary>
        /// Wraps a value for a LIKE match anywhere in the text: "abc" gives "%abc%".
        /// </summary>
        public const string wildCard = "%{0}%";
        public const string searchRoleId = "RoleId";
    }
}
