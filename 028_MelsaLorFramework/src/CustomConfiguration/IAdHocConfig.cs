using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Components.QueryExpressionTree;

namespace MelsaLor.Framework.CustomConfiguration
{
    /// <summary>
    /// Delegate hooks matching the methods of IAdHocExtension, one per method.
    /// </summary>
    public interface IAdHocConfig
    {
        /// <summary>
        /// Load hierarchy data of the filter field
        /// </summary>
        [Obsolete]
        Func<QuerySourceFieldInfo, List<ValueTreeNode>> InnerOnLoadFilterDataTree { get; set; }

        /// <summary>
        /// Load hierarchy data of the filter field
        /// </summary>
        InnerOnPreLoadFilterDataTreeDelegate InnerOnPreLoadFilterDataTree { get; set; }

        /// <summary>
        /// Load hierarchy data of the filter field
        /// </summary>
        Func<ReportFilterField, List<ValueTreeNode>, ReportFilterSetting, List<ValueTreeNode>> InnerOnPostLoadFilterDataTree { get; set; }

        /// <summary>
        /// Load the filter's data
        /// </summary>
        InnerOnPreLoadFilterDataDelegate InnerOnPreLoadFilterData { get; set; }

        /// <summary>
        /// Load the filter's data
        /// </summary>
        Func<ReportFilterField, List<string>, List<string>> InnerOnPostLoadFilterData { get; set; }

        /// <summary>
        /// Manually prepare report before executing
        /// </summary>
        Func<ReportDefinition, ReportDefinition> InnerOnPreExecute { get; set; }

        /// <summary>
        /// Manually use report's QueryTree before executing
        /// </summary>
        Func<QueryTree, QueryTree> InnerOnExecuting { get; set; }

        /// <summary>
        /// Manually rebuild data after it is retrieved from the server
        /// </summary>
        Func<QueryTree, List<IDictionary<string, object>>, List<IDictionary<string, object>>> InnerOnPostExecute { get; set; }

        /// <summary>
        /// Manually set the hidden filters
        /// </summary>
        Func<SetHiddenFilterParam, ReportFilterSetting> InnerSetHiddenFilters { get; set; }

        /// <summary>
        /// Override the time periods
        /// </summary>
        Func<List<CustomTimePeriod>> InnerLoadCustomTimePeriod { get; set; }

        /// <summary>
        /// Override the data formats.
        /// </summary>
        Func<List<DataFormat>> InnerLoadCustomDataFormat { get; set; }

        /// <summary>
        /// Returns the available themes.
        /// </summary>
        Func<List<Theme>> InnerGetThemes { get; set; }

    }
}
