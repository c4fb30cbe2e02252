/*
 * Produces a reshaped copy of one report part's definition for default subtotal or grand total
 * queries. DefaultTotalCloneReportDef runs the steps in order. It clones the definition and picks
 * the filter fields for the requested total type. It then rebuilds the part's content as a grid,
 * strips elements and properties the total query does not need, and syncs the content. Derived
 * activities supply BuildPreTree and Validate and can read the protected constructor state.
 */
using MelsaLor.Core.Helpers;
using App.Tuples;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public abstract class PrebuiltQueryTreeActivity
    {
        /// <summary>
        /// Read-only state set once by the constructor. reportPartIndex selects the part in
        /// ReportPart that is reshaped. expandLevel and treeBuilder are not read in this class but
        /// are protected, so derived activities can use them.
        /// </summary>
        protected readonly ReportDefinition reportDefinition;
        protected readonly int reportPartIndex;
        protected readonly int expandLevel;
        protected readonly Func<BuildQueryTreeInfo, QueryTree> treeBuilder;
        protected const bool IsPrerequisiteQueryTree = true;

        protected PagingInfo NullPagingInfo;

        public PrebuiltQueryTreeActivity(
            ReportDefinition reportDefinition,
            int reportPartIndex,
            int expandLevel,
            Func<BuildQueryTreeInfo, QueryTree> treeBuilder)
        {
            this.reportDefinition = reportDefinition;
            this.reportPartIndex = reportPartIndex;
            this.expandLevel = expandLevel;
            this.treeBuilder = treeBuilder;
        }

        public abstract PrerequisiteQueryTreeResult BuildPreTree(PrerequisiteQueryTreeResult prerequisiteQueryTree);
        public abstract bool Validate();


        /// <summary>
        /// Returns the cloned definition, not the stored one; all changes below are made on the
        /// clone. If type matches neither total key, filterFields stays empty, so only grouping,
        /// dummy, composite and field-less elements survive the later pruning.
        /// </summary>
        public ReportDefinition DefaultTotalCloneReportDef(bool isOuterDefaultSubTotal = false, string type = "DefaultSubTotal")
        {
            var reportDef = ObjectCloner.Clone(reportDefinition);
            var reportPart = reportDef.ReportPart[reportPartIndex];
            var filterFields = new List<ReportField>();
            // The version-3 check is passed for both flags, so version 3 parts get grouping fields
            // computed differently from older parts.
            var groupingFields = reportPart.ReportPartContent.GetGroupingFields(reportPart.Version == 3, reportPart.Version == 3);
            if (StringExtension.IsNotNullAndEquals(type, TelteraKey.DefaultSubTotal))
            {
                filterFields = reportPart.ReportPartContent.GetDefaultSubTotalFields();
            }
            else if (StringExtension.IsNotNullAndEquals(type, TelteraKey.DefaultGrandTotal))
            {
                filterFields = reportPart.ReportPartContent.GetDefaultGrandTotalFields();
            }
            // Grid content is checked before grouping content. If the content is neither, its
            // shape is left as is but it is still pruned below.
            if (reportPart.ReportPartContent.AsReportPartGrid() != null)
            {
                BuildDefaultTotalGrid(isOuterDefaultSubTotal, type, reportPart, filterFields, groupingFields);
            }
            else if (reportPart.ReportPartContent.AsReportPartGrouping() != null)
            {
                BuildDefaultTotalForm(type, reportPart, filterFields, groupingFields);
            }

            // Pruning runs after reshaping so that it sees the containers of the new content, such
            // as the grid built from a grouping form. The sync then follows those edits.
            PostProcessingRemoveNoDataFieldElements(reportPart, filterFields, groupingFields);
            reportPart.SyncReportPartContent();

            return reportDef;
        }

        /// <summary>
        /// Replaces grouping (form) content with a new ReportPartGrid. Rows take elements matching
        /// filter fields, Values take elements matching grouping fields, and Separators take
        /// elements matching the separator fields, each in grouping order. An element whose field
        /// is in both lists lands in both Rows and Values.
        /// </summary>
        private void BuildDefaultTotalForm(string type, ReportPartDefinition reportPart, List<ReportField> filterFields, List<ReportField> groupingFields)
        {
            if (reportPart.ReportPartContent.AsReportPartGrouping() == null)
            {
                return;
            }

            var reportTableGrouping = reportPart.ReportPartContent.AsReportPartGrouping();
            var seperatorFields = reportTableGrouping.GetSeperatorFields();
            var allRowElements = reportTableGrouping.GetAllElementsWithGroupingOrder(reportPart.Version == 3).Where(element => filterFields.Any(field => field.FieldName == element.Field.FieldName)).ToList();
            var allValuesElement = reportTableGrouping.GetAllElementsWithGroupingOrder(reportPart.Version == 3).Where(element => groupingFields.Any(field => field.FieldName == element.Field.FieldName)).ToList();
            var seperatorElements = reportTableGrouping.GetAllElementsWithGroupingOrder(reportPart.Version == 3).Where(element => seperatorFields.Any(field => field.FieldName == element.Field.FieldName)).ToList();

            var properties = new KeyValue();
            properties.Add("style", "margin-bottom:10px;");
            var grid = new ReportPartGrid
            {
                Properties = properties,
                Rows = new ContentContainer { Elements = allRowElements },
                Values = new ContentContainer { Elements = allValuesElement },
                Separators = new ContentContainer { Elements = seperatorElements }
            };

            // A grand total has no separator breakdown, so separators are dropped.
            if (StringExtension.IsNotNullAndEquals(type, TelteraKey.DefaultGrandTotal))
            {
                grid.Separators.Elements.Clear();
            }

            reportPart.ReportPartContent = grid;
        }

        /// <summary>
        /// Rewrites existing grid content in place according to its style. Vertical and horizontal
        /// grids become pivots. Pivots fold separators into rows for grand totals and outer
        /// subtotals. Drilldowns lose their column side total and become pivots for outer
        /// subtotals.
        /// </summary>
        private void BuildDefaultTotalGrid(bool isOuterDefaultSubTotal, string type, ReportPartDefinition reportPart, List<ReportField> filterFields, List<ReportField> groupingFields)
        {
            if (reportPart.ReportPartContent.AsReportPartGrid() == null)
            {
                return;
            }

            var grid = reportPart.ReportPartContent.AsReportPartGrid();
            if (StringExtension.IsNotNullAndEquals(grid.GridStyle, GridStyle.Vertical) || StringExtension.IsNotNullAndEquals(grid.GridStyle, GridStyle.Horizontal))
            {
                // Both lists are taken before the containers are cleared, because they are read
                // from the current elements.
                var allRowElements = grid.GetAllElementsWithGroupingOrder(reportPart.Version == 3).Where(element => filterFields.Any(field => field.FieldName == element.Field.FieldName)).ToList();
                var allValuesElement = grid.GetAllElementsWithGroupingOrder(reportPart.Version == 3).Where(element => groupingFields.Any(gField => gField.FieldName == element.Field.FieldName)).ToList();
                grid.Columns.Elements.Clear();
                grid.Rows.Elements.Clear();
                if (StringExtension.IsNotNullAndEquals(type, TelteraKey.DefaultGrandTotal))
                {
                    grid.Separators.Elements.Clear();
                }
                grid.UpdateGridStyle(GridStyle.Pivot);
                grid.Rows.Elements.AddRange(allRowElements);
                // Values is not cleared first, so matching grouping elements are appended to what
                // it already holds.
                grid.Values.Elements.AddRange(allValuesElement);
            }
            else if (StringExtension.IsNotNullAndEquals(grid.GridStyle, GridStyle.Pivot))
            {
                if (StringExtension.IsNotNullAndEquals(type, TelteraKey.DefaultGrandTotal) || isOuterDefaultSubTotal)
                {
                    // Union keeps separators first, then rows, and an element present in both
                    // appears once. Example: separators [S], rows [R, S] gives rows [S, R].
                    var rows = grid.Separators.Elements.Union(grid.Rows.Elements).ToList();
                    grid.Rows.Elements = rows;
                    grid.Separators.Elements.Clear();
                }
            }
            else if (StringExtension.IsNotNullAndEquals(grid.GridStyle, GridStyle.Drilldown))
            {
                // Applies to every drilldown total, outer or not. A non-outer subtotal changes
                // nothing else.
                grid.SetAddColumnSideTotal(false);
                if (isOuterDefaultSubTotal)
                {
                    grid.Columns.Elements.Clear();
                    grid.UpdateGridStyle(GridStyle.Pivot);
                    if (StringExtension.IsNotNullAndEquals(type, TelteraKey.DefaultGrandTotal))
                    {
                        var rows = grid.Separators.Elements.Union(grid.Rows.Elements).ToList();
                        grid.Rows.Elements = rows;
                        grid.Separators.Elements.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Removes, from every container, elements with a non-null, non-composite, non-dummy field
        /// whose name is in neither list. Example: with filter [A] and grouping [B], elements on A,
        /// B and C keep A and B and drop C. An element with no field is always kept.
        /// </summary>
        private void PostProcessingRemoveNoDataFieldElements(ReportPartDefinition reportPart, List<ReportField> filterFields, List<ReportField> groupingFields)
        {
            foreach (var container in reportPart.ReportPartContent.GetAllContainers())
            {
                // This is the container's own list, so RemoveAll edits the container directly.
                var filteredWithGroupingOrderElements = container.Elements;
                var removedCount = filteredWithGroupingOrderElements.RemoveAll(
                    element => !(element.Field?.IsCompositeField ?? false)
                        && element.Field != null
                        && !element.Field.IsDummyField
                        && !filterFields.Any(field => field.FieldName == element.Field.FieldName)
                        && !groupingFields.Any(field => field.FieldName == element.Field.FieldName));
                // Runs on the elements that survived removal. It blanks one member under
                // DataField.SortingOrder and two under DataField.Children.
                container.Elements.ForEach(element => PostProcessingRemoveProperties(element, "DataField.SortingOrder"));
                container.Elements.ForEach(element => PostProcessingClearProperties(element, "DataField.Children"));
            }
        }

        /// <summary>
        /// When the path resolves to null, the element is left unchanged.
        /// </summary>
        private void PostProcessingRemoveProperties(Element element, string propertyPath)
        {
            var value = element.GetPropertyValueByPath(propertyPath);
            if (value != null)
            {
                SetMemberToEmpty(value, ResourceLoader.GetString2(3993));
            }
        }

        private void PostProcessingClearProperties(Element element, string propertyPath)
        {
            var value = element.GetPropertyValueByPath(propertyPath);
            if (value != null)
            {
                SetMemberToEmpty(value, ResourceLoader.GetString2(2441));
                SetMemberToEmpty(value, ResourceLoader.GetString2(4010));
            }
        }

        /// <summary>
        /// Assigns string.Empty to a member named at runtime, as a dynamic assignment would. The
        /// member is looked up on the target's runtime type, with this class as the accessibility
        /// context. The value is bound with its compile-time type, string. If no matching member
        /// can be bound, the call throws RuntimeBinderException.
        /// </summary>
        private static void SetMemberToEmpty(object target, string memberName)
        {
            var site = CallSite<Func<CallSite, object, string, object>>.Create(
                Binder.SetMember(
                    CSharpBinderFlags.None,
                    memberName,
                    typeof(PrebuiltQueryTreeActivity),
                    new[]
                    {
                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null)
                    }));
            site.Target(site, target, string.Empty);
        }
    }
}
