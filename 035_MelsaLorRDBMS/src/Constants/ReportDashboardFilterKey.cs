/*
 * Maps each report and dashboard filter key to a query parameter, a column and a data type through
 * QueryCondition attributes on its constant. Report keys take their parameter names from
 * ReportParameterKey where one exists, while dashboard keys use literals. The range keys at the
 * end carry no attribute.
 */
using MelsaLor.Framework.CustomAttributes;
using System;

namespace MelsaLor.RDBMS.Constants
{
    public static class ReportDashboardFilterKey
    {
        /// <summary>
        /// The keyword filter names only a parameter, given as the literal "KeyWord" rather than
        /// taken from ReportParameterKey, and sets no column or data type.
        /// </summary>
        [QueryCondition("", "", "", ParameterName = "KeyWord")]
        public const string All = "All";

        /// <summary>
        /// ReportParameterKey.ReportName holds "Name", so this filter binds to parameter Name on
        /// column Name.
        /// </summary>
        [QueryCondition("", "", "", ParameterName = ReportParameterKey.ReportName, DataType = "System.String", ColumnName = "Name")]
        public const string ReportName = "ReportName";

        [QueryCondition("", "", "", ParameterName = ReportParameterKey.ReportDescription, DataType = "System.String", ColumnName = "Description")]
        public const string ReportDescription = "ReportDescription";

        /// <summary>
        /// Dashboard name and description use the same parameter and column strings as the report
        /// ones above, so the two differ only in key value.
        /// </summary>
        [QueryCondition("", "", "", ParameterName = "Name", DataType = "System.String", ColumnName = "Name")]
        public const string DashboardName = "DashboardName";

        [QueryCondition("", "", "", ParameterName = "Description", DataType = "System.String", ColumnName = "Description")]
        public const string DashboardDescription = "DashboardDescription";

        [QueryCondition("", "", "", ParameterName = ReportParameterKey.CreatedBy, DataType = "System.String", ColumnName = "CreatedBy")]
        public const string CreatedBy = "CreatedBy";

        [QueryCondition("", "", "", ParameterName = "Created", DataType = "System.DateTime", ColumnName = "Created")]
        public const string CreatedDate = "CreatedDate";

        [QueryCondition("", "", "", ParameterName = "ModifiedBy", DataType = "System.String", ColumnName = "ModifiedBy")]
        public const string LastEditedBy = "LastEditedBy";

        [QueryCondition("", "", "", ParameterName = "Modified", DataType = "System.DateTime", ColumnName = "Modified")]
        public const string LastEditedDate = "LastEditedDate";

        [QueryCondition("", "", "", ParameterName = ReportParameterKey.Version, DataType = "System.Int64", ColumnName = "Version")]
        public const string Version = "Version";

        /// <summary>
        /// The key value is "NumberOfView", matching the parameter and column rather than the
        /// member name or ReportParameterKey.NumberOfViews.
        /// </summary>
        [QueryCondition("", "", "", ParameterName = "NumberOfView", DataType = "System.Int64", ColumnName = "NumberOfView")]
        public const string NumberOfViews = "NumberOfView";

        /// <summary>
        /// Likewise, the value is "RenderingTime", the column name, not AverageRenderingTime.
        /// </summary>
        [QueryCondition("", "", "", ParameterName = "RenderingTime", DataType = "System.Double", ColumnName = "RenderingTime")]
        public const string AverageRenderingTime = "RenderingTime";

        [QueryCondition("", "", "", ParameterName = "Owner", DataType = "System.String", ColumnName = "Owner")]
        public const string ReportOwner = "ReportOwner";

        [QueryCondition("", "", "", ParameterName = "LastViewed", DataType = "System.DateTime", ColumnName = "LastViewed")]
        public const string LastViewed = "LastViewed";

        /// <summary>
        /// Category and SubCategory both target a column named Name and are told apart only by
        /// parameter name.
        /// </summary>
        [QueryCondition("", "", "", ParameterName = "CategoryName", DataType = "System.String", ColumnName = "Name")]
        public const string Category = "Category";

        [QueryCondition("", "", "", ParameterName = "SubCategoryName", DataType = "System.String", ColumnName = "Name")]
        public const string SubCategory = "SubCategory";

        /// <summary>
        /// Unlike the other column-bound keys, this one sets no DataType.
        /// </summary>
        [QueryCondition("", "", "", ParameterName = ReportParameterKey.CategoryId, ColumnName = "Id")]
        public const string CategoryId = "CategoryId";

        /// <summary>
        /// These From and To range keys carry no QueryCondition attribute.
        /// </summary>
        public const string CreatedDateFrom = "CreatedDateFrom";
        public const string CreatedDateTo = "CreatedDateTo";
        public const string LastEditedDateFrom = "LastEditedDateFrom";
        public const string LastEditedDateTo = "LastEditedDateTo";
    }
}
