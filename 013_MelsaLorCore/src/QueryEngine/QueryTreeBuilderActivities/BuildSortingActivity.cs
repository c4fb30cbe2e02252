/*
 * Adds a sorting step on top of the query tree. Execute collects candidate fields from the current
 * report part, or from the report's expression fields when no part is set. It drops any field the
 * tree's grouping operator already covers by alias or formula, removes duplicates and patches
 * date-time fields. If anything remains, it wraps the root in a SortingOperator.
 */
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Comparer;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildSortingActivity : QueryTreeBuilderActivity
    {
        #region override methods

        public override int Order { get { return 30; } }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            var reportPartIndex = Context.ReportPartIndex;
            var reportDefinition = Context.ReportDefinition;
            var queryTree = context.QueryTree;

            List<ReportField> fields;
            if (reportPartIndex >= 0)
            {
                var reportPartContent = reportDefinition.ReportPart[reportPartIndex].ReportPartContent;
                fields = GetSortingFields(reportPartContent);
            }
            else
            {
                // Without a report part, only report fields that have an expression are sort
                // candidates.
                fields = reportDefinition.ReportFields.Where(f => !string.IsNullOrEmpty(f.Expression)).ToList();
            }

            // Example: with a grouping field aliased Region, the candidates Region and Sales leave
            // only Sales. If the tree has no grouping operator, nothing is dropped.
            var sortFields = fields.Where(f => SearchAliasOrFormulaInGroupBy(queryTree, f) == null).ToList();
            // Distinct here uses the default equality of ReportField, while GetSortingFields uses
            // FieldEqualityComparer.
            sortFields = sortFields.Distinct().Select(f => queryTree.PatchDateTimeField(f)).ToList();
            if (sortFields.Any())
            {
                var sortingOperator = new SortingOperator
                {
                    SortFields = sortFields
                };
                sortingOperator.ChildOperand = context.QueryTree.Root;
                context.QueryTree.Root = sortingOperator;
            }
        }

        #endregion

        #region Extensions

        private List<ReportField> GetSortingFields(ReportPartContent content)
        {
            // Content that cannot be regrouped uses its own sorting fields. Otherwise its grouping
            // fields, extended with aggregated-function fields, are deduplicated with
            // FieldEqualityComparer.
            if (!CanReGroup(content))
            {
                return content.GetSortingFields().ToList();
            }
            var result = content.GetFieldIncludeAggregatedFunction(
                    () => content.GetGroupingFields(
                        addDistinctOrAggregateField: false, 
                        isFromReportFields: false))
                .Distinct(new FieldEqualityComparer()).ToList();
            return result;
        }
        #endregion
    
        /// <summary>The tree's grouping field with the same alias or formula as the field, or null.</summary>
        private static ReportField SearchAliasOrFormulaInGroupBy(Framework.Components.QueryExpressionTree.QueryTree queryTree, ReportField field)
        {
            var grouping = queryTree.Root?.FindNodeType<GroupingOperator>();
            // A formula match needs a non-empty expression on the field, so two fields without
            // expressions never match on that branch.
            return grouping?.GroupingFields?.FirstOrDefault(g => g.FieldNameAlias == field.FieldNameAlias
                || (!string.IsNullOrEmpty(field.Expression) && g.Expression == field.Expression));
        }
}
}
