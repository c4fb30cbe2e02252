/*
 * String keys the searches read from their criteria. REPORT_NAME has the same text as
 * SearchCriteriaKeys.ReportName.
 */
namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Criterion keys of the report, subscription, source-info and variable searches.
    /// </summary>
    public static class QueryParameter
    {
        public const string MODIFIED = "Modified";
        public const string TO_MODIFIED = "ToModified";
        public const string CREATED = "Created";
        public const string TO_CREATED = "ToCreated";
        public const string REPORT_NAME = "ReportName";
        public const string DESCRIPTION = "Description";
        /// <summary>
        /// Differs from DESCRIPTION only in case, so a case-sensitive key match treats the two as
        /// separate keys.
        /// </summary>
        public const string DESCRIPTION_UPPER = "DESCRIPTION";
        public const string VALUE = "Value";
        public const string CATEGORY_NAME = "CategoryName";
    }
}
