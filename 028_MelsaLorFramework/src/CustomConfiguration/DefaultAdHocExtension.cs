/*
 * Base IAdHocExtension whose hooks change nothing. Pre-load hooks set handled to false and return
 * null, execution and post hooks return their input unchanged, and the loaders return empty lists
 * or null. Every member is virtual, so a subclass can override only the hooks it needs and keep
 * these defaults for the rest.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using System.Collections.Generic;

namespace MelsaLor.Framework.CustomConfiguration
{
    public class DefaultAdHocExtension : IAdHocExtension
    {
        /// <summary>
        /// Created once per instance, and the property returns this same object on each call;
        /// overriding WebUrlResolver can supply a different resolver.
        /// </summary>
        private readonly IWebUrlResolver _webUrlResolver = new DefaultWebUrlResolver();

        public virtual IWebUrlResolver WebUrlResolver { get { return _webUrlResolver; } }

        public virtual Components.QueryExpressionTree.QueryTree OnExecuting(Components.QueryExpressionTree.QueryTree queryTree)
        {
            return queryTree;
        }

        /// <summary>
        /// An out parameter must be assigned on every path; here handled is false and no tree is
        /// returned.
        /// </summary>
        public virtual List<ValueTreeNode> OnPreLoadFilterDataTree(Models.ReportDesigner.ReportFilterField filterField, Models.ReportDesigner.ReportFilterSetting filterSetting, out bool handled)
        {
            handled = false;
            return null;
        }
        public virtual List<ValueTreeNode> OnPostLoadFilterDataTree(Models.ReportDesigner.ReportFilterField filterField, List<ValueTreeNode> data, Models.ReportDesigner.ReportFilterSetting filterSetting)
        {
            return data;
        }

        /// <summary>
        /// This obsolete hook returns an empty list rather than null, unlike the pre-load hooks.
        /// </summary>
        [System.Obsolete("Please use OnPreLoadFilterDataTree or OnPostLoadFilterDataTree to custom tree data of filter field")]
        public virtual List<ValueTreeNode> OnLoadFilterDataTree(Models.QuerySourceFieldInfo fieldInfo)
        {
            return new List<ValueTreeNode>();
        }  

        public virtual List<IDictionary<string, object>> OnPostExecute(Components.QueryExpressionTree.QueryTree executedQueryTree
            , List<IDictionary<string, object>> result)
        {
            return result;
        }

        public virtual List<string> OnPostLoadFilterData(Models.ReportDesigner.ReportFilterField filterField, List<string> data)
        {
            return data;
        }

        public virtual ReportDefinition OnPreExecute(ReportDefinition reportDefinition)
        {
            return reportDefinition;
        }

        public virtual List<string> OnPreLoadFilterData(Models.ReportDesigner.ReportFilterSetting filterSetting, out bool handled)
        {
            handled = false;
            return null;
        }

        /// <summary>
        /// Null means no hidden filter setting is supplied by default.
        /// </summary>
        public virtual ReportFilterSetting SetHiddenFilters(SetHiddenFilterParam param)
        {
            return null;
        }

        public virtual List<DataFormat> LoadCustomDataFormat()
        {
            return new List<DataFormat>();
        }

        public virtual List<Models.Common.CustomTimePeriod> LoadCustomTimePeriod()
        {
            return new List<Models.Common.CustomTimePeriod>();
        }

        /// <summary>
        /// Returns null rather than an empty list, unlike the two Load methods above.
        /// </summary>
        public virtual List<Theme> GetThemes()
        {
            return null;
        }
    }
}
