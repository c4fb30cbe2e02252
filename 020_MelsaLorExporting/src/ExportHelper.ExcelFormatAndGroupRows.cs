/*
 * Builds rows of cells for an Excel export from grouped report records, and turns single values
 * into typed Excel cells. The public BuildRows walks each top-level group recursively, and every
 * call appends to one shared list of rows. Each group's key becomes a cell, either on a new row
 * indented by its nesting depth or added to the end of the current row. Leaf groups then add their
 * records' column values to the current row. Subtotal rows follow groups whose subgroup chain
 * branches, and a grand-total row can follow the last top-level group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;
using Newtonsoft.Json;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// Turns one value into an Excel cell value, a cell type and a custom format; alternate
        /// text, when given, wins over everything else.
        /// </summary>
        public static ExcelFormattedValue FormatDataExcel(object value, string format, string altText, string dataType, object sum = null, bool isSubtotal = false)
        {
            // A non-empty altText is written as a string cell with no custom format, and the value
            // and format are ignored.
            if (!string.IsNullOrEmpty(altText))
            {
                return new ExcelFormattedValue
                {
                    Value = altText,
                    Type = ExcelFormats.String,
                    CustomFormat = string.Empty
                };
            }
            var cellType = ExcelFormats.String;
            var formatString = "";
            var text = Convert.ToString(value);
            // Values with no format go out as plain text without a custom format.
            if (format == null || string.IsNullOrEmpty(text))
            {
                return new ExcelFormattedValue
                {
                    Value = text,
                    Type = ExcelFormats.String,
                    CustomFormat = string.Empty
                };
            }

            // Only Numeric, Decimal and Boolean data types change the starting cell type; every
            // other data type starts as a string.
            if (dataType == CommonHelper.DataType.Numeric || dataType == CommonHelper.DataType.Decimal)
            {
                cellType = ExcelFormats.Numeric;
            }
            else if (dataType == CommonHelper.DataType.Boolean)
            {
                cellType = ExcelFormats.Boolean;
            }
            // FormatExportValue gets format and cellType by ref, so the returned type and custom
            // format are whatever that call leaves in them, not just the values chosen above.
            formatString = FormatExportValue(text, dataType, ref format, ref cellType, false);
            return new ExcelFormattedValue
            {
                Value = formatString,
                Type = cellType,
                CustomFormat = format
            };
        }

        /// <summary>
        /// Returns one list of cells per output row; a null group sequence gives an empty list.
        /// </summary>
        public static List<List<object>> BuildRows(
            IEnumerable<GroupResult> recordsGroups,
            IList<string> groupFieldsNameAlias,
            IList<string> calculatedFieldsNameAlias,
            bool hasBreakLine,
            int columnNumber,
            List<object> fieldsMapping,
            List<object> subTotalMapping,
            Element lastSeparator)
        {
            var rows = new List<List<object>>();
            if (recordsGroups == null) return rows;
            // Materializing once lets Count and ElementAt below run against a list instead of
            // enumerating the source again.
            recordsGroups = recordsGroups.ToList();
            var groupsCount = recordsGroups.Count();
            for (var gi = 0; gi < groupsCount; gi++)
            {
                var recordsGroup = recordsGroups.ElementAt(gi);
                var isLastGroup = gi == groupsCount - 1;
                BuildRows(recordsGroup, groupFieldsNameAlias, calculatedFieldsNameAlias, hasBreakLine, columnNumber,
                    fieldsMapping, subTotalMapping, rows, lastSeparator);

                if (isLastGroup)
                {
                    // The grand-total setting is found by reading a Name property off each mapping
                    // entry, so entries may be anonymous objects; without a match, no grand-total
                    // row is added.
                    dynamic totalSetting = subTotalMapping.FirstOrDefault(s => CommonHelper.AnonymousObjectToKeyValues(s).TryGetValue("Name", out var name) && Convert.ToString(name) == Constants.GrandTotalString);
                    if (totalSetting != null)
                    {
                        var totalSubString = Convert.ToString(totalSetting.Name);
                        var columnNames = GetColumnNames(fieldsMapping, calculatedFieldsNameAlias);
                        var recordsGroupCasted = recordsGroup.Items.Cast<IDictionary<string, object>>().ToList();
                        // The grand total takes its record values from the first item of the last
                        // group, so that group must have at least one item.
                        var firstSubGroup = recordsGroupCasted.First();
                        var separatorValue = GetRecordValue(lastSeparator.Name, firstSubGroup, fieldsMapping);
                        // The total row is sized to the cell count of the last row built, and it
                        // is placed at level 0 with the grand-total name as its label.
                        var subTotal = BuildSubTotal(subTotalMapping, rows.Last().Count, firstSubGroup, columnNames, groupFieldsNameAlias.Count, separatorValue, 0, totalSubString);
                        rows.Add(subTotal);
                    }
                }
            }
            return rows;
        }

        #region private methods

        /// <summary>
        /// Adds rows for one group and its descendants to the shared rows list; columnNumber is the
        /// group's depth and its indent.
        /// </summary>
        private static void BuildRows(
            GroupResult recordsGroup,
            IList<string> groupFieldsNameAlias,
            IList<string> calculatedFieldsNameAlias,
            bool hasBreakLine,
            int columnNumber,
            List<object> fieldsMapping,
            List<object> subTotalMapping,
            List<List<object>> rows,
            Element lastSeparator)
        {
            // The group key cell goes in first, so a row always exists when leaf values or
            // subtotals are added below.
            BuildRowsForGroupFields(recordsGroup, rows, columnNumber, hasBreakLine);

            // If the subgroups is null, the group is the last.
            if (recordsGroup.SubGroups == null)
            {
                // At a leaf group, the records' column values go onto the row that holds the key.
                var recordsCasted = recordsGroup.Items.Cast<IDictionary<string, object>>().ToList();
                BuildRowsForLastNestedGroups(recordsCasted, rows, calculatedFieldsNameAlias, fieldsMapping);
                return;
            }

            var breakLine = false;
            // The children start new rows only when this group's subgroup chain branches somewhere
            // below it.
            if (IsLeafChain(recordsGroup)) breakLine = true;
            foreach (var subGroup in recordsGroup.SubGroups)
            {
                // Each nested level is indented one more column.
                BuildRows(subGroup, groupFieldsNameAlias, calculatedFieldsNameAlias, breakLine, columnNumber + 1, fieldsMapping, subTotalMapping, rows, lastSeparator);
            }

            // A subtotal row is added only after a branching group, and only when subtotal
            // settings exist.
            if (subTotalMapping.Count > 0 && breakLine)
            {
                // The subtotal label is the group field alias at this depth, so the alias list
                // needs an entry for every depth reached.
                var currentSubString = groupFieldsNameAlias[columnNumber];
                var columnNames = GetColumnNames(fieldsMapping, calculatedFieldsNameAlias);
                var recordsGroupCasted = recordsGroup.Items.Cast<IDictionary<string, object>>().ToList();
                var firstSubGroup = recordsGroupCasted.First();
                var separatorValue = Convert.ToString(recordsGroup.Key);
                var subTotal = BuildSubTotal(subTotalMapping, rows.Last().Count, firstSubGroup, columnNames, groupFieldsNameAlias.Count, separatorValue, columnNumber, currentSubString);
                rows.Add(subTotal);
            }
        }

        /// <summary>
        /// Follows the first subgroup down the tree and returns true at the first level with more
        /// than one subgroup. Example: a group with one child whose only child is a leaf returns
        /// false, so that child's key and records stay on the parent's row.
        /// </summary>
        private static bool IsLeafChain(GroupResult recordsGroup)
        {
            if (recordsGroup.SubGroups == null) return false;
            return recordsGroup.SubGroups.Count() > 1
                ? true
                : IsLeafChain(recordsGroup.SubGroups.First());
        }

        /// <summary>
        /// Adds every record's column values to the last row in order, so several records in one
        /// leaf all go on a single row.
        /// </summary>
        private static void BuildRowsForLastNestedGroups(
            List<IDictionary<string, object>> records,
            List<List<object>> rows,
            IList<string> calculatedFieldsNameAlias,
            List<object> fieldsMapping)
        {
            var excelRow = rows.LastOrDefault();
            foreach (var record in records)
            {
                var columnNames = GetColumnNames(fieldsMapping, calculatedFieldsNameAlias);
                foreach (var columnName in columnNames)
                {
                    excelRow.Add(GenerateData(
                        value: GetRecordValue(record, columnName), originalValues: record));
                }
            }
            rows[rows.Count - 1] = excelRow;
        }

        private static void BuildRowsForGroupFields(GroupResult recordsGroup, List<List<object>> rows, int columnNumber, bool hasBreakLine)
        {
            // The key's text becomes the cell, and the group's first record is attached to the
            // cell as its original values.
            var groupValueAsString = GetValueAsString(recordsGroup.Key);
            var recordCasted = recordsGroup.Items.Cast<IDictionary<string, object>>().First();
            List<object> excelRow;
            if (hasBreakLine)
            {
                // Example: at columnNumber 2 the new row holds two empty cells, so the key lands
                // in the third column.
                excelRow = Enumerable.Range(0, columnNumber)
                    .Select(x => (object)GenerateData(value: string.Empty)).ToList();
                excelRow.Add(GenerateData(value: groupValueAsString, originalValues: recordCasted));
                rows.Add(excelRow);
                return;
            }
            
            // Without a line break, the key continues the row that the parent group started.
            excelRow = rows.LastOrDefault();
            excelRow.Add(GenerateData(value: groupValueAsString, originalValues: recordCasted));
            rows[rows.Count - 1] = excelRow;
        }

        #endregion
    }
}
