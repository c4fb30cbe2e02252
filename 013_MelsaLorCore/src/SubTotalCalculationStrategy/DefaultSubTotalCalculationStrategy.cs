/*
 * Adds subtotal values to the rows that a subtotal operator's child produced, then stores those
 * rows under the operator's own id. Execute optionally cuts the calculation records into separator
 * groups and passes each group, or all records, to CalculateSubTotalWithoutSeperators. That method
 * sorts records for grouped functions and then walks the report's grouping fields recursively
 * through the two CalculateSubTotalWithFunction overloads. Each group's values are written by the
 * inherited SetSubTotalValues, with the group's first record passed along. Group boundaries come
 * from the injected IDataGroupExtraction, which advances through a list using a ref position
 * counter.
 */
namespace MelsaLor.Core.SubTotalCalculationStrategy
{
    #region
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Framework.Components.QueryExpressionTree;
    using Framework.Components.QueryExpressionTree.Operator;
    using Framework.Components.QueryExpressionTree.Options;
    using Framework.Models;
    using Framework.Models.DBStructure;
    using Framework.Utility;
    using Utility;
    #endregion

    public class DefaultSubTotalCalculationStrategy : SubTotalCalculationStrategyBase, ISubTotalCalculationStrategy
    {
        private readonly IDataGroupExtraction dataGroupExtraction;

        public DefaultSubTotalCalculationStrategy(FusionContextData contextData, QueryTreeNode rootNode, IDataGroupExtraction dataGroupExtraction) 
            : base(contextData, rootNode)
        {
            this.dataGroupExtraction = dataGroupExtraction;
        }

        public void Execute(SubTotalOperator subTotalOperator, Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var data = dataStorage[subTotalOperator.ChildOperand.Id];
            // The empty list is stored before the early return, so an operator with no input rows
            // still leaves an entry under its id.
            dataStorage[subTotalOperator.Id] = new List<IDictionary<string, object>>();
            if (!data.Any()) return;

            var options = subTotalOperator.SubTotalLevels;
            var groupFields = this.contextData.GroupingFields;
            var calculationRecords = GetCalculateSubTotalRecords(data, options, groupFields);

            if (options.Seperators != null && options.Seperators.Any())
            {
                var fieldNames = options.Seperators.Select(this.GetFieldNameForSorting).ToList();
                var groupLevel = 0;
                // groupLevel starts at 0 and is moved forward by each call, so the loop ends when
                // the extraction returns an empty group.
                var groups = this.dataGroupExtraction.GetNextDataGroupBaseOnFieldNames(calculationRecords, fieldNames, ref groupLevel);
                while (groups.Any())
                {
                    this.CalculateSubTotalWithoutSeperators(options, groups, groupFields);
                    groups = this.dataGroupExtraction.GetNextDataGroupBaseOnFieldNames(calculationRecords, fieldNames, ref groupLevel);
                }
            }
            else
            {
                this.CalculateSubTotalWithoutSeperators(options, calculationRecords, groupFields);
            }

            // The stored result is the child's original list, not calculationRecords, so subtotals
            // appear in the output only if the calculation wrote into records that this list also
            // holds.
            dataStorage[subTotalOperator.Id] = data;

        }

        private void CalculateSubTotalWithoutSeperators(SubTotalOption options, 
            List<IDictionary<string, object>> records, 
            List<ReportField> groupFields)
        {
            var fieldOptions = options.FieldOptions;
            // One field can fall into both sets when its option list mixes options with and
            // without group fields.
            var groupFunctions = fieldOptions.Where(p => p.Value.Any(f => f.GroupFields != null && f.GroupFields.Any())).ToArray();
            var nonGroupFunctions = options.FieldOptions.Where(p => p.Value.Any(f => f.GroupFields == null || !f.GroupFields.Any())).ToArray();
            if (groupFunctions.Any())
            {
                var firstFunction = groupFunctions.First();
                // All grouped functions reuse the sort order taken from the first option of the
                // first grouped function that has group fields.
                var functionGroupFields = firstFunction.Value.First(f => f.GroupFields != null && f.GroupFields.Any()).GroupFields;
                var groupAliases = functionGroupFields.Select(this.GetGroupFieldNameForSorting).ToList();
                var orderedRecords = records.OrderBy(i => i[groupAliases.First()]);
                foreach (var groupAlias in groupAliases.Skip(1))
                    orderedRecords = orderedRecords.ThenBy(i => i[groupAlias]);
                // The lazy OrderBy/ThenBy chain is materialized once here, so every grouped
                // function below walks the same sorted list.
                var sortedRecords = orderedRecords.ToList();
                foreach (var function in groupFunctions)
                {
                    var singleFunction = new Dictionary<ReportField, List<SubTotalFieldOption>>() { { function.Key, function.Value } };
                    this.CalculateSubTotalWithFunction(sortedRecords, singleFunction, groupFields);
                }
            }

            // Fields with a non-empty id are passed in one call and keep the incoming record
            // order. Fields with an empty id are handled separately below.
            var nonEmptyFieldOptions = nonGroupFunctions.Where(p => p.Key.FieldId != Guid.Empty).ToDictionary(p => p.Key, p => p.Value);
            if (nonEmptyFieldOptions.Any())
            {
                this.CalculateSubTotalWithFunction(records, nonEmptyFieldOptions, groupFields);
            }

            var groupInEmptyField = nonGroupFunctions.Where(p => p.Key.FieldId == Guid.Empty).ToList();

            foreach (var kvp in groupInEmptyField)
            {
                var options1 = kvp.Value;
                if (options1.Any())
                {
                    // No group field is passed, so the options apply across all records, using the
                    // first record, and the overload does not recurse.
                    this.CalculateSubTotalWithFunction(options1, records, records.First(), null, null, null);
                }
            }
        }

