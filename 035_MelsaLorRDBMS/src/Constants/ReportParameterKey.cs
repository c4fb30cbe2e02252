/*
 * Lists the parameter names used when querying reports. ReportDashboardFilterKey draws several of
 * its attribute parameter names from here.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class ReportParameterKey
    {
        public const string Keyword = "Keyword";
        /// <summary>
        /// Values differ from member names here: ReportName is "Name" and ReportDescription is
        /// "Description".
        /// </summary>
        public const string ReportName = "Name";
        public const string ReportDescription = "Description";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedDate = "CreatedDate";
        public const string LastEditedBy = "LastEditedBy";
        public const string LastEditedDate = "LastEditedDate";
        public const string Version = "Version";
        public const string NumberOfViews = "NumberOfViews";
        public const string AverageRenderingTime = "AverageRenderingTime";
        public const string CategoryId = "CategoryId";
        public const string SubCategoryId = "SubCategoryId";
    }
}
