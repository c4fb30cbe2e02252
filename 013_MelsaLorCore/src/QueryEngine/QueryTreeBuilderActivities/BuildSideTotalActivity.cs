/*
 * Adds a side-total step to the query tree of a grid report part when the grid asks for a column
 * side total. Execute picks grouping levels from the visible row and column fields. It then wraps
 * the current tree root in a SideTotalOperator that holds those levels and the visible value
 * fields, and stores both lists in the tree's context data. BuildSideTotalMapping then makes one
 * mapping entry for each pair of value field and level. GetGroupFields supplies the set of fields
 * that may serve as levels.
 */
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildSideTotalActivity : QueryTreeBuilderActivity
    {
        #region override methods

        public override int Order { get { return 20; } }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);
            // The work runs only for a report part whose content is a grid with AddColumnSideTotal
            // set; a negative index, other content or the flag turned off leaves the tree
            // unchanged.
            if (context.ReportPartIndex < 0)
                return;
            var reportDefinition = context.ReportDefinition;
            var reportPartContent = reportDefinition.ReportPart[context.ReportPartIndex].ReportPartContent;
            if (!(reportPartContent is ReportPartGrid))
                return;
            var pg = (ReportPartGrid)reportPartContent;
            var isAddSideTotalColumn = pg.AddColumnSideTotal;
            if (!isAddSideTotalColumn)
                return;
            var groupFields = GetGroupFields(context, pg);
            var listSideTotalColumnFields = pg.Columns.GetVisibleElements().Select(c => c.Field).ToList();
            // Takes the last visible row field that is also a group field; side totals are
            // skipped if no visible row field is a group field.
            var listSideTotalRowField = pg.Rows.GetVisibleElements().Select(r => r.Field).LastOrDefault(f => groupFields.Contains(f));
            if (listSideTotalRowField == null)
                return;
            // The row field goes first, so the level list reads: the row field, then the visible
            // column fields in their order.
            listSideTotalColumnFields.Insert(0, listSideTotalRowField);
            var sideTotalFields = pg.Values.GetVisibleElements().Select(c => c.Field).ToList();
            // Dropping the last entry removes the innermost column, so totals are taken at the
            // levels above it. Example: columns Year and Quarter with row Region give Region,
            // Year, Quarter, which becomes Region, Year. With no visible columns the row field
            // itself is removed and no operator is added.
            listSideTotalColumnFields.Remove(listSideTotalColumnFields.Last());
            // Keeps only the levels found in the group field set, in their current order.
            listSideTotalColumnFields = listSideTotalColumnFields.Where(f => groupFields.Contains(f)).ToList();
            if (listSideTotalColumnFields.Any())
            {
                var sideTotalOperator = new SideTotalOperator()
                {
                    GroupFields = listSideTotalColumnFields,
                    SideTotalFields = sideTotalFields
                };
                // The new operator wraps the existing root, so it works on the tree as built so
                // far.
                sideTotalOperator.ChildOperand = context.QueryTree.Root;
                context.QueryTree.Root = sideTotalOperator;
                // The context data gets the same lists the operator holds, and
                // BuildSideTotalMapping reads them from there.
                context.QueryTree.ContextData.SideTotalGroupingFields = sideTotalOperator.GroupFields;
                context.QueryTree.ContextData.SideTotalFields = sideTotalOperator.SideTotalFields;
                BuildSideTotalMapping(context.QueryTree.ContextData);
            }
        }

        #endregion

        #region Build Side Total Mapping

        public void BuildSideTotalMapping(FusionContextData contextData)
        {
            if (!contextData.SideTotalGroupingFields.Any())
            {
                return;
            }

            // Value fields form the outer loop and levels the inner, so two values and three
            // levels append six entries, grouped by value. Entries are appended to
            // SideTotalMapping without clearing it first.
            foreach (var columnField in contextData.SideTotalFields)
            {
                foreach (var rowField in contextData.SideTotalGroupingFields)
                {
                    var sideTotalColumnAlias = FieldUtil.GenerateSideTotalAlias(columnField.FieldNameAlias, rowField.FieldNameAlias);

                    // Each entry links a value alias and a level alias to the generated alias of
                    // the summed column.
                    dynamic expandoObject = new ExpandoObject();
                    expandoObject.ColumnFieldName = columnField.FieldNameAlias;
                    expandoObject.RowFieldName = rowField.FieldNameAlias;
                    expandoObject.SumColumnName = sideTotalColumnAlias;
                    contextData.SideTotalMapping.Add(expandoObject);
                }
            }
        }

        #endregion

        #region Extensions

        #region GetGroupFields

        private List<ReportField> GetGroupFields(QueryTreeBuilderContext context, ReportPartGrid reportPartContent)
        {
            // The lambda yields every visible row field, then the visible column fields whose
            // alias does not already appear among the row fields.
            // GetFieldIncludeAggregatedFunction receives it as the source list.
            var result = reportPartContent.GetFieldIncludeAggregatedFunction(() =>
            {
                var columnFields = reportPartContent.Columns.GetVisibleElements().Select(c => c.Field).ToList();
                var rowFields = reportPartContent.Rows.GetVisibleElements().Select(r => r.Field).ToList();
                var groupFields = new List<ReportField>();
                groupFields.AddRange(rowFields.FindAll(e => groupFields.All(i => i.FieldNameAlias != e.FieldNameAlias)));
                groupFields.AddRange(columnFields.FindAll(e => groupFields.All(i => i.FieldNameAlias != e.FieldNameAlias)));
                return groupFields;
            });
            var hasAggregatedFunctionInCalculatedField = result.Any(field => ExpressionUtil.HasAggregatedFunctionInCalculatedField(field));
            // That list is kept only when one of its fields holds an aggregated function in a
            // calculated field. Otherwise the part's grouping fields are returned, fetched with
            // addDistinctOrAggregateField and isFromReportFields both false.
            return hasAggregatedFunctionInCalculatedField ? result : reportPartContent.GetGroupingFields(addDistinctOrAggregateField: false, isFromReportFields: false);
        }

        #endregion GetGroupFields

        #endregion
    }
}
