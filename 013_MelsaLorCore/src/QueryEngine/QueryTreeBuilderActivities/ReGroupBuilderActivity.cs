/*
 * Rewrites the query tree for a report part whose grouping fields carry aggregated calculated
 * expressions, adding a second grouping above the existing one. Execute runs only for parts after
 * the first and only when the subclass's CanExecute agrees. It then gathers the part's grouping
 * fields and all fields, removes pivot column fields, and calls JoinWithOperand. That method joins
 * a cached left operation to the existing grouping on its grouping field aliases, sets a new
 * regrouping GroupingOperator over the join, and puts it where the old grouping sat.
 * Subclass-overridable filter and sorting adjustments follow, and ModifiedSortingNode may trim the
 * right branch and cap it with a ResultLimitOperator.
 */
namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    using App.Tuples;
    using MelsaLor.Core.Helpers;
    using MelsaLor.Framework.Components.ExpressionEvaluations;
    using MelsaLor.Framework.Components.QueryExpressionTree;
    using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
    using static MelsaLor.Framework.Constants.Formating;
    using MelsaLor.Framework.Constants;
    using MelsaLor.Framework.Enums;
    using MelsaLor.Framework.Enums.FilterOperator;
    using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
    using MelsaLor.Framework.Models;
    using MelsaLor.Framework.Models.Comparer;
    using MelsaLor.Framework.Models.DBStructure;
    using MelsaLor.Framework.Models.ReportDesigner;
    using MelsaLor.Framework.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    // Modified field for supporting both grouping and non-grouping report part
    // Produce new tree to achieve result
    // With gridview: we have the Main grid report, we need to re-grouping with having more grouping exactly the fields in top rows.
    public abstract class ReGroupBuilderActivity : QueryTreeBuilderActivity
    {
        /// <summary>
        /// Decides from the part content whether regrouping applies; when it returns false, Execute
        /// leaves the tree as the base step built it.
        /// </summary>
        public abstract bool CanExecute(ReportPartContent reportPartContent);

        public override void Execute(QueryTreeBuilderContext context)
        {
            // Part index 0 is never regrouped; the method returns before even the base step runs
            // for it.
            if (context.ReportPartIndex < 1)
            {
                return;
            }

            // The base step runs before the CanExecute check, so its work is done even when this
            // activity then declines to regroup.
            base.Execute(context);

            ReportDefinition reportDefinition = context.ReportDefinition;
            int ord0 = context.ReportPartIndex;
            ReportPartDefinition reportPartDefinition = reportDefinition.ReportPart[ord0];

            if (!CanExecute(reportPartDefinition.ReportPartContent))
            {
                return;
            }

            // Grouping fields are read through GetFieldIncludeAggregatedFunction, with
            // GetGroupingFields passed in as the source of fields.
            Func<List<ReportField>> func1 = () => reportPartDefinition.ReportPartContent.GetFieldIncludeAggregatedFunction(() => reportPartDefinition.ReportPartContent.GetGroupingFields());
            List<ReportField> reportPartGroupingFields = func1();

            // Clears IsReGroupField on each grouping field object; the same objects come back in a
            // new list.
            reportPartGroupingFields = ModifiedNonAggregatedGroupField(reportPartGroupingFields);
            // A regroup is only needed when at least one grouping field has an aggregated function
            // in its calculated field; otherwise the tree stays as built.
            if (!(reportPartGroupingFields.Any(i => i.HasAggregatedFunctionInCalculatedField())))
            {
                return;
            }

            if (reportPartGroupingFields.Count == 0)
            {
                return;
            }

            // The grouping fields and the HasReGrouping flag are recorded on the context before
            // the tree is rewritten.
            context.QueryTree.ContextData.GroupingFields = reportPartGroupingFields;
            context.HasReGrouping = true;

            Func<GroupingOperator, bool> func2 = null;
            // groupOperator is dereferenced further down without a null check, so the tree is
            // expected to hold a GroupingOperator at this point.
            GroupingOperator groupOperator = context.QueryTree.Root.FindNodeType<GroupingOperator>(func2);

            Func<SortingOperator, bool> func3 = null;
            SortingOperator sortingOperator = context.QueryTree.Root.FindNodeType<SortingOperator>(func3);

            Func<UnaryOperator, bool> func4 = (i) => i.ChildOperand is GroupingOperator;
            UnaryOperator topOperator = context.QueryTree.Root.FindNodeType<UnaryOperator>(func4);

            // Pivot column fields leave the lower grouping and sorting before the join is built,
            // so they are not among the join keys taken from groupOperator.GroupingFields.
            RemoveColumnPivot(reportPartDefinition, groupOperator, sortingOperator);
            // By default a fresh limit node is used; when a union is present, the tree's own limit
            // node is lifted off and its child becomes the root, so the rewrite happens beneath
            // it.
            ResultLimitOperator limitNode = new ResultLimitOperator();
            if (context.QueryTree.Root.FindNodeType<UnionOperator>() != null)
            {
                limitNode = context.QueryTree.Root.FindNodeType<ResultLimitOperator>();
                context.QueryTree.Root = limitNode.ChildOperand;
            }
            // All fields of the part, taken the same way as the grouping fields, become the output
            // fields of the higher grouping.
            Func<List<ReportField>> func5 = () => reportPartDefinition.ReportPartContent.GetFieldIncludeAggregatedFunction(() => reportPartDefinition.ReportPartContent.GetAllFields());
            List<ReportField> reportFields = func5();

            // The lower grouping's cross-filter fields are appended to both lists, so the higher
            // grouping still carries them.
            reportFields = AddCrossFilterField(groupOperator.Fields, reportFields);
            reportPartGroupingFields = AddCrossFilterField(groupOperator.GroupingFields, reportPartGroupingFields);

            JoinWithOperand(context,
                            groupOperator,
                            sortingOperator,
                            reportPartDefinition,
                            reportPartGroupingFields,
                            reportFields,
                            RemoveAggregatedFieldFromSortingNode,
                            AdjustFilterFieldGroupingNode);

            // The limit node goes back on top only when the rewritten tree contains a join;
            // without a union this wraps the tree in the fresh node created above.
            if (context.QueryTree.Root.FindNodeType<JoinOperator>() != null)
            {
                limitNode.ChildOperand = context.QueryTree.Root;
                context.QueryTree.Root = limitNode;
            }
        }

        /// <summary>
        /// Puts a higher grouping over the part's grouping fields above the existing grouping: the
        /// existing (lower) grouping is joined back to its detail rows on the lower grouping
        /// fields, the join carries the aggregated fields up, and the higher grouping regroups
        /// the joined rows.
        /// </summary>
        protected void JoinWithOperand(QueryTreeBuilderContext context,
                                       GroupingOperator groupOperator,
                                       SortingOperator sortingOperator,
                                       ReportPartDefinition reportPartDefinition,
                                       List<ReportField> reportPartGroupingFields,
                                       List<ReportField> reportFields,
                                       Action<SortingOperator> adjustSorting,
                                       Action<GroupingOperator, GroupingOperator> adjustFilters)
        {
            // Marking has to come first: once context.AggregatedReGroupFields is set, the next
            // call returns that list instead of computing its own.
            MarkAggregatedReGroupFields(context, reportFields, groupOperator);
            var aggregatedFields = GetUnmarkedReGroupFields(context, reportFields, groupOperator);
            // parent is the unary node directly above the lower grouping; null means the lower
            // grouping was the root.
            var parent = context.QueryTree.Root.FindNodeType<UnaryOperator>(i => i.ChildOperand == groupOperator);

            // For each lower grouping field, the join pairs the alias generated with the last flag
            // true (left) with the alias generated with it false (right). AllowJoinOnNull lets
            // rows whose grouping value is null still match.
            var joinOperator = new JoinOperator
            {
                LeftOperation = GetLeftOperation(context, groupOperator),
                RightOperation = groupOperator,
                SelectLeftChildOnly = false,
                GrabbingFields = new Dictionary<string, string>(),
                JoinOnFields = groupOperator.GroupingFields.Select(i => new KeyValuePair<string, string>(
                    FieldUtil.GenerateFieldAlias(i, context.QueryTree.ContextData, false, true),
                    FieldUtil.GenerateFieldAlias(i, context.QueryTree.ContextData, false, false))).ToList(),
                AllowJoinOnNull = true,
                ReGroupAggregatedFields = aggregatedFields
            };
            // Filter fields are copied into new ReportFilterField objects, so adjustFilters can
            // rewrite the higher node's filters without changing the lower node's.
            var higherGroupingOperator = new GroupingOperator
            {
                GroupingFields = reportPartGroupingFields,
                Fields = reportFields,
                IsReGrouping = true,
                FilterFields = groupOperator.FilterFields.Select(i => new ReportFilterField(i)).ToList(),
                Logic = groupOperator.Logic,
                FilterCondition = groupOperator.FilterCondition,
                ChildOperand = joinOperator
            };

            // When the lower grouping was the root, the higher grouping replaces it as root;
            // otherwise it is linked under the old parent.
            if (parent == null)
            {
                context.QueryTree.Root = higherGroupingOperator;
            }
            else
            {
                parent.ChildOperand = higherGroupingOperator;
            }

            // Filters are adjusted after the splice; sorting is adjusted only when a sorting node
            // exists, and the removal of sort fields happens before ModifiedSortingNode reads
            // SortFields.
            adjustFilters(groupOperator, higherGroupingOperator);
            if (sortingOperator != null)
            {
                adjustSorting(sortingOperator);
                ModifiedSortingNode(context, reportPartDefinition, sortingOperator, joinOperator);
            }
        }

        /// <summary>
        /// Empty sorting operator
        /// Add Limit Operator
        /// If group by operator is pivot operator we need to get right operand.
        /// </summary>
        public void ModifiedSortingNode(QueryTreeBuilderContext context,
                                       ReportPartDefinition reportPartDefinition,
                                       SortingOperator sortingOpeator,
                                       JoinOperator joinOperator)
        {
            // With no join there is nothing to reshape.
            if (joinOperator == null)
            {
                return;
            }

            // Empty sort fields (for example after every aggregated sort field was removed) drop
            // the grouping from the right branch. If that branch holds a join, the branch becomes
            // the grouping's child; otherwise the grouping is unlinked from its unary parent.
            if (sortingOpeator.SortFields.Count == 0)
            {
                if (joinOperator.RightOperation.FindNodeType<JoinOperator>() != null)
                {
                    joinOperator.RightOperation = joinOperator.RightOperation.FindNodeType<GroupingOperator>().ChildOperand;
                }
                else
                {
                    UnaryOperator unaryOperation = joinOperator.RightOperation.FindNodeType<UnaryOperator>(i => i.ChildOperand is GroupingOperator);

                    unaryOperation.ChildOperand = unaryOperation.ChildOperand.FindNodeType<GroupingOperator>().ChildOperand;
                }
            }

            // A right branch that still contains a join is capped with a limit taken from
            // PerformanceSetting.QueryLimitValue.
            if (joinOperator.RightOperation.FindNodeType<JoinOperator>() != null)
            {
                ResultLimitOperator resultLimitOperator = new ResultLimitOperator { Limit = context.PerformanceSetting.QueryLimitValue };
                resultLimitOperator.ChildOperand = joinOperator.RightOperation;
                UnaryOperator limitNode = resultLimitOperator;

                joinOperator.RightOperation = limitNode;
            }
        }

        // Change grouping fields
        public List<ReportField> ModifiedNonAggregatedGroupField(List<ReportField> reportPartGroupingFields)
        {
            List<ReportField> filteredFields = reportPartGroupingFields.Where(i => i.IsGroupingField).ToList();
            reportPartGroupingFields = reportPartGroupingFields.Select(i =>
            {
                // Assigning inside Select changes the caller's field objects, so any regroup flag
                // left from an earlier pass is cleared.
                i.IsReGroupField = false;
                return i;
            }).ToList();

            return reportPartGroupingFields;
        }

        private void MarkAggregatedReGroupFields(QueryTreeBuilderContext context, List<ReportField> reportFields, GroupingOperator groupingOperator)
        {
            // The list is computed only once per context. Example: fields A, B and Sum(C) grouped
            // by A give [Sum(C)]: A is removed by the comparer, B has no aggregate. Sum(C) is then
            // flagged IsReGroupField.
            if (context.AggregatedReGroupFields == null)
            {
                List<ReportField> aggregatedFields = reportFields
                    .Except(groupingOperator.GroupingFields, new FieldEqualityComparer())
                    .Where(i => i.CalculatedTree.HasAggregatedFunctionInCalculatedField())
                    .ToList();
                aggregatedFields.ForEach(i => i.IsReGroupField = true);
                context.AggregatedReGroupFields = aggregatedFields;
            }
        }

        private List<ReportField> GetUnmarkedReGroupFields(QueryTreeBuilderContext context, List<ReportField> reportFields, GroupingOperator groupingOperator)
        {
            // A list already stored by MarkAggregatedReGroupFields takes priority; otherwise every
            // field other than the grouping fields is returned with its regroup flag cleared.
            if (context.AggregatedReGroupFields != null)
            {
                return context.AggregatedReGroupFields;
            }

            List<ReportField> nonGroupingFields = reportFields.Except(groupingOperator.GroupingFields, new FieldEqualityComparer()).ToList();
            nonGroupingFields.ForEach(i => i.IsReGroupField = false);
            return nonGroupingFields;
        }

        /// <summary>
        /// A field with no calculated tree counts as non-aggregated, the same as one whose tree has
        /// no aggregated function.
        /// </summary>
        private bool IsNonAggregatedField(ReportField reportField)
        {
            if (reportField.CalculatedTree == null)
            {
                return true;
            }

            if (!reportField.CalculatedTree.HasAggregatedFunctionInCalculatedField())
            {
                return true;
            }

            return false;
        }

        private QueryTreeNode GetLeftOperation(QueryTreeBuilderContext context, GroupingOperator groupingOperator)
        {
            // The left operation is built once per context and kept in StoredNode, so later
            // regroups reuse the same node.
            if (!context.StoredNode.ContainsKey(ResourceLoader.GetString2(6198)))
            {
                QueryTreeNode leftOperation = CreateLeftOperation(groupingOperator);
                // Checking the key again before Add keeps Add from failing if the key exists after
                // CreateLeftOperation.
                if (!context.StoredNode.ContainsKey(ResourceLoader.GetString2(6198)))
                {
                    context.StoredNode.Add(ResourceLoader.GetString2(6198), leftOperation);
                }

                return leftOperation;
            }

            return context.StoredNode[ResourceLoader.GetString2(6198)];
        }

        protected List<ReportField> AddCrossFilterField(List<ReportField> lowerReportFields, List<ReportField> higherReportFields)
        {
            // Cross-filter fields are skipped only when a drill-down filter list exists with no
            // cross-filter item; when the list is null or has one, they are added.
            if (Context.DrillDownFilter != null)
            {
                Func<FilterItem, bool> func1 = (FilterItem i) => i.IsCrossFilter;

                if (!(Context.DrillDownFilter.Any(func1)))
                {
                    return higherReportFields;
                }
            }

            // The higher list is extended in place and also returned.
            higherReportFields.AddRange(lowerReportFields.Where(i => i.IsCrossFilter));
            return higherReportFields;
        }

        // Filter empty position before add new filter node in upper layer
        protected void AddTrueExpressionForEmptyPositionFilter(List<ReportFilterField> reportFilterFields, Func<ReportFilterField, bool> isValidFilterField)
        {
            // A filter that fails the check is replaced at the same index by a copy whose
            // condition is the constant "1" Equal "1", always true. Each filter keeps its index
            // and the filter count stays the same.
            for (int i = 0; i < reportFilterFields.Count; i++)
            {
                if (!isValidFilterField(reportFilterFields[i]))
                {
                    ReportFilterField tempReportFilter = new ReportFilterField(reportFilterFields[i]);

                    tempReportFilter = new ReportFilterField(reportFilterFields[i]);
                    tempReportFilter.CalculatedTree = new ValueToken("1");
                    tempReportFilter.OperatorId = FilterOperator.Equal.GetUid();
                    tempReportFilter.Value = "1";

                    reportFilterFields.RemoveAt(i);
                    reportFilterFields.Insert(i, tempReportFilter);
                }
            }
        }

        protected void RemoveColumnPivot(ReportPartDefinition reportPartDefinition,
                                         GroupingOperator groupByOperator,
                                         SortingOperator sortingOperator)
        {
            // Only pivot grids are changed; the fields shown as pivot columns are removed from
            // grouping, output and sort lists using FieldEqualityComparer.
            if (IsPivot(reportPartDefinition.ReportPartContent))
            {
                Func<Element, ReportField> func1 = (i) => i.Field;

                IEnumerable<ReportField> columnReportFields = reportPartDefinition.ReportPartContent.GetSummaryReportContent().Columns.Elements.Select(func1);

                groupByOperator.GroupingFields = groupByOperator.GroupingFields.Except(columnReportFields, new FieldEqualityComparer()).ToList();
                groupByOperator.Fields = groupByOperator.Fields.Except(columnReportFields, new FieldEqualityComparer()).ToList();

                if (sortingOperator != null)
                {
                    sortingOperator.SortFields = sortingOperator.SortFields.Except(columnReportFields, new FieldEqualityComparer()).ToList();
                }
            }
        }

        protected bool IsPivot(ReportPartContent reportPartContent)
        {
            // True only when the part type is HtmlGrid and the summary grid style equals Pivot.
            return (reportPartContent.Type.Equals(ReportPartType.HtmlGrid.ToString()) && reportPartContent.GetSummaryReportContent().GridStyle.IsNotNullAndEquals(GridStyles.Pivot));
        }

        protected virtual void AdjustFilterFieldGroupingNode(GroupingOperator lowerGroupingOperator, GroupingOperator higherGroupingOperator)
        {
            // On the higher grouping, filters without an aggregated function become always-true
            // placeholders; the lower grouping keeps its own unchanged filter list.
            Func<ReportFilterField, bool> func1 = i => i.CalculatedTree.HasAggregatedFunctionInCalculatedField() == true;

            AddTrueExpressionForEmptyPositionFilter(higherGroupingOperator.FilterFields, func1);
        }

        protected virtual void RemoveAggregatedFieldFromSortingNode(SortingOperator sortingOperator)
        {
            // Removing aggregated sort fields can leave the list empty, which sends
            // ModifiedSortingNode down its branch-trimming path.
            int removedCount = sortingOperator.SortFields.RemoveAll(i => i.CalculatedTree.HasAggregatedFunctionInCalculatedField());
        }

        protected List<string> GetValueFields(ReportPartDefinition reportPart)
        {
            List<ReportField> valueElements = new List<ReportField>();
            // The summary, HTML and chart contents are checked in that order, and each match
            // overwrites the previous list. When several are present, the chart values win.
            if (reportPart.ReportPartContent.GetSummaryReportContent() != null)
            {
                if (reportPart.ReportPartContent.GetSummaryReportContent().GridStyle.IsNotNullAndEquals(GridStyles.Summary)
                    || reportPart.ReportPartContent.GetSummaryReportContent().GridStyle.IsNotNullAndEquals(GridStyles.Pivot))
                {
                    Func<Element, ReportField> func1 = (i) => i.Field;

                    valueElements = reportPart.ReportPartContent.GetSummaryReportContent().Values.Elements.Select(func1).ToList();
                }
            }
            if (reportPart.ReportPartContent.GetHtmlReportContent() != null)
            {
                Func<Element, ReportField> func1 = (i) => i.Field;
                valueElements = reportPart.ReportPartContent.GetHtmlReportContent().Values.Elements.Select(func1).ToList();
            }
            if (reportPart.ReportPartContent.GetChartReportContent() != null)
            {
                Func<Element, ReportField> func1 = (i) => i.Field;
                valueElements = reportPart.ReportPartContent.GetChartReportContent().Values.Elements.Select(func1).ToList();
            }

            // Returns the aliases of the value fields, or an empty list when no content type
            // matched.
            Func<ReportField, string> func2 = i => i.FieldNameAlias;
            return valueElements.Select(func2).ToList();
        }
    }
}
