/*
 * Builds prerequisite query trees that later activities read back from
 * PrerequisiteQueryTreeResult. Each builder runs Validate first. If it passes, the builder calls
 * the injected treeBuilder with IsPrerequisiteQueryTree set, stores the returned tree in
 * PreBuiltQueryTree under a key and merges that tree's ReUseableNode list into the result.
 * DefaultSideTotalBuilder uses "[SIDE_TOTAL].[alias]" keys and also sets SideTotalLevels.
 * NormalTotalWithDrilldownLevelBuilder uses the "NormalTotalWithDrilldownLevel" key that
 * BuildNormalTotalActivity looks up. When validation fails, the passed-in result comes back
 * unchanged.
 */
namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Framework.Components.QueryExpressionTree;
    using Framework.Models;
    using Framework.Models.DBStructure;
    using Utility;
    using Framework.Utility;
    using Framework.Models.ReportDesigner;

    public class DefaultSideTotalBuilder : PrebuiltQueryTreeActivity
    {
        #region Constructors

        public DefaultSideTotalBuilder(ReportDefinition reportDefinition, int reportPartIndex, int expandLevel, Func<BuildQueryTreeInfo, QueryTree> treeBuilder)
            : base(reportDefinition, reportPartIndex, expandLevel, treeBuilder)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the same result object it was given, filled with one tree per side-total level
        /// plus the queue of those levels.
        /// </summary>
        public override PrerequisiteQueryTreeResult BuildPreTree(PrerequisiteQueryTreeResult prerequisiteQueryTree)
        {
            if (!this.Validate())
            {
                return prerequisiteQueryTree;
            }

            var sideTotalLevels = new Queue<SideTotalLevel>();

            var report = this.reportDefinition;
            var isGroup = false;

            var sideTotalField = new ReportField();
            var partContent = report.ReportPart[this.reportPartIndex];
            var gridContent = partContent.ReportPartContent;
            var gridObj = gridContent.ToReportPartGrid();

            var onlySideTotal = gridObj.Columns.Elements.Count == 0;
            var index = 0;
            // With columns present, the loop walks them from last to first, one level per column,
            // none marked as a group: three columns yield levels for columns 2, 1 and 0 in that
            // order. With no columns, one row field is taken and marked as a group, and the
            // IsGroup check ends the loop after that single pass.
            while (!sideTotalLevels.Any(i => i.IsGroup) && (onlySideTotal || index < gridObj.Columns.Elements.Count))
            {
                if (!onlySideTotal)
                {
                    sideTotalField = gridObj.Columns.Elements[gridObj.Columns.Elements.Count - index - 1].Field;
                    index++;
                }
                else
                {
                    // At expand level 0 the last row field is used; otherwise the row indexed by
                    // expandLevel, so expandLevel 1 picks Rows[1].
                    if (this.expandLevel == 0)
                    {
                        sideTotalField = gridObj.Rows.Elements.Last().Field;
                    }
                    else
                    {
                        sideTotalField = gridObj.Rows.Elements[this.expandLevel].Field;
                    }

                    isGroup = true;
                }

                partContent.ReportPartContent = gridContent;
                var tmpQueryTree = this.treeBuilder(new BuildQueryTreeInfo
                    {
                        Report = report,
                        ReportPartIndex = this.reportPartIndex,
                        ExpandedLevel = this.expandLevel,
                        IsPrerequisiteQueryTree = true,
                        PagingInfo = this.NullPagingInfo
                    });

                var queryTree = tmpQueryTree;

                // The queue keeps creation order, so consumers dequeue levels starting from the
                // last column.
                sideTotalLevels.Enqueue(new SideTotalLevel
                {
                    QueryTree = queryTree,
                    IsGroup = isGroup,
                    Field = sideTotalField
                });

                // Union skips reusable nodes already collected, so several levels do not add the
                // same node twice.
                prerequisiteQueryTree.ReUseableNode = prerequisiteQueryTree.ReUseableNode.Union(queryTree.ContextData.ReUseableNode).ToList();
                prerequisiteQueryTree.PreBuiltQueryTree.Add(string.Format("[{0}].[{1}]", "SIDE_TOTAL", sideTotalField.FieldNameAlias), queryTree);
            }

            prerequisiteQueryTree.SideTotalLevels = sideTotalLevels;

            return prerequisiteQueryTree;
        }
        #endregion

        #region Methods: Public

        /// <summary>
        /// Check report part has column side total
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            // A negative part index or a missing part means there is no grid to add side totals
            // to.
            if (this.reportPartIndex < 0)
            {
                return false;
            }

            var part = this.reportDefinition.ReportPart[this.reportPartIndex];
            if (part == null)
            {
                return false;
            }

            var content = part.ReportPartContent;

            // A null ReportPartContent gives false through the null-conditional check.
            return content?.AddColumnSideTotal == true;
        }

        #endregion
    }

    /// <summary>
    /// Prepares the tree that BuildNormalTotalActivity joins against when a drilled-down report
    /// formats fields as percentages of totals that are not set as defaults.
    /// </summary>
    public class NormalTotalWithDrilldownLevelBuilder : PrebuiltQueryTreeActivity
    {
        #region Constructors

        public NormalTotalWithDrilldownLevelBuilder(ReportDefinition reportDefinition, int reportPartIndex, int expandLevel, Func<BuildQueryTreeInfo, QueryTree> treeBuilder, bool hasDrilldownFilter)
            : base(reportDefinition, reportPartIndex, expandLevel, treeBuilder)
        {
            this.HasDrilldownFilter = hasDrilldownFilter;
        }

        #endregion

        #region Properties
        public bool HasDrilldownFilter { get; set; }


        #endregion

        #region Methods: Public
        public override PrerequisiteQueryTreeResult BuildPreTree(PrerequisiteQueryTreeResult prerequisiteQueryTree)
        {
            if (this.Validate())
            {
                // The tree is built from a copy, so any changes the tree builder makes to the
                // report stay off the live definition. ExpandedLevel 0 and a page size of 1 are
                // fixed whatever the current level is.
                var reportClone = MelsaLor.Utility.ObjectCloner.Clone<ReportDefinition>(this.reportDefinition);
                var tmpQueryTree = this.treeBuilder(new BuildQueryTreeInfo
                {
                    Report = reportClone,
                    ReportPartIndex = this.reportPartIndex,
                    ExpandedLevel = 0,
                    IsPrerequisiteQueryTree = true,
                    PagingInfo = new Framework.Models.Paging.PagingInfo
                    {
                        PageSize = 1
                    }
                });

                prerequisiteQueryTree.ReUseableNode = prerequisiteQueryTree.ReUseableNode.Union(tmpQueryTree.ContextData.ReUseableNode).ToList();
                prerequisiteQueryTree.PreBuiltQueryTree.Add("NormalTotalWithDrilldownLevel", tmpQueryTree);
            }

            return prerequisiteQueryTree;
        }
        #endregion

        #region Methods: Public

        public override bool Validate()
        {
            return this.CheckReportHasDefaultPercentageWithoutDefaultTotal();
        }

        /// <summary>
        /// Kiểm tra report có field nào set Default Percentage mà k set Default Total hay không?
        /// </summary>
        /// <returns></returns>
        public bool CheckReportHasDefaultPercentageWithoutDefaultTotal()
        {
            // Only drilled-down views (non-zero expand level) that carry a drilldown filter need
            // this tree.
            if (this.reportPartIndex < 0 || this.expandLevel == 0 || !this.HasDrilldownFilter)
            {
                return false;
            }

            var partContent = this.reportDefinition.ReportPart[this.reportPartIndex].ReportPartContent;
            var allElements = partContent.GetAllElements(true);
            var defaultSubTotalFields = partContent.GetDefaultSubTotalFields();
            var defaultGrandTotalFields = partContent.GetDefaultGrandTotalFields();
            foreach (var element in allElements)
            {
                // An element counts when it has a subtotal percent format but its field is not a
                // default subtotal field. An element formatted as SubTotalPercent, while only
                // another field is a default subtotal, returns true here.
                var hasDefaultSubTotalPercentage = (element.HasFormat(OperationExpression.SubTotalPercent) || element.HasFormat(OperationExpression.SubTotalPercentOfTotal)) && defaultSubTotalFields.Contains(element.Field) == false;

                if (hasDefaultSubTotalPercentage)
                {
                    return true;
                }

                // Same test against the grand-total percent formats and the default grand-total
                // fields; the first matching element ends the scan.
                var hasDefaultGrandTotalPercentage = (element.HasFormat(OperationExpression.GrandTotalPercent) || element.HasFormat(OperationExpression.GrandTotalPercentOfTotal)) && defaultGrandTotalFields.Contains(element.Field) == false;

                if (hasDefaultGrandTotalPercentage)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