        /// <summary>
        /// Descends one grouping level per call. For example, with grouping fields [Region, City]
        /// and options keyed only by City, the Region level has no match, so the call recurses on
        /// [City] with all records. City then matches, so records are split into consecutive runs
        /// of equal City alias. Each run receives its options and recurses on the now empty list,
        /// which returns at once.
        /// </summary>
        private void CalculateSubTotalWithFunction(List<IDictionary<string, object>> records, 
            Dictionary<ReportField, List<SubTotalFieldOption>> fieldOptions, 
            List<ReportField> groupFields)
        {
            if (!groupFields.Any()) return;
            var firstGroupField = groupFields.First();
            // Except compares items as a set, so it also drops repeated entries from the remaining
            // fields.
            var childGroupFields = groupFields.Except(new List<ReportField>() { firstGroupField }).ToList();
            if (fieldOptions.Keys.Any(p => p.FieldId == firstGroupField.FieldId))
            {
                var groupFieldName = FieldUtil.GenerateFieldAlias(firstGroupField, this.contextData);
                var i = 0;

                var groupRecords = this.dataGroupExtraction.GetNextDataGroupBaseOnFieldName(records, groupFieldName, ref i);
                // Only the options that MapReduceUtility selects for this level are applied to
                // each group. The full fieldOptions map is still passed down for deeper levels.
                var currentGroupOptions = MapReduceUtility.GetSubTotalLevelFields(fieldOptions, firstGroupField);
                while (groupRecords.Any())
                {
                    this.CalculateSubTotalWithFunction(currentGroupOptions, groupRecords, groupRecords.First(), firstGroupField, childGroupFields, fieldOptions);
                    groupRecords = this.dataGroupExtraction.GetNextDataGroupBaseOnFieldName(records, groupFieldName, ref i);
                }
            }
            else
            {
                if (!childGroupFields.Any()) return;
                // ToList hands the deeper level a new list holding the same record dictionaries.
                this.CalculateSubTotalWithFunction(records.ToList(), fieldOptions, childGroupFields);
            }
        }

        private void CalculateSubTotalWithFunction(List<SubTotalFieldOption> options, 
            List<IDictionary<string, object>> records, 
            IDictionary<string, object> firstRecord, 
            ReportField groupByField, 
            List<ReportField> childGroupFields,
            Dictionary<ReportField, List<SubTotalFieldOption>> fieldOptions)
        {
            foreach (var option in options)
            {
                this.SetSubTotalValues(records, firstRecord, groupByField, option);
            }
            // groupByField is null only for the empty-field call, which stops the recursion there.
            if (groupByField != null)
            {
                this.CalculateSubTotalWithFunction(records, fieldOptions, childGroupFields);
            }
        }

        /// <summary>
        /// Gives the same alias as GetGroupFieldNameForSorting. Both delegate to
        /// FieldUtil.GenerateFieldAlias.
        /// </summary>
        private string GetFieldNameForSorting(ReportField field)
        {
            return FieldUtil.GenerateFieldAlias(field, this.contextData);
        }

        private string GetGroupFieldNameForSorting(ReportField field)
        {
            return FieldUtil.GenerateFieldAlias(field, this.contextData);
        }
    }
}
