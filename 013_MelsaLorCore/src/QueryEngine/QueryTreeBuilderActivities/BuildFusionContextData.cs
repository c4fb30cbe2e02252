/*
 * Copies the builder context's fields, query sources, report definition, settings, paging and
 * filters into the query tree's ContextData. It then records an alias mapping for each selected
 * field, a grand total mapping for fields with a grand total expression, and sub total mappings
 * for the active report part. Alias generation is given the filled context data, so the copying
 * has to come before the mapping loops. Sub total mapping reads the report part stored under
 * CacheParam.STORED_ACTIVE_REPORT_PART in Context.StoredNode. It adds nothing when that entry is
 * missing or ReportPartIndex is negative.
 */
using System;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildFusionContextData : QueryTreeContextCollector
    {
        public BuildFusionContextData()
        {
        }

        /// <summary>
        /// The value is the BuilderOrder entry for this activity, cast to int.
        /// </summary>
        public override int Order
        {
            get
            {
                return (int)BuilderOrder.BuildFusionContextData;
            }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            // The base collector's Execute runs before any of the Context reads below.
            base.Execute(context);

            var fusionContextData = Context.QueryTree.ContextData;
            fusionContextData.Fields = Context.AllQuerySourceFields;
            fusionContextData.QuerySources = Context.AllQuerySources;
            fusionContextData.OriginalReportDefinition = Context.ReportDefinition;
            // Global settings are applied after the report definition and before the per-run
            // values that follow.
            GetGlobalSetting(fusionContextData);
            fusionContextData.ReportPartIndex = Context.ReportPartIndex;
            fusionContextData.AllSupportedFunctions = Context.SupportedFunctions;
            fusionContextData.Paging = Context.Paging;
            fusionContextData.PerformanceSetting = Context.PerformanceSetting;
            fusionContextData.OtherSetting = Context.OtherSetting;
            fusionContextData.RowLimit = Context.RowLimit;
            fusionContextData.PrintQuery = Context.PrintQuery;
            fusionContextData.ReUseableNode = Context.ReUseableNode;
            fusionContextData.ExpandLevel = Context.ExpandLevel;
            fusionContextData.RunningFields = Context.RunningFields;
            fusionContextData.PreBuildQueryTreeInfo = Context.PreBuildQueryTreeInfo;
            fusionContextData.RawFields = Context.RawFields;
            fusionContextData.OperandHiddenFilters = Context.OperandHiddenFilters;

            // The fields, sources and settings copied above are already on fusionContextData here,
            // and both GenerateFieldAlias overloads receive it.
            foreach (var field in fusionContextData.AllSelectedFields)
            {
                // A field with a normal group percentage or a custom format uses the overload with
                // the extra false and true arguments. Every other field uses the default overload.
                var alias = field.HasNormalGroupPercentage || field.HasCustomFormat
                                ? FieldUtil.GenerateFieldAlias(field, fusionContextData, false, true)
                                : FieldUtil.GenerateFieldAlias(field, fusionContextData);
                // Each mapping is an ExpandoObject holding FieldId, FieldNameAlias and the
                // generated Alias. Consumers must read these members dynamically.
                dynamic mapping = new System.Dynamic.ExpandoObject();
                mapping.FieldId = field.FieldId;
                mapping.FieldNameAlias = field.FieldNameAlias;
                mapping.Alias = alias;
                fusionContextData.FieldsMapping.Add(mapping);

                // A grand total mapping is added only for a non-empty GrandTotalExpression. Its
                // alias comes from FieldNameAlias alone, and these entries are not checked for
                // duplicates.
                if (!string.IsNullOrEmpty(field.GrandTotalExpression))
                {
                    var grandTotalAlias = FieldUtil.GenerateGrandTotalAlias(field.FieldNameAlias);
                    dynamic grandTotalMapping = new System.Dynamic.ExpandoObject();
                    grandTotalMapping.FieldNameAlias = field.FieldNameAlias;
                    grandTotalMapping.Alias = grandTotalAlias;
                    fusionContextData.GrandTotalMapping.Add(grandTotalMapping);
                }
            }

            // Sub totals are mapped last, after every selected field has its entry in
            // FieldsMapping.
            BuildSubTotalMapping(fusionContextData);
        }

        #region BuildSubTotalMapping

        public void BuildSubTotalMapping(FusionContextData contextData)
        {
            // Sub totals are mapped only when ReportPartIndex is 0 or more. For any smaller index,
            // SubTotalMapping is left as it is.
            if (Context.ReportPartIndex < 0)
            {
                return;
            }

            var subTotalOption = GetSubTotalOptionFromActiveSubReport();

            var activeReport = ActiveReportPart;

            // The option is null when no active report part is stored or when that part's
            // SubTotalLevels is null. In either case SubTotalMapping is left unchanged.
            if (subTotalOption == null)
            {
                return;
            }

            // Each key is the grouping field, and its value lists the sub total field options
            // under that group.
            foreach (var kvp in subTotalOption.FieldOptions)
            {
                var groupingField = kvp.Key;
                var subTotalFieldOptions = kvp.Value;
                foreach (var subTotalFieldOption in subTotalFieldOptions)
                {
                    // Only HasNormalGroupPercentage picks the overload here. Unlike the
                    // selected-field loop, HasCustomFormat is not considered.
                    var calculatedFieldAlias = subTotalFieldOption.Field.HasNormalGroupPercentage
                                                ? FieldUtil.GenerateFieldAlias(subTotalFieldOption.Field, contextData, false, true)
                                                : FieldUtil.GenerateFieldAlias(subTotalFieldOption.Field, contextData);

                    dynamic mapping = new System.Dynamic.ExpandoObject();
                    mapping.FieldNameAlias = subTotalFieldOption.Field.FieldNameAlias;
                    mapping.CalculatedFieldAlias = calculatedFieldAlias;
                    mapping.IsConditional = IsFieldTypeConditionalOrHasHierarchicalOption(subTotalFieldOption.Field, activeReport);

                    // A conditional field, or a grouping field whose FieldId is Guid.Empty, gets
                    // an alias built with an empty group value and no GroupFieldNameAlias. For
                    // example, Sales under group Region calls GenerateSubTotalAlias("Sales",
                    // "Region"), but under an empty-Guid group it calls
                    // GenerateSubTotalAlias("Sales", "").
                    if (mapping.IsConditional || groupingField.FieldId == Guid.Empty)
                    {
                        var subTotalAliasValue = string.Empty;
                        var subTotalAlias = FieldUtil.GenerateSubTotalAlias(subTotalFieldOption.Field.FieldNameAlias, subTotalAliasValue);
                        mapping.Alias = subTotalAlias;
                    }
                    else
                    {
                        var subTotalAlias = FieldUtil.GenerateSubTotalAlias(subTotalFieldOption.Field.FieldNameAlias, groupingField.FieldNameAlias);
                        mapping.GroupFieldNameAlias = groupingField.FieldNameAlias;
                        mapping.Alias = subTotalAlias;
                    }

                    // An entry is skipped when its Alias and FieldNameAlias match an existing one.
                    // For example, the same conditional field listed under two groups gets the
                    // same empty-group alias and is added only once.
                    if (!contextData.SubTotalMapping.Any(m => m.Alias == mapping.Alias && m.FieldNameAlias == mapping.FieldNameAlias))
                    {
                        contextData.SubTotalMapping.Add(mapping);
                    }
                }
            }
        }

        #endregion BuildSubTotalMapping

        #region BuildSubTotalMapping Helpers

        /// <summary>
        /// Returns true only when the part is a Grid with Drilldown style and one of its visible
        /// row elements has the field's FieldId. A null part, a non-grid part or any other grid
        /// style gives false.
        /// </summary>
        private bool IsFieldTypeConditionalOrHasHierarchicalOption(ReportField field, ReportPartContent reportPartContent)
        {
            if (reportPartContent == null)
            {
                return false;
            }

            if (reportPartContent.Type == ReportPartContentType.Grid)
            {
                var grid = (ReportPartGrid)reportPartContent;
                if (grid.GridStyle.IsNotNullAndEquals(GridStyle.Drilldown))
                {
                    var hierarchicalFields = grid.Rows.GetVisibleElements(true).Select(i => i.Field).ToList();
                    var hasHierarchicalField = hierarchicalFields.Any(i => i.FieldId == field.FieldId);
                    if (hasHierarchicalField)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion BuildSubTotalMapping Helpers

        #region BuildSideTotalMapping

        /// <summary>
        /// Builds the cross product of SideTotalFields and SideTotalGroupingFields. For example, 2
        /// side total fields and 3 grouping fields add 6 mappings, each with its own alias. It
        /// returns without changes when there are no grouping fields, and adds entries without a
        /// duplicate check.
        /// </summary>
        public void BuildSideTotalMapping(FusionContextData contextData)
        {
            if (!contextData.SideTotalGroupingFields.Any())
            {
                return;
            }

            foreach (var sideTotalField in contextData.SideTotalFields)
            {
                foreach (var groupingField in contextData.SideTotalGroupingFields)
                {
                    var sideTotalAlias = FieldUtil.GenerateSideTotalAlias(sideTotalField.FieldNameAlias, groupingField.FieldNameAlias);
                    dynamic mapping = new System.Dynamic.ExpandoObject();
                    mapping.FieldNameAlias = sideTotalField.FieldNameAlias;
                    mapping.GroupFieldNameAlias = groupingField.FieldNameAlias;
                    mapping.Alias = sideTotalAlias;
                    contextData.SideTotalMapping.Add(mapping);
                }
            }
        }

        #endregion BuildSideTotalMapping

        #region BuildFusionContextData Helpers

        /// <summary>
        /// Only non-empty FiscalYear and StoredProcParamDelimiter values are copied. An empty
        /// setting leaves the existing value on contextData unchanged.
        /// </summary>
        private void GetGlobalSetting(FusionContextData contextData)
        {
            var globalSetting = Context.GlobalSetting;
            if (!string.IsNullOrEmpty(globalSetting.FiscalYear))
            {
                contextData.FiscalYear = globalSetting.FiscalYear;
            }

            if (!string.IsNullOrEmpty(globalSetting.StoredProcParamDelimiter))
            {
                contextData.StoredProcParamDelimiter = globalSetting.StoredProcParamDelimiter;
            }
        }

        /// <summary>
        /// Returns null when the StoredNode entry is absent. Otherwise it casts the stored value
        /// through object to ReportPartContent and returns its SubTotalLevels.
        /// </summary>
        private SubTotalOption GetSubTotalOptionFromActiveSubReport()
        {
            if (!Context.StoredNode.ContainsKey(CacheParam.STORED_ACTIVE_REPORT_PART))
            {
                return null;
            }

            var activeSubReport = (ReportPartContent)(object)Context.StoredNode[CacheParam.STORED_ACTIVE_REPORT_PART];
            return activeSubReport.SubTotalLevels;
        }

        #endregion BuildFusionContextData Helpers
    }
}
