/*
 * Declares a builder that turns one part of a report definition into a QueryTree. A caller can
 * pass everything to the first BuildTree in a single call. Otherwise it supplies the same inputs
 * through the Set methods and then calls the parameterless BuildTree.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Core.Factories;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;

namespace MelsaLor.Core.QueryEngine
{
    public interface IQueryTreeBuilder
    {
        QueryTree BuildTree(ReportDefinition reportDefinition, int reportPartIndex, IExtensibilityFactory extensibility = null,
            PagingInfo paging = null, PerformanceSetting performanceSetting = null, OtherSetting otherSetting = null,
            SecuritySetting securitySetting = null, IAdHocConfig adHocConfig = null);
        /// <summary>
        /// Takes no inputs, so it builds from what the Set methods supplied, and those calls must
        /// come first.
        /// </summary>
        QueryTree BuildTree();
        QueryTreeBuilderContext GetReportRelatedData(ReportDefinition reportDefinition, int reportPartIndex, bool ignoreHiddenFilter = false);

        void SetReportDefinition(ReportDefinition reportDefinition, int reportPartIndex, PagingInfo paging = null, bool printQuery = false, int expandLevel = -1, List<FilterItem> drillDownFilters = null);
        
        void SetAdvancedSetting(PerformanceSetting performanceSetting = null, OtherSetting otherSetting = null, SecuritySetting securitySetting = null, bool overrideQueryLimit = false);

        void SetExtensibility(IExtensibilityFactory extensibility);

        void SetPermission(List<Guid> accessibleFields);

        void SetGlobalSetting(GlobalSetting globalSetting);
    }
}
