/*
 * Runs one report part as an ad hoc query and returns its records with total, paging and map
 * lookup data. Query first normalizes the incoming filters and splits parameter-keyed items from
 * criteria. It then flags drilldown and cross-filter state on those criteria and configures a
 * query tree builder with tenant settings and role permissions. After checking report access, it
 * builds and executes the tree, then strips temporary totals and fills in paging. The private
 * helpers change the shared filter list in place, so Query calls them in a fixed order before the
 * builder receives that list.
 */
using MelsaLor.Core.QueryEngine;
using MelsaLor.Framework;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using DrilldownType = MelsaLor.Framework.Enums.DrilldownType;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Logic.Fusion
{
    /// <summary>
    /// Report generating service
    /// </summary>
    public partial class FusionLogic : BusinessLogicBase, IFusionLogic
    {
        /// <summary>
        /// Returns the result of executing a constructed adhoc query
        /// </summary>
        /// <param name="reportDefinition">Definition of the report</param>
        /// <param name="reportPartIndex"></param>
        /// <param name="tenantId"></param>
        /// <param name="expandedLevel"></param>
        /// <param name="filters">List of all <see cref="FilterItem" /> need process</param>
        /// <returns>The resulting dataset</returns>
        public FusionResult Query(ReportDefinition reportDefinition, int reportPartIndex, Guid? tenantId = null,
            int expandedLevel = -1, List<FilterItem> filters = null,
            Guid? masterReportId = null, bool inheritMasterReportFilter = false,
            PagingInfo paging = null, Dictionary<string, string> overridingFilterValue = null,
            Dictionary<string, Guid> overridingFilterOperator = null,
            bool printQuery = false, List<SortParam> sortOrders = null)
        {
            // The request id and source come from the ambient user context and are used only in
            // the log line; with no context they format as empty values.
            var reqId = UserContext.Current?.RequestId;
            LogMessage(string.Format("[INFO] Query function: \r\n +\t RequestId: {0}\r\n +\t ReportId: {1}\r\n +\t ReportPartIndex: {2}\r\n +\t RequestSource: {3}", reqId, reportDefinition.Id, reportPartIndex,
                UserContext.Current?.RequestSource));

            // An injected builder or executor is used when one is set; otherwise a fresh default
            // instance is created for this call.
            IQueryTreeBuilder queryTreeBuilder = QueryTreeBuilder ?? new QueryTreeBuilder();

            IQueryTreeExecutor queryTreeExecutor = QueryTreeExecutor ?? new QueryTreeExecutor();

            // Settings are read for the given tenant, and a null tenantId is passed through
            // unchanged.
            var performanceSetting = advancedSettingLogic.GetPerformanceSettings(tenantId);
            var otherSetting = advancedSettingLogic.GetOtherSettings(tenantId);
            var securitySetting = advancedSettingLogic.GetSecuritySettings(tenantId);
            var fusionResult = new FusionResult();
            // A null filter list becomes an empty one so the LINQ calls and helpers below can
            // iterate it. Keys must be assigned before the split, because the split reads KeyType.
            filters = filters ?? new List<FilterItem>();
            SetFilterItemKeys(reportDefinition, filters);
            // Items keyed as parameters go to report customization, and every other item becomes a
            // query criterion.
            var queryParameters = filters.Where(x => x.KeyType == FilterKeyType.ParameterKey).ToList();
            // Except yields a distinct set, so criteria that are equal by FilterItem equality
            // collapse into one item.
            var queryFilterCriterias = filters.Except(queryParameters).ToList();


            // Find and updated CrossFilter/Drilldown into filter list
            ApplyDrilldownFlags(reportDefinition, reportPartIndex, expandedLevel, queryFilterCriterias);
            // Cross-filter flags are set after the drilldown flags, and both helpers write to the
            // same FilterItem objects.
            ApplyCrossFilterFlags(expandedLevel, queryFilterCriterias);
            ApplyFieldFormatToFilters(reportDefinition, queryFilterCriterias);
            ProcessFilterItems(queryFilterCriterias);

            // If any filter has invalid value -> no report result
            var hasInvalidValue = queryFilterCriterias.Any(x => x.HasInvalidValue);
            // An invalid filter returns an empty FusionResult with no records instead of throwing.
            if (hasInvalidValue)
                return fusionResult;

            var clonedReportDefinition = reportDesignerLogic.CustomizeReportDefinition(reportDefinition, reportPartIndex, -1, queryParameters, masterReportId, inheritMasterReportFilter,
                overridingFilterValue, overridingFilterOperator);

            // apply relationship
            reportDefinition.ReportRelationship = reportDefinition.ReportRelationship != null
                ? reportDefinition.ReportRelationship.Where(r => !r.Deleted).ToList()
                : new List<Relationship>();

            // Expressions are rewritten for every report part, not only the part at
            // reportPartIndex.
            foreach (var reportPart in reportDefinition.ReportPart)
            {
                var content = reportPart.ReportPartContent;
                content.GetAllElements(false).ForEach(e => {
                    var exp = e.Field.Expression;
                    // Elements whose SubType is MongoDB keep their expression exactly as it is.
                    if (e.SubType == (int)FunctionSourceType.MongoDB)
                        return;
                    // For alias Total, the text if(isnull("Total"), "", "Total") collapses to
                    // Total. This runs before the quote removal below, which would otherwise strip
                    // the quotes first and leave this pattern unmatched.
                    exp = exp.Replace(
                        @"if(isnull(""" + e.Field.FieldNameAlias + @"""), """", """ + e.Field.FieldNameAlias + @""")",
                        e.Field.FieldNameAlias);
                    // Any remaining quoted occurrence of the alias, such as "Total", loses its
                    // surrounding quotes.
                    exp = exp.Replace(@"""" + e.Field.FieldNameAlias + @"""", e.Field.FieldNameAlias);
                    e.Field.Expression = exp;
                });
                reportPart.ReportPartContent = content;
            }

            // The builder receives the definition with deleted relationships dropped and
            // expressions rewritten. The processed criteria are passed as its drilldown filters.
            queryTreeBuilder.SetReportDefinition(reportDefinition, reportPartIndex, paging: paging, printQuery: printQuery
                , expandLevel: expandedLevel, drillDownFilters: queryFilterCriterias);

            queryTreeBuilder.SetExtensibility(extensibility);
            queryTreeBuilder.SetAdvancedSetting(performanceSetting, otherSetting, securitySetting, ApplicationSetting.UseDMLStatement);
            // Only field ids that the current user's roles can access are handed to the builder.
            queryTreeBuilder.SetPermission(PermissionUtil.GetAccessibleFieldIds(UserContext.Current?.Roles));
            queryTreeBuilder.SetGlobalSetting(GlobalSetting);

            ReportPermissionFilter.ValidateAccessibleReport(reportDefinition, Repository, extensibility, null);

            // Non-owners get a second check against a trimmed copy of the report. It carries only
            // identity, ownership, category, the global flag and the UserPermission rows loaded
            // for this report id.
            if (!ReportPermissionFilter.IsReportOwner(reportDefinition, null))
            {
                var reportAccesses = Repository.SelectByField<UserPermission>(p => p.ReportId, reportDefinition.Id);
                ReportPermissionFilter.ValidateViewingReportAccessRight(
                    new ReportDefinition
                    {
                        Id = reportDefinition.Id,
                        OwnerId = reportDefinition.OwnerId,
                        CreatedById = reportDefinition.CreatedById,
                        CategoryId = reportDefinition.CategoryId,
                        SubCategoryId = reportDefinition.SubCategoryId,
                        Accesses = reportAccesses,
                        IsGlobal = reportDefinition.IsGlobal,
                    }, Repository);
            }

            // Both variables are declared outside the try block because they are read after it.
            QueryTree queryTree = null;
            List<IDictionary<string, object>> records = null;
            // Only NonExecutableException is caught here, and it becomes an empty result. That
            // includes the one thrown when IsReportValid fails; any other exception from building
            // or executing reaches the caller.
            try
            {
                try
                {
                    queryTree = queryTreeBuilder.BuildTree();
                }
                catch (Exception)
                {
                    throw;
                }

                // make sure the report  can run
                if (!reportDesignerLogic.IsReportValid(reportDefinition).Success)
                    throw new NonExecutableException(string.Empty);

                // Return records from output result
                try
                {
                    records = queryTreeExecutor.Execute(queryTree, extensibility, null);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (NonExecutableException)
            {
                return fusionResult;
            }

            // Nulls are replaced only when the tenant's other settings exist and enable
            // ConvertNullToEmptyStringValue.
            if (otherSetting != null && otherSetting.ConvertNullToEmptyStringValue)
            {
                ConvertNullValues(records);
            }

            // Temporary totals are removed from the context before its mappings are copied into
            // the result.
            PostProcessBuildQueryTree(queryTree.ContextData);

            // Result was processed decision base on different context data
            var result = new FusionResult
            {
                Records = records,
                FieldsMapping = queryTree.ContextData.FieldsMapping,
                GrandTotalMapping = queryTree.ContextData.GrandTotalMapping,
                SubTotalMapping = queryTree.ContextData.SubTotalMapping,
                SideTotalMapping = queryTree.ContextData.SideTotalMapping,
                Paging = queryTree.ContextData.Paging,
                ExecutionTrace = queryTree.ContextData.QueryTrace,
                PivotHeaderValues = queryTree.ContextData.PivotHeaderValues,
                Cities = GetCitiesInfo(reportDefinition, reportPartIndex, records, queryTree.ContextData.FieldsMapping),
                PostalCodes = GetPostCodeInfo(reportDefinition, reportPartIndex, records, queryTree.ContextData.FieldsMapping)
            };

            // no more record available
            result.Paging.IsLastPage = result.Paging.PageIndex <= 0 ? true :
                result.Paging.PageSize * result.Paging.PageIndex + result.Paging.SkipItems >= result.Paging.Total;

            // For IsLastPage, a PageIndex of 0 or less always counts as the last page. Otherwise
            // PageSize 20, PageIndex 2, SkipItems 5 and Total 50 give 45 >= 50, which is false, so
            // more pages remain.
            return result;
        }

        /// <summary>
        /// Replaces null values with empty strings in place, using the key set of the first record
        /// for every record.
        /// </summary>
        private void ConvertNullValues(List<IDictionary<string, object>> records)
        {
            // A null or empty list is left as it is.
            if (records == null || !records.Any())
            {
                return;
            }

            // Keys are taken once from the first record, and each record is read and written using
            // those keys.
            List<string> keys = records.First().Keys.ToList();

            foreach (var record in records)
            {
                foreach (var key in keys)
                {
                    // Only null values change, and every non-null value is kept.
                    record[key] = record[key] ?? "";
                }
            }
        }

        /// <summary>
        /// Splits PivotResult Header elements
        /// </summary>
        /// <param name="contextData"></param>
        public void PostProcessBuildQueryTree(FusionContextData contextData)
        {
            ((List<object>)contextData.SubTotalMapping).RemoveAll(
                subtotalStatement => subtotalStatement != null && ((dynamic)subtotalStatement).IsTemp
                && contextData.Branches.Count(b => b.ValueField.Label == ((dynamic)subtotalStatement).TempReferenceHeaderValue) > 0);

            // All temporary grand totals are removed, but temporary subtotals above are removed
            // only when a branch label matches their reference header value.
            contextData.GrandTotalMapping.RemoveAll(
                headerStatement => headerStatement != null && (bool)((dynamic)headerStatement).IsTemp);

            // Temp Side Total
            if (contextData.PreBuildQueryTreeInfo.TempBuildSideTotal)
            {
                // Side totals are cleared entirely when the pre-build info marks them as
                // temporary; subtotals and grand totals above are filtered item by item on their
                // IsTemp flag instead.
                contextData.SideTotalMapping.Clear();
            }
        }

        /// <summary>
        /// Updates the cross filter.
        /// </summary>
        /// <param name="expandedLevel">The expanded level.</param>
        /// <param name="queryFilterCriterias">The query filter criterias.</param>
        private void ApplyCrossFilterFlags(int expandedLevel, List<FilterItem> queryFilterCriterias)
        {
            // A negative expanded level clears the cross-filter flag on every criterion.
            if (expandedLevel < 0)
            {
                queryFilterCriterias.ForEach(item => { item.IsCrossFilter = false; });
                return;
            }

            // The guard below never touches the last item. With 5 criteria and expandedLevel 2,
            // indices 2 and 3 are cleared while 0, 1 and 4 keep their flags. A level at or past
            // Count changes nothing.
            for (int i = expandedLevel; i < queryFilterCriterias.Count; i++)
            {
                if (i <= queryFilterCriterias.Count - 2)
                {
                    queryFilterCriterias[i].IsCrossFilter = false;
                }
            }
        }

        /// <summary>
        /// Clears the drilldown flag on every other criterion, up to a limit derived from the
        /// expand level, the drilldown type and the separator field count.
        /// </summary>
        private void ApplyDrilldownFlags(ReportDefinition reportDefinition, int reportPartIndex, int expandedLevel, List<FilterItem> queryFilterCriterias)
        {
            // A negative part index or an empty criteria list leaves every flag untouched.
            if (reportPartIndex < 0 || !queryFilterCriterias.Any())
            {
                return;
            }

            // At expand level exactly 1, every criterion loses its drilldown flag.
            if (expandedLevel == 1)
            {
                queryFilterCriterias.ForEach(item => { item.IsDrilldown = false; });
                return;
            }

            var reportContents = reportDefinition.ReportPart[reportPartIndex].ReportPartContent;

            var seperatorFieldCount = reportContents.GetSeperatorFields().Count;

            var drilldownType = (DrilldownType)reportContents.DrilldownType;
            // Fusion drilldown stops at expandedLevel, and other types stop one further. For a
            // non-Fusion type at level 2 with one separator field, endIndex is 2 + 1 + 1 = 4, so
            // indices 0 and 2 are cleared.
            var endIndex = drilldownType == DrilldownType.Fusion ? expandedLevel : expandedLevel + 1;
            endIndex += seperatorFieldCount;

            for (int i = 0; i < endIndex; i += 2)
            {
                // The bounds check lets endIndex exceed the list size without throwing.
                if (i <= queryFilterCriterias.Count - 1)
                {
                    queryFilterCriterias[i].IsDrilldown = false;
                    // A criterion holding this exact marker string also has its value set to null.
                    if (queryFilterCriterias[i].Value.IsNotNullAndEquals("__-,-__"))
                    {
                        queryFilterCriterias[i].Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// Calculate the PostalCode geography location
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="records">The result query from db</param>
        /// <param name="fieldsMapping">The <see cref="Field"/> list come with order by</param>
        public List<PostCode> GetPostCodeInfo(ReportDefinition reportDefinition, int reportPartIndex, List<IDictionary<string, object>> records, List<object> fieldsMapping)
        {
            // An empty list is returned when the part has no element matching the POST_CODE
            // constant or when there are no records.
            var validReportDefinition = HasMatchingElement(reportDefinition, reportPartIndex, ReportConstants.POST_CODE);
            if (!validReportDefinition || !records.Any())
            {
                return new List<PostCode>();
            }
            var reportPart = reportDefinition.ReportPart[reportPartIndex];

            var geographyTypes = new List<string>() { ReportConstants.GEOGRAPHY_POINTCODE, ReportConstants.GEOGRAPHY_SHAPECODE };
            // The part content is cast to ReportPartMap, and the first point element that has a
            // Field supplies the alias to search on.
            var reportContent = (ReportPartMap)reportPart.ReportPartContent;
            var element = reportContent.PointOptions.Elements.FirstOrDefault(e => e.Field != null);
            var reportContentProperties = (Dictionary<string, object>)reportContent.Properties;
            var pointGeoType = reportContentProperties[ReportConstants.GEOGRAPHIC_TYPE];

            // generate search value from records
            var searchValues = new List<string>();
            // With no geographic type set, search values are generated without a type name.
            if (pointGeoType == null)
            {
                searchValues = GenerateSearchValues(records, element.Field.FieldNameAlias, fieldsMapping, "");
            }
            else
            {
                // Enum.ToObject turns the stored numeric type into a MapGeographyType. Its
                // ToString gives the member name, or the number itself when no member matches.
                var converter = Enum.ToObject(typeof(MapGeographyType), pointGeoType);

                Func<string> generateFieldFunc = () => converter.ToString();
                searchValues = GenerateSearchValues(records, element.Field.FieldNameAlias, fieldsMapping, generateFieldFunc());
            }
            // Both the point and the shape geography types are queried with the same search
            // values.
            return Repository.GetPostalCodeInfo(geographyTypes, searchValues);
        }
    }
}
