/*
 * Provides shared helpers for map-reduce jobs that compute totals, percentages and pivot column
 * limits over records held as dictionaries keyed by field aliases. Each alias comes from
 * FieldUtil.GenerateFieldAlias with the inherited contextData, so lookups only match when they use
 * the same context as the data was built with. CalculateGroupPercentage is the main path: it
 * buckets records by group fields, sums each bucket with CalculateTotal, turns each value into a
 * percentage with CalculatePercentage, and writes the results back into the same record
 * dictionaries through AddPercentFieldAlias and SetPercentageField. The pivot helpers read the
 * report definition or the query tree to decide which records or column values take part in a
 * total.
 */
namespace MelsaLor.Core.Fusion
{
    using Framework.Components.ExpressionEvaluations;
    using Framework.Components.QueryExpressionTree;
    using Framework.Components.QueryExpressionTree.Operator;
    using Framework.Components.QueryExpressionTree.Options;
    using static Framework.Constants.Formating;
    using Framework.Models;
    using Framework.Models.DBStructure;
    using Framework.Models.ReportDesigner;
    using Framework.Utility;
    using System.Collections.Generic;
    using System.Linq;
    using Core.CalculatedFields;
    using Core.Utility;

    public abstract class CalculateTotalMapReduceJob : MapReduceJobBase
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CalculateTotalMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode)
            : base(contextData, rootNode, queryTreeNode)
        {
        }

        /// <summary>
        /// Calculate Expression for a specific record
        /// </summary>
        /// <param name="expression">expression which send from frontend</param>
        /// <returns>value after calculated</returns>
        protected object CalculateExpression(List<IDictionary<string, object>> records, object currentRecord,
            string expression, bool replaceExpressionField = true)
        {
            // The visitor is bound to the whole record list and the current record, so aggregate
            // functions in the expression can see every record while field references resolve
            // against the current one.
            var visitor = new CalculatedFieldExpressionVisitor(records, (dynamic)currentRecord, contextData);

            var grandExpression = new GrandTotalFieldExpressionEvaluation(
                contextData, contextData.AllSelectedFields, expression, contextData.AllSupportedFunctions, replaceExpressionField);

            // The visitor stores each evaluated node's result in its Context by token id, so
            // reading the root node's TokenId after Accept gives the value of the whole
            // expression.
            var expressions = grandExpression.BuildTree();
            expressions.Accept(visitor);
            return visitor.Context[expressions.TokenId];
        }

        /// <summary>
        /// Retrieves all sub total field groups with the matching aggregation level.
        /// </summary>
        /// <param name="subTotalLevels">The list of fields to be searched.</param>
        /// <param name="level">The level to match on.</param>
        /// <returns>A list of all sub total field groups that match the level</returns>
        protected List<SubTotalFieldOption> GetSubTotalLevelFields(Dictionary<ReportField,
            List<SubTotalFieldOption>> subTotalLevels, ReportField level)
        {
            return subTotalLevels.GetSubTotalLevelFields(level);
        }
        #region Group Field

        /// <summary>
        /// get distinct record by field
        /// </summary>
        protected List<IDictionary<string, object>> GetDistinctRecordByField(List<IDictionary<string, object>> records, ReportField groupField)
        {
            // A null grouping field means nothing is deduplicated and the same list instance is
            // returned.
            if (groupField != null)
            {
                var groupFieldAlias = FieldUtil.GenerateFieldAlias(groupField, contextData);
                /* CASID 118255
                 * Remove duplicated records in a grouping field. 
                 * Because inner data view does not remove these duplicated records.  */
                return records.GroupBy((i) => i[groupFieldAlias]).Select((i) => i.First()).ToList();
            }

            return records;
        }

        #endregion Group Field

        #region Calculated Percentages

        /// <summary>
        /// Calculate Percentage group.
        /// </summary>
        protected List<IDictionary<string, object>> CalculateGroupPercentage(List<IDictionary<string, object>> records,
            List<PercentageOption> percentageOptions, bool forTotalField = false)
        {
            var groupingFields = new List<ReportField>();
            var fieldAlias = string.Empty;
            var value = new object();
            var percent = new object();
            var percentFieldAlias = string.Empty;

            foreach (var percentageOption in percentageOptions)
            {
                var option = percentageOption;
                // The option is changed in place, so after this call a null GroupFields stays
                // replaced by an empty list for later callers too.
                if (option.GroupFields == null)
                {
                    option.GroupFields = new List<ReportField>();
                }
                var groupFields = option.GroupFields.Select(i => FieldUtil.GenerateFieldAlias(i, contextData)).ToList();

                // The key joins the string form of each group field value, with null giving an
                // empty string. With no group fields every key is empty, so all records fall into
                // one group and percentages are taken against the grand total.
                var records1 = records.GroupBy(i =>
                    {
                        var builder = new List<string>();
                        
                        foreach (var field in groupFields)
                        {
                            builder.Add(i[field] != null ? i[field].ToString() : string.Empty);
                        }
                        
                        return string.Join("", builder);
                    });

                // records1 is a lazy query, so it is regrouped for each percentage field. It sees
                // the records as changed by the earlier fields.
                foreach (var fieldPercentage in option.PercentageFields)
                {
                    // A missing format counts as an empty format id. The percent-format result
                    // decides which alias gets the raw value and which gets the percentage in
                    // SetPercentageField.
                    var isPercentFormat = PercentFormatIds.Contains(fieldPercentage.Field.Formating?.Format ?? string.Empty);
                    fieldAlias = FieldUtil.GenerateFieldAlias(fieldPercentage.Field, contextData);
                    var percentAlias = string.Format(Framework.Constants.Formating.CustomFormat.PERCENT_FORMAT_USER, fieldAlias);
                    percentFieldAlias = string.Empty;

                    // An empty percentFieldAlias means the percentage overwrites the source field.
                    // A non-empty one sends it to a separate column and leaves the source value in
                    // place.
                    if (fieldPercentage.AddNewFieldToResultSet)
                    {
                        percentFieldAlias = FieldUtil.GenerateFieldAlias(fieldPercentage.Field, contextData, true, false);
                    }

                    foreach (var grouped in records1)
                    {
                        var groupedRecords = grouped.ToList();
                        var calculatedRecord = grouped.First();
                        // The total is computed once per group, before any record in the group is
                        // changed, so every record in the group is divided by the same sum.
                        dynamic calculatedFieldTotal = CalculateTotal(groupedRecords, fieldAlias, option.Distinct);

                        foreach (var record in groupedRecords)
                        {
                            // This runs before SetPercentageField so the new column starts with
                            // the unmodified source value.
                            AddPercentFieldAlias(record, fieldAlias, percentFieldAlias);

                            // The group total is stored even when forTotalField is true. In that
                            // mode this total is the only output and no percentage is computed.
                            record[percentAlias] = calculatedFieldTotal;
                            if (!forTotalField)
                            {
                                value = record[fieldAlias];
                                // percent is reset for each record so a null value cannot pick up
                                // the previous record's percentage.
                                percent = new object();
                                CalculatePercentage(fieldPercentage, calculatedFieldTotal, ref value, ref percent);
                                record[percentAlias] = calculatedFieldTotal;

                                SetPercentageField(record, percent, value, !string.IsNullOrEmpty(percentFieldAlias) ? percentFieldAlias : fieldAlias,
                                    isPercentFormat,fieldPercentage.AddNewFieldToResultSet);
                            }
                        }
                    }
                }
            }

            return records;
        }

        #endregion Calculated Percentages

        /// <summary>
        /// calculate total when
        /// </summary>
        protected object CalculateTotal(List<IDictionary<string, object>> records, string fieldAlias, bool distinct)
        {
            // Null values are skipped and the rest are converted to decimal. Convert.ToDecimal
            // throws for a string that is not numeric. An empty or all-null input sums to 0.
            var values = records.Select(i => i[fieldAlias]).Where(i => i != null).Select(i => System.Convert.ToDecimal(i));

            // Distinct removes repeated values, not repeated records. For values 10, 10 and 5 the
            // result is 15 instead of 25.
            if (distinct)
            {
                values = values.Distinct();
            }

            return values.Sum();
        }

        /// <summary>
        /// calculate Percentage add to data
        /// </summary>
        private void CalculatePercentage(FieldOption calculatedFieldOption, dynamic total, ref object value, ref object percent)
        {
            // With a null value both ref arguments are left as the caller set them.
            if (value == null)
            {
                return;
            }

            var fieldValue = System.Convert.ToDecimal(value);
            // Worked example: with group values 20, 30 and 50 the total is 100, so a value of 30
            // gives 30. A total of zero or less gives 0, which also avoids dividing by zero.
            dynamic percentage = total > 0 ? (fieldValue / total) * 100 : 0;

            if (calculatedFieldOption.Field.Formating != null &&
                calculatedFieldOption.Field.Formating.Format.IsNotNullAndEquals(Framework.Constants.Formating.NumericFormatIds.Percent))
            {
                decimal percentValue = System.Convert.ToDecimal(percentage);
                percentage = percentValue / 100;
            }

            value = fieldValue;
            percent = System.Convert.ToDecimal(percentage);
        }
        /// <summary>
        /// Get all pivot column values of specific node
        /// </summary>
        /// <param name="node">the node</param>
        /// <param name="records">The records are from previous node</param>
        /// <returns>list of pivot column values</returns>
        protected List<IDictionary<string, object>> GetPivotColumnValues(QueryTreeNode node, List<IDictionary<string, object>> records)
        {
            var listOfPivotColumnValues = new List<IDictionary<string, object>>();
            // Without a PivotColumnLimitOperator in the node's tree no column limit applies, and
            // the result is an empty list.
            var pivotColumnLimitOperator = QueryTreeUtil.FindNodeType<PivotColumnLimitOperator>(node, null);

            if (pivotColumnLimitOperator == null)
            {
                return listOfPivotColumnValues;
            }
            var fields = pivotColumnLimitOperator.GroupFields;
            var fieldAliases = fields.Select(f => FieldUtil.GenerateFieldAlias(f, contextData)).ToList();
            var numOfColumn = pivotColumnLimitOperator.NumOfColumns;
            List<string> pivotColumnValues = new List<string>();
            var pivotColumn = new Dictionary<string, object>();
            
            // Records are scanned in order, so the columns kept are the first NumOfColumns
            // distinct combinations of the group field values, by first appearance.
            for (var i = 0; i < records.Count; i++)
            {
                var record = records[i];
                var pivotColumnValueBuilder = string.Empty;
                foreach (var fieldAlias in fieldAliases)
                {
                    string currentFieldAlias = fieldAlias;
                    // The key concatenates the field values in alias order. The pivotColumn
                    // dictionary collects the same values under their aliases for the current
                    // record.
                    pivotColumnValueBuilder = string.Format("{0}{1}", pivotColumnValueBuilder, record[currentFieldAlias]);
                    pivotColumn[currentFieldAlias] = record[currentFieldAlias];
                }

                if (!pivotColumnValues.Contains(pivotColumnValueBuilder))
                {
                    // A combination that is already known leaves pivotColumn in use. Its entries
                    // are overwritten by the next record's values for the same aliases, and it is
                    // only added once a new combination is found.
                    if (pivotColumnValues.Count < numOfColumn)
                    {
                        pivotColumnValues.Add(pivotColumnValueBuilder);
                        listOfPivotColumnValues.Add(pivotColumn);
                        pivotColumn = new Dictionary<string, object>();
                    }

                    // Worked example: with NumOfColumns 2 and values A, A, B, C, the result holds
                    // the dictionaries for A and B and the loop stops at B without reading C. With
                    // NumOfColumns 0 the first new key stops the loop and nothing is returned.
                    if (pivotColumnValues.Count == numOfColumn)
                    {
                        break;
                    }
                }
            }
            return listOfPivotColumnValues;
        }

        /// <summary>
        /// Split current record set to sub record sub set.
        /// </summary>
        /// <param name="groupingFields">Grouping Field</param>
        /// <param name="records">Current Record Set</param>
        /// <returns>Record set</returns>
        protected List<IDictionary<string, object>> GroupingRecordSet(List<ReportField> groupingFields, List<IDictionary<string, object>> records)
        {
            // Delegates to MapReduceUtility with the inherited contextData so aliases match those
            // used for the records.
            return MapReduceUtility.GroupingRecordSet(contextData, groupingFields, records);
        }

        #region private methods

        /// <summary>
        /// Set the new field and hidden field value to current grid. Add the new field to the report settings.
        /// </summary>
        /// <param name="recordSet">Record set in the current grid.</param>
        /// <param name="percent">Percent value.</param>
        /// <param name="value">Value of field.</param>
        /// <param name="fieldAlias">Alias of calculated field.</param>
        /// <param name="isPercentFormat">Check the round value of the field is percent format  or not.</param>
        /// <param name="addNewHiddenField">Insert hidden field to the result set.</param>
        private void SetPercentageField(IDictionary<string, object> recordSet, object percent,
            object value, string fieldAlias, bool isPercentFormat, bool addNewHiddenField)
        {
            // Both companion aliases are built from the same base alias, so the raw value and the
            // percentage sit next to the field they belong to.
            var calculatedFormatFieldAlias = fieldAlias.CombineStringWithFormatString(NumericFormatIds.Format);
            var percentFormatFieldAlias = fieldAlias.CombineStringWithFormatString(NumericFormatIds.Percentage);

            // In percent format the visible field shows the percentage and the raw value moves to
            // the format alias. Otherwise the visible field keeps the raw value and the percentage
            // is kept only when a hidden field is requested.
            if(isPercentFormat)
            {
                recordSet[calculatedFormatFieldAlias] = value;
                recordSet[fieldAlias] = percent;
            }
            else
            {
                recordSet[fieldAlias] = value;
            }

            if(addNewHiddenField)
            {
                recordSet[percentFormatFieldAlias] = percent;
            }
        }

        /// <summary>
        /// If in needed, add a new field to the record set.
        /// </summary>
        /// <param name="recordSet">Current record set in the grid.</param>
        /// <param name="fieldSource">Field to get the value.</param>
        /// <param name="fieldTarget">Field to set the value.</param>
        private void AddPercentFieldAlias(IDictionary<string, object> recordSet, string fieldSource, string fieldTarget)
        {
            // An empty target means no separate column was requested, so nothing is copied.
            if (!string.IsNullOrEmpty(fieldTarget))
            {
                // An existing target is never overwritten, so the first copy survives later
                // percentage passes over the same records.
                if (!recordSet.ContainsKey(fieldTarget))
                {
                    var calculatedAlias = string.Format(Framework.Constants.Formating.CustomFormat.EXPRESSION_FORMAT_DYNAMIC_ALIAS, fieldSource);
                    // A value under the dynamic expression alias is preferred over the plain
                    // source alias when both exist.
                    if (recordSet.ContainsKey(calculatedAlias))
                    {
                        recordSet[fieldTarget] = recordSet[calculatedAlias];
                    }
                    else
                    {
                        recordSet[fieldTarget] = recordSet[fieldSource];
                    }
                }
            }
        }

        #region Grand Total Field In Pivot Grid

        /// <summary>
        /// A Tabular in a pivot row contains sub tabular in the very bottom. 
        /// We need filter record to calculate accurate grand total fields.
        /// </summary>
        /// <param name="grandTotalField">Grand total field</param>
        /// <param name="records">Current record set.</param>
        /// <returns>A fixed record set.</returns>
        protected List<IDictionary<string, object>> LimitRecordSetForCalculateTotalInPivotRow(
            ReportField grandTotalField, List<IDictionary<string, object>> records)
        {
            // Without a report definition or any report part there is no layout to limit by, so
            // all records count toward the total.
            if (contextData.OriginalReportDefinition == null
                || contextData.OriginalReportDefinition.ReportPart == null
                || !contextData.OriginalReportDefinition.ReportPart.Any())
            {
                return records;
            }

            // The part is chosen by contextData.ReportPartIndex, which must be a valid index into
            // ReportPart once the list is known to be non-empty.
            ReportPartContent reportPartContent = contextData.OriginalReportDefinition.ReportPart[contextData.ReportPartIndex].ReportPartContent;
            if (reportPartContent == null)
            {
                return records;
            }

            // Only pivot-style grids are limited. Any other content type or grid style falls
            // through and returns the records unchanged.
            if (reportPartContent.Type.EqualsIgnoreCase(Framework.Constants.ReportPartContentType.Grid))
            {
                var reportPart = reportPartContent.ToReportPartGrid();

                if (reportPartContent.ToReportPartGrid().GridStyle.IsNotNullAndEquals(Framework.Constants.GridStyle.Pivot))
                {
                    List<ReportField> columns = reportPart.Columns.GetVisibleElements().Select(e => e.Field).ToList();
                    List<ReportField> rows = reportPart.Rows.GetVisibleElements().Select(e => e.Field).ToList();

                    // Fields are matched by FieldId among visible elements only, so a hidden row
                    // or column field leaves the records unchanged.
                    if (!rows.Any(i => i.FieldId == grandTotalField.FieldId)
                        && !columns.Any(i => i.FieldId == grandTotalField.FieldId))
                    {
                        return records;
                    }

                    // A field found among the columns uses its own column position to pick the sub
                    // grouping fields. A field found only among the rows groups by the row sub
                    // grouping fields from position 0.
                    var numOfGrouPingFields = columns.FindIndex(i => i.FieldId == grandTotalField.FieldId);

                    if (numOfGrouPingFields >= 0)
                    {
                        List<ReportField> groupingFields = columns.GetSubGroupingFields(numOfGrouPingFields);
                        return GroupingRecordSet(groupingFields, records);
                    }
                    else if (rows.Any())
                    {
                        List<ReportField> groupingFields = rows.GetSubGroupingFields(0);
                        return GroupingRecordSet(groupingFields, records);
                    }
                }
            }

            return records;
        }

        #endregion Grand Total Field In Pivot Grid

        #endregion private methods
    }
}
