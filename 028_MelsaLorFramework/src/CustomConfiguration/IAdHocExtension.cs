using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Setting;

namespace MelsaLor.Framework.CustomConfiguration
{
    /// <summary>
    /// Host hooks; "Pre" methods set handled to true to supply the result themselves, and "Post"
    /// methods receive and return loaded data.
    /// </summary>
    public interface IAdHocExtension
    {
        /// <summary>
        /// Load hierarchy data of the filter field
        /// </summary>
        [Obsolete("Please use OnPreLoadFilterDataTree or OnPostLoadFilterDataTree to custom tree data of filter field")]
        List<ValueTreeNode> OnLoadFilterDataTree(QuerySourceFieldInfo fieldInfo);

        /// <summary>
        /// Load hierarchy data of the filter field
        /// </summary>
        List<ValueTreeNode> OnPreLoadFilterDataTree(ReportFilterField filterField, ReportFilterSetting filterSetting, out bool handled);

        /// <summary>
        /// Load hierarchy data of the filter field
        /// </summary>
        List<ValueTreeNode> OnPostLoadFilterDataTree(ReportFilterField filterField, List<ValueTreeNode> data, ReportFilterSetting filterSetting);

        /// <summary>
        /// Load the filter's data
        /// </summary>
        List<string> OnPreLoadFilterData(ReportFilterSetting filterSetting, out bool handled);

        /// <summary>
        /// Load the filter's data
        /// </summary>
        List<string> OnPostLoadFilterData(ReportFilterField filterField, List<string> data);

        /// <summary>
        /// Manually prepare report before executing
        /// </summary>
        ReportDefinition OnPreExecute(ReportDefinition reportDefinition);

        /// <summary>
        /// Manually use report's QueryTree before executing
        /// </summary>
        QueryTree OnExecuting(QueryTree queryTree);

        /// <summary>
        /// Manually rebuild data after it is retrieved from the server
        /// </summary>
        List<IDictionary<string, object>> OnPostExecute(QueryTree executedQueryTree, List<IDictionary<string, object>> result);

        /// <summary>
        /// Manually set the hidden filters
        /// </summary>
        ReportFilterSetting SetHiddenFilters(SetHiddenFilterParam param);

        /// <summary>
        /// Override the data formats
        /// </summary>
        List<DataFormat> LoadCustomDataFormat();

        /// <summary>
        /// Override the time periods
        /// </summary>
        List<CustomTimePeriod> LoadCustomTimePeriod();

        /// <summary>
        /// Builds links to reports and dashboards.
        /// </summary>
        IWebUrlResolver WebUrlResolver { get; }

        /// <summary>
        /// Returns the available themes.
        /// </summary>
        List<Theme> GetThemes();
    }
}
