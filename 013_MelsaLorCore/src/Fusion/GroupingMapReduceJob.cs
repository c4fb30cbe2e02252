/*
 * Runs one grouping step of a query as a map pass and a reduce pass over row lists held in a
 * shared storage dictionary keyed by operator id. Map takes the child operand's rows, evaluates
 * the operator's calculated fields across that whole row set, and stores the rows under the
 * grouping operator's id. Reduce reads that entry back, so Map has to run first. Reduce then fills
 * per-row values, filters either before or after grouping, collapses each group into one row
 * computed over the group, and trims the columns to the operator's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Framework.Constants;
using MelsaLor.Utility.List;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.Fusion
{
    public partial class GroupingMapReduceJob : ConditionalMapReduceJob
    {
        /// <summary>
        /// All state lives in the base job; this type only supplies the map and reduce steps for a
        /// grouping node.
        /// </summary>
        public GroupingMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode)
            : base(contextData, rootNode, queryTreeNode)
        {
        }

        protected override string Name { get { return "Grouping"; } }

        /// <summary>
        /// The input is the list stored under the child operand's id; the output replaces the entry
        /// under the grouping operator's own id.
        /// </summary>
        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var groupingOperator = queryTreeNode.ToGroupingOperator();
            // The child operand's entry must already exist, or the dictionary indexer throws.
            var listRows = dataStorage[groupingOperator.ChildOperand.Id];

            // Pass data to grouping operator to process
            dataStorage[groupingOperator.Id] = new List<IDictionary<string, object>>();

            // only process calculated fields
            var subCalcFields = groupingOperator.Fields;
            // The entry was reset just above, so an empty input leaves an empty list behind
            // instead of no entry at all.
            if (listRows.Count == 0)
            {
                return;
            }

            // The whole child row set is passed as the group here, so any function that works on a
            // group sees every row, not a sub-group.
            SetCalculatedFieldValues(subCalcFields, listRows);

            // The same list object is stored, so the values written into rows by the evaluation
            // above travel on with it.
            dataStorage[groupingOperator.Id] = listRows;
        }

        /// <summary>
        /// The storage entry is cleared before any work, so each early return below leaves the
        /// grouping operator with an empty result.
        /// </summary>
        protected override void Reduce(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var groupingOperator = queryTreeNode.ToGroupingOperator();
            // This reads what Map stored under this same id, so Reduce depends on Map having run.
            var allData = dataStorage[groupingOperator.Id];
            // Pass data to grouping operator to process

            dataStorage[groupingOperator.Id] = new List<IDictionary<string, object>>();

            // only process calculated fields
            var subFields = groupingOperator.Fields;
            var subGroupingFields = groupingOperator.GroupingFields;
            // One visitor is shared by every per-row and per-group evaluation below; each call
            // resets its current row and group before evaluating.
            var visitor = new CalculatedFieldExpressionVisitor();
            visitor.FusionContext = contextData;
            visitor.RawFields = contextData.RawFields;
            var subFieldNames = subFields.Select(i => i.FieldName).ToList();
            // This list is later extended in place by AddCalculateFieldInShowIf, so it ends up
            // holding both the selected report fields and synthetic fields built from filter
            // trees.
            var selectNonAggCalcFields = SelectNonAggCalcFields(groupingOperator, subFields);
            // These fields are evaluated against each row on its own, with a one-row group, before
            // any grouping happens.
            var calcFieldsWithGroupedFns = SelectCalcFieldsWithGroupedFn(groupingOperator, subGroupingFields);

            if (calcFieldsWithGroupedFns.Any())
            {
                foreach (var row in allData)
                {
                    SetCalculatedFieldValues(calcFieldsWithGroupedFns, row, new List<IDictionary<string, object>> { row }, visitor);
                }
            }

            // This writes the alias into the operator's own filter fields. Both
            // AddCalculateFieldInShowIf and, for regrouping, SelectCalcFilterFields pick only
            // filter fields whose alias is empty, so this step must run before them.
            groupingOperator.FilterFields.ForEach(i =>
            {
                if (string.IsNullOrEmpty(i.ReportFieldAlias))
                {
                    var field = subFields.FirstOrDefault(f => f.FieldId == i.QuerySourceFieldId);
                    if (field != null)
                    {
                        i.ReportFieldAlias = FieldUtil.GenerateFieldAlias(field, contextData, withoutBrackets: false, includeFormula: false);
                    }
                }
            });

            // Filter trees with an aggregate are turned into fields here so that their values are
            // computed per group in the loop below, where a later filter can read them.
            AddCalculateFieldInShowIf(groupingOperator, selectNonAggCalcFields);

            // 5. Apply group function (in the server side)
            // 5.1. Process filter data 
            var groupingRows = allData;
            // This choice fixes when filtering happens. Without an aggregate in the filter, rows
            // are filtered one by one before grouping. With one, whole groups are filtered after
            // their aggregate values exist.
            bool hasAgregatedFunctionInFilter = FieldUtil.HasAggregatedFunctionInFilter(groupingOperator.FilterFields);
            if (!hasAgregatedFunctionInFilter)
            {
                var calcFilterFields = SelectCalcFilterFields(groupingOperator);
                if (calcFilterFields.Any())
                {
                    foreach (var row in groupingRows)
                    {
                        SetCalculatedFieldValues(calcFilterFields, row, new List<IDictionary<string, object>> { row }, visitor);
                    }
                }
                // Calculated filter values were written into each row just above, so the filter
                // function can read them under their aliases.
                groupingRows = FilterRows(groupingRows, groupingOperator);
            }

            // Virtual and running fields take no part in the group key.
            var visibleFields = subGroupingFields.Where(f => !f.IsVirtual && !f.IsRunningField).Select(i => i.FieldName).ToList();
            // 5.2. Process group data and apply possible aggregated functions
            List<IDictionary<string, object>> results = new List<IDictionary<string, object>>();
            // Rows with equal values for the visible grouping fields, in order, share one key. For
            // fields Region and Year, the values "East" and 2020 give the key "4:East,4:2020". A null
            // value joins as "|", and with no visible fields every row gets the key ""
            // and falls into one group.
            var lstData = groupingRows.GroupBy(x => string.Join(",", visibleFields.Select(s => GroupKeyPart(x[s]))));
            foreach (var grData in lstData)
            {
                // The first row of each group stands in for the whole group. Its non-grouping raw
                // values come from that row alone, while the calculated fields below are evaluated
                // with every row of the group.
                var row = grData.First();
                var rows = grData.ToList();
                SetCalculatedFieldValues(selectNonAggCalcFields, row, rows, visitor);
                results.Add(row);
            }

            // Filtering here works on one row per group, using the values computed over each
            // group.
            if (hasAgregatedFunctionInFilter)
            {
                // Apply filter on calculated fields have aggregation functions
                results = FilterRows(results, groupingOperator);
            }

            if (!results.Any())
            {
                return;
            }

            // The set of columns kept is taken from the first result row alone, so rows that carry
            // keys the first row lacks still lose them.
            var firstRow = results.First();
            var selectedFields = firstRow.Keys.Where(i => subFieldNames.Contains(i))
                .Select(i => i).ToList();

            // Only keys that appear among the operator's field names are passed on as the columns
            // to keep.
            RemoveUnselectedFields(results, selectedFields);

            dataStorage[groupingOperator.Id] = results;
        }

        #region Support functions

        /// <summary>
        /// Get filter fields having calculated values to evaluate on each row before filtering
        /// </summary>
        private List<ReportFilterField> SelectCalcFilterFields(GroupingOperator operators)
        {
            // A filter field counts when either its own side or its compare side has a calculated
            // tree.
            Func<ReportFilterField, bool> hasCalculatedTree = i => i.CalculatedTree != null || i.CompareFieldCalculatedTree != null;
            // When regrouping, only filter fields with no alias are chosen, and the alias step in
            // Reduce fills the alias on any field it can match to an operator field.
            if (operators.IsReGrouping)
            {
                return operators.FilterFields.Where(i => string.IsNullOrEmpty(i.ReportFieldAlias) && hasCalculatedTree(i)).ToList();
            }

            return operators.FilterFields.Where(i => hasCalculatedTree(i)).ToList();
        }

        /// <summary>
        /// Get all calculated fields having agregation function for non-regrouping operator 
        /// </summary>
        private List<ReportField> SelectNonAggCalcFields(GroupingOperator operators, List<ReportField> fields)
        {
            // Re-grouped fields are left out here. When regrouping, SelectCalcFieldsWithGroupedFn
            // takes every re-grouped field, so those fields are evaluated per row instead.
            if (operators.IsReGrouping)
            {
                // For regrouping operator 
                // Don't include re-grouped field 
                // will reevaluate value because we don't store value for these fields at the point this field 
                return fields.Where(i => !i.IsReGroupField && IsNotAggCalcFieldWithGroupedFn(i)).ToList();
            }

            return fields.Where(i => IsNotAggCalcFieldWithGroupedFn(i)).ToList();
        }

        /// <summary>
        /// This returns true only for a calculated, non-running, non-user-defined field whose tree
        /// gives null from GetAggregatedFunction and whose function text, if any, does not open
        /// with "([".
        /// </summary>
        private bool IsNotAggCalcFieldWithGroupedFn(ReportField field)
        {
            var expression_tree = field.CalculatedTree;
            if (expression_tree != null && !field.IsRunningField)
            {
                // We check if tree contains any calculated field contains any aggregation function or not
                // by select any subtree (node) that doesn't contain any aggregation function
                var noneAggregatedNode = ExpressionUtil.GetAggregatedFunction(expression_tree);
                if (noneAggregatedNode == null)
                {
                    if (!field.IsUserDefineFunction)
                    {
                        if (!string.IsNullOrEmpty(field.Function))
                        {
                            // For example, a Function of "([Sales])" makes this false, while "Sum"
                            // or an empty Function leaves the field included.
                            return field.Function.StartsWith("([", StringComparison.OrdinalIgnoreCase) == false;
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Get all agregation function in fields 
        /// </summary>
        private List<ReportField> SelectCalcFieldsWithGroupedFn(GroupingOperator operators, List<ReportField> fields)
        {
            if (operators.IsReGrouping)
            {
                return fields.Where(i => IsCalcFieldWithGroupedFnsRegrouping(i)).ToList();
            }

            return fields.Where(i => IsCalcFieldWithGroupedFns(i)).ToList();
        }

        /// <summary>
        /// This appends to the list it is given rather than building a new one, so the caller's
        /// list grows. Both added groups cover only filter fields with no alias that use the mapped
        /// alias and whose tree has an aggregate.
        /// </summary>
        private void AddCalculateFieldInShowIf(GroupingOperator operators, List<ReportField> fields)
        {
            var allFields = fields;

            // A missing relationship id becomes Guid.Empty, and that id goes into the generated
            // alias along with the field id.
            allFields.AddRange(operators.FilterFields.Where(i =>
                string.IsNullOrEmpty(i.ReportFieldAlias) && i.CalculatedTree != null
                && ExpressionUtil.HasAggregatedFunctionInCalculatedField(i.CalculatedTree)
                && i.UseMappedFieldAlias).Select(i => new ReportField
            {
                FieldId = i.QuerySourceFieldId,
                CalculatedTree = i.CalculatedTree,
                RelationshipId = i.RelationshipId == null ? Guid.Empty : i.RelationshipId.Value
            }));

            // Compare-side fields carry no relationship id, and CompareField must have a value
            // whenever CompareFieldCalculatedTree is set.
            allFields.AddRange(operators.FilterFields.Where(i =>
                string.IsNullOrEmpty(i.ReportFieldAlias) && i.CompareFieldCalculatedTree != null
                && ExpressionUtil.HasAggregatedFunctionInCalculatedField(i.CompareFieldCalculatedTree)
                && i.UseMappedFieldAlias).Select(i => new ReportField
                {
                    FieldId = i.CompareField.Value,
                    CalculatedTree = i.CompareFieldCalculatedTree
                }));
        }

        /// <summary>
        /// When no filter function is built, the rows are returned unchanged.
        /// </summary>
        private List<IDictionary<string, object>> FilterRows(List<IDictionary<string, object>> rows, GroupingOperator operators)
        {
            Func<IDictionary<string, object>, bool> filterFunction = CreateFilterFunction(operators.FilterCondition, operators.FilterFields);
            if (filterFunction != null)
            {
                rows = rows.Where(filterFunction).ToList();
            }
            return rows;
        }

        private void SetCalculatedFieldValues(List<ReportField> fields, List<IDictionary<string, object>> rows)
        {
            // Fields without a tree are skipped, so the null check inside the loop below always
            // passes.
            var calcFields = fields.Where(i => i.CalculatedTree != null).ToList();

            // A fresh visitor is made on each call, with the full row list set as the group for
            // every row.
            var evaluationVisitor = new CalculatedFieldExpressionVisitor();
            evaluationVisitor.FusionContext = contextData;
            // We provide all rows in the group for function which work on whole group
            evaluationVisitor.RowsInGroup = rows;

            foreach (var field in calcFields)
            {
                // The alias is worked out once per field and used as the row key for that field's
                // value in every row.
                var fieldAlias = FieldUtil.GenerateFieldAlias(field, contextData, withoutBrackets: false, includeFormula: false);

                // We populate value for proper calculated field
                foreach (var row in rows)
                {
                    evaluationVisitor.CurrentRow = row;

                    // We should reload value for calculated fields using aggregated function everytime
                    if (field.CalculatedTree != null)
                    {
                        field.CalculatedTree.Accept(evaluationVisitor);
                        // The visitor stores each node's result in its Context under the node's
                        // TokenId, and the value of the root node is the field's value.
                        var result = evaluationVisitor.Context[field.CalculatedTree.TokenId];
                        row[fieldAlias] = result;
                    }
                }
            }
        }

        /// <summary>
        /// Fields are keyed by alias, so when two fields give the same alias, the tree of the later
        /// one wins.
        /// </summary>
        private void SetCalculatedFieldValues(List<ReportField> fields, IDictionary<string, object> row, List<IDictionary<string, object>> rows, CalculatedFieldExpressionVisitor visitor)
        {
            var dictGroupedFields = new Dictionary<string, Token>();

            foreach (var item in fields)
            {
                var fieldAlias = FieldUtil.GenerateFieldAlias(item, contextData, withoutBrackets: false, includeFormula: false);
                dictGroupedFields[fieldAlias] = item.CalculatedTree;
            }

            SetCalculatedFieldValues(dictGroupedFields, row, rows, visitor);
        }

        /// <summary>
        /// A filter field can add two entries, one for its own tree and one for its compare tree.
        /// Each entry has its own alias.
        /// </summary>
        private void SetCalculatedFieldValues(List<ReportFilterField> fields, IDictionary<string, object> row, List<IDictionary<string, object>> rows, CalculatedFieldExpressionVisitor visitor)
        {
            var dictGroupedFields = new Dictionary<string, Token>();

            foreach (var item in fields)
            {
                if (item.CalculatedTree != null)
                {
                    // This uses the alias overload with its default settings, unlike the compare
                    // side below, which names the settings as the other alias calls in this file
                    // do.
                    var fieldAlias = FieldUtil.GenerateFieldAlias(item, contextData);
                    dictGroupedFields[fieldAlias] = item.CalculatedTree;
                }
                if (item.CompareFieldCalculatedTree != null)
                {
                    // A temporary ReportField is built only so that the compare side gets an alias
                    // in the same form as an ordinary field.
                    var field = new ReportField { FieldId = item.CompareField.Value,  CalculatedTree = item.CompareFieldCalculatedTree };
                    var fieldAlias = FieldUtil.GenerateFieldAlias(field, contextData, withoutBrackets: false, includeFormula: false);
                    dictGroupedFields[fieldAlias] = item.CompareFieldCalculatedTree;
                }
            }

            SetCalculatedFieldValues(dictGroupedFields, row, rows, visitor);
        }

        /// <summary>
        /// The visitor passed in is reused, not copied. Its group and current row are overwritten
        /// here, so the caller's earlier settings are lost.
        /// </summary>
        private void SetCalculatedFieldValues(Dictionary<string, Token> fields, IDictionary<string, object> row, List<IDictionary<string, object>> rows, CalculatedFieldExpressionVisitor visitor)
        {
            var processedFields = new List<string>();

            var evaluationVisitor = visitor;
            evaluationVisitor.RowsInGroup = rows;
            evaluationVisitor.CurrentRow = row;

            foreach (var pair in fields)
            {
                var fieldAlias = pair.Key;

                // Each alias is evaluated at most once per call, and the result is written into
                // the current row, where later evaluations in the same call can see it.
                if (processedFields.AddIfNotExist(fieldAlias))
                {
                    // We should reload value for calculated fields using aggregated function everytime
                    pair.Value.Accept(evaluationVisitor);
                    var result = evaluationVisitor.Context[pair.Value.TokenId];
                    row[fieldAlias] = result;
                }
            }
        }

        /// <summary>
        /// A calculated field whose tree holds an aggregate function; running fields are left
        /// out, as in IsNotAggCalcFieldWithGroupedFn.
        /// </summary>
        private bool IsCalcFieldWithGroupedFns(ReportField field)
        {
            return field.CalculatedTree != null && !field.IsRunningField
                && ExpressionUtil.GetAggregatedFunction(field.CalculatedTree) != null;
        }

        /// <summary>
        /// A re-grouped field is always taken, whatever its tree. Any other field is taken only
        /// when IsCalcFieldWithGroupedFns accepts it.
        /// </summary>
        private bool IsCalcFieldWithGroupedFnsRegrouping(ReportField field)
        {
            if (!field.IsReGroupField)
            {
                return IsCalcFieldWithGroupedFns(field);
            }

            return true;
        }

        #endregion
    }
}
