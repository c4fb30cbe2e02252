/*
 * Builds the subtotal rows and grand-total values of a grouped report export. GroupByMany turns
 * each group field's alias into a column name and passes the matching columns, aliases and sort
 * orders to a grouping extension on the records. BuildSubTotal lays out the cells of one subtotal
 * row for a group level. GetGrandTotalValues maps each grand-total field key to a value taken from
 * the records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.DBStructure;
using System.Dynamic;
using System.IO.Compression;
using MelsaLor.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Logging;
using MelsaLor.Framework.Models;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {        
        /// <summary>
        /// Starts with columnPerRow blank header-styled cells. The startColumn cell is replaced by
        /// a marker holding the group CSS and the record. Each subtotal mapping that nameFilter
        /// accepts fills the cell for its column: a column at calculated index 2 with
        /// groupColumnAmount 1 lands in cell 3. Both startColumn and each shifted index must be
        /// below columnPerRow.
        /// </summary>
        private static List<object> BuildSubTotal(List<object> subTotalMapping,
            int columnPerRow,
            IDictionary<string, object> record,
            IList<string> calculatedColumnNames,
            int groupColumnAmount,
            string key,
            int startColumn,
            string currentGroupFieldLevel)
        {
            var nameFilter = new NameFilter();
            nameFilter.Name = currentGroupFieldLevel;

            var totalColumns = Enumerable.Range(0, columnPerRow).Select(x =>
                                GenerateData(string.Empty, null, null, null, false, false, null, BIConstants.ReportHeaderCss, ReportDataType.Text)).ToList();
            
            dynamic expando = new ExpandoObject();
            // The group row class and key are joined with a space, so the key acts as an extra CSS
            // class on the row.
            expando.__css = $"{BIConstants.ReportGroupRowCss} {key}";
            expando.___currentGroupFieldLevel = record;

            totalColumns[startColumn] = expando;
            var fieldMappingSubTotal = subTotalMapping.Where(nameFilter.Matches);
            foreach (var subTotal in fieldMappingSubTotal)
            {
                var name = ((dynamic)subTotal).Name;
                var column = ((dynamic)subTotal).Column;
                // The record must contain every matched subtotal name, or the indexer throws.
                dynamic result = record[name];
                var columnIndex = calculatedColumnNames.IndexOf(column);

                // Columns missing from calculatedColumnNames get IndexOf -1 and are skipped, so
                // their cells stay blank.
                if (columnIndex >= 0)
                {
                    totalColumns[columnIndex + groupColumnAmount] = GenerateData(Convert.ToString(result), null, null, null, false, false, null, BIConstants.ReportHeaderCss, ReportDataType.Text);
                }
            }
            return totalColumns;
        }

        public static IEnumerable<GroupResult> GroupByMany(IEnumerable<object> records, IEnumerable<ReportField> groupFields, List<object> fieldsMapping, string defaultSort = null)
        {
            List<string> fields = new List<string>();
            List<string> metadataFields = new List<string>();
            List<string> sorts = new List<string>();

            foreach (var field in groupFields)
            {
                var fieldCopy = field;
                string columnName = GetColumnName(fieldsMapping, fieldCopy.FieldNameAlias);

                // A field whose alias has no column name is dropped from all three lists at once.
                // This keeps fields, metadataFields and sorts aligned by index.
                if (!string.IsNullOrEmpty(columnName))
                {
                    fields.Add(columnName);
                    metadataFields.Add(fieldCopy.FieldNameAlias);
                    sorts.Add(fieldCopy.Sort);
                }
            }

            return records.GroupByMany(fields, metadataFields, sorts);
        }

        public static IDictionary<string, string> GetGrandTotalValues(FusionResult data)
        {
            Dictionary<string, string> fieldAggregationValues = new Dictionary<string, string>();
            List<object> grandTotalFieldsMapping = data.GrandTotalMapping;

            // With no grand-total mappings, the records are never read and an empty dictionary is
            // returned.
            if (grandTotalFieldsMapping.Count < 1)
            {
                return fieldAggregationValues;
            }

            List<IDictionary<string, object>> recordList = data.Records;

            foreach (var mapping in grandTotalFieldsMapping)
            {
                var mapping2 = mapping;
                string name = ((dynamic)mapping2).Name.ToString();
                dynamic fieldKey = ((dynamic)mapping2).ReportField.ToString();
                // The value comes from the first record that contains the name. If no record has
                // it, the value is an empty string.
                var record = recordList.FirstOrDefault(r => r.ContainsKey(name));
                dynamic value = record == null
                    ? string.Empty
                    : Convert.ToString(record[name]);

                // Add throws if two mappings share the same ReportField key.
                fieldAggregationValues.Add(fieldKey, value);
            }

            return fieldAggregationValues;
        }
    }
}
