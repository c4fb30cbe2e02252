namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// QueryTree Command Generator Key
    /// </summary>
    public class QueryTreeCommandGeneratorKey
    {
        /// <summary>
        /// Translated order bys
        /// </summary>
        public const string TempDataOrderBy = "orderBy";

        /// <summary>
        /// Translated order bys with field name as alias
        /// </summary>
        public const string TempDataOrderByWithFieldNameAlias = "orderByWithFieldNameAlias";

        /// <summary>
        /// List sort fields of report
        /// </summary>
        public const string TempDataSortFields = "sortFields";

        /// <summary>
        /// List sort options of report
        /// </summary>
        public const string TempDataSortOptions = "sortOptions";

        /// <summary>
        /// Sorting node id
        /// </summary>
        public const string TempDataSortingNodeId = "sortingNodeId";

        /// <summary>
        /// Selected fields
        /// </summary>
        public const string TempDataSelectedFields = "selectedFields";

        /// <summary>
        /// Top projection: perform calculated field
        /// </summary>
        public const string TempPerformCalculatedField = "topProjectionPerformCalculatedField";
    }
}
