/*
 * Fills one operator's output in the shared data storage from its child's records, and changes
 * those record dictionaries in place. Map first copies selected values under their raw aliases. It
 * then replaces nulls with the empty-text constant in the chosen display fields, so the raw copies
 * keep the original nulls. Both passes read the key set from the first record only, so all records
 * are expected to share the same keys.
 */
using System;
namespace MelsaLor.Core.Fusion
{
    using Framework.Constants;
    using System.Collections.Generic;
    using System.Linq;
    using Framework.Models.DBStructure;
    using Framework.Utility;
    using Framework.Components.QueryExpressionTree.Operator;

    public class ConvertNullToEmptyMapReduceJob : SelectFieldMapReduceJob
    {
        public ConvertNullToEmptyMapReduceJob(Framework.Models.FusionContextData contextData, Framework.Components.QueryExpressionTree.QueryTreeNode rootNode, Framework.Components.QueryExpressionTree.QueryTreeNode queryTreeNode)
			: base(contextData, rootNode, queryTreeNode)
        {
        }

        protected override string Name
        {
            get { return SystemConstants.JOB_NAME_CONVERT_NULL_TO_EMPTY_JOB; }
        }

        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var queryTreeNode = (ConvertNullToEmptyOperator)this.queryTreeNode;
            var records = dataStorage[queryTreeNode.ChildOperand.Id];
            // The node's entry is set to an empty list before the early return, so a parent job
            // still finds an output when the child produced nothing.
            dataStorage[queryTreeNode.Id] = new List<IDictionary<string, object>>();
            if (records == null || !records.Any())
            {
                return;
            }

            var displayFields = queryTreeNode.Fields;
            // Only fields flagged for conversion take part, minus any that the type check matches
            // against the datetime field type; those fields keep their nulls.
            var convertNullToEmptyFields = displayFields.Where(i => i.NeedConvertNullToEmpty && !FilterDataFieldUtil.CheckAggregationFilterFieldType(i.DataFieldType, DataFieldUtil.DATETIME_DATA_FIELD_TYPE)).ToList();
            var rawFields = queryTreeNode.RawFields;
            ConvertRawFields(rawFields, records);
            ConvertFields(convertNullToEmptyFields, records);
            dataStorage[queryTreeNode.Id] = records;
        }

        /// <summary>
        /// Maps each alias to its raw alias. Calculated fields build their alias from name, id and
        /// name alias; other fields build it from the field and the context. A repeated alias
        /// overwrites its earlier entry.
        /// </summary>
        private Dictionary<string, string> ConvertRawFieldAliasToRawFieldMappings(List<ReportField> fields)
        {
			var result = new Dictionary<string, string>();
            if (fields == null || !fields.Any())
                return result;

			foreach (var field in fields)
			{
				var fieldAlias = field.IsCalculated ? FieldUtil.GenerateFieldAlias(field.FieldName, field.FieldId, field.FieldNameAlias) : FieldUtil.GenerateFieldAlias(field, this.contextData);
				var rawFieldAlias = FieldUtil.GenerateRawFieldAlias(fieldAlias);
				result[fieldAlias] = rawFieldAlias;
			}

            return result;
        }

        private void ConvertRawFields(List<ReportField> fields, List<IDictionary<string, object>> records)
        {
            if(fields == null || !fields.Any())
                return;

            var rawFieldAliasMapping = ConvertRawFieldAliasToRawFieldMappings(fields);
            // The keys are copied into a list because the loop adds raw-alias keys to these same
            // dictionaries, including the first one, while it reads them.
            var fieldAliases = records.First().Keys.ToList();
            foreach (var record in records)
            {
                foreach (var fieldAlias in fieldAliases)
                {
                    if (!rawFieldAliasMapping.ContainsKey(fieldAlias))
                        continue;

                    record[rawFieldAliasMapping[fieldAlias]] = record[fieldAlias];
                }
            }
        }

        private void ConvertFields(List<ReportField> fields, List<IDictionary<string, object>> records)
        {
            if (fields == null || !fields.Any() || records == null || !records.Any())
                return;

            // Aliases are lowercased and then matched exactly against record keys, so only keys
            // that are already lowercase get converted.
            var fieldAliases = fields.Select(i=>FieldUtil.GenerateFieldAlias(i, this.contextData).ToLower()).ToList();
            var keys = records.First().Keys.ToList();
            foreach (var record in records)
            {
                foreach (var key in keys)
                {
                    if (!fieldAliases.Contains(key))
                        continue;

                    record[key] = record[key] ?? DataFieldUtil.TEXT_DATA_EMPTY;
                }
            }
        }
    }
}
