/*
 * Builds the side-total columns and the left-hand row-header cells for a grouped, cross-tabulated
 * export table. UpdateSideTotalColumns walks the column groups depth-first and, for each group
 * that has subgroups, adds one column per value element; UpdateSideTotalCells fills each column
 * with one cell per leaf row group, looking values up in the total mappings. InsertSideTotalColumn
 * later splices those prepared cells into a body row by position. UpdateLeftBodyRows builds the
 * row labels bottom-up, using returned row counts as spans. GetGrandTotalLabel reads a caption
 * from a matching element's properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Data;
using HtmlAgilityPack;

using MelsaLor.Framework.Constants;
using MelsaLor.Framework;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;

using MelsaLor.Utility;
using MelsaLor.Logging;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        public static string GetGrandTotalLabel(List<Element> elements, KeyValuePair<string, string> grandTotalValue)
        {
            // An element matches when its TableElementID property's key equals the key of
            // grandTotalValue.
            Element element = elements.FirstOrDefault(e =>
                                                  e.Properties.FirstOrDefault(p => p.Key == "TableElementID")
                                                      .Key == grandTotalValue.Key);

            if (element != null)
            {
                var tableEleProp = element.Properties.FirstOrDefault(p => p.Key == TableElementProperties.TableElementID);
                // Members below are bound at runtime, so a missing TableElement or TotalValue
                // throws when the code runs, not when it compiles.
                dynamic tableEleValue = tableEleProp.Value;

                dynamic tableElement = tableEleValue.TableElement;
                object totalValue = tableElement.TotalValue;
                // A null TotalValue converts to an empty string.
                var headerText = Convert.ToString(totalValue);

                return headerText;
            }

            return string.Empty;
        }

        /// <summary>
        /// Add missing side total columns (in case of a group has just 1 element in it)
        /// </summary>
        private static void UpdateSideTotalColumns(List<List<object>> columns, IEnumerable<GroupResult> columnGroups, IEnumerable<GroupResult> rowGroups, List<Element> valueElements, List<object> sideTotalMapping, List<object> subTotalMapping = null)
        {
            // A null group list ends the recursion.
            if (columnGroups == null)
                return;

            foreach (var columnGroup in columnGroups)
            {
                // Recursing first means the columns of nested groups are added before this group's
                // own columns.
                UpdateSideTotalColumns(columns, columnGroup.SubGroups, rowGroups, valueElements, sideTotalMapping, subTotalMapping);
                // Leaf column groups get no side-total column.
                if (columnGroup.SubGroups != null)
                {
                    foreach (var valueElement in valueElements)
                    {
                        // Header reads like "North : Sales", combining the group key and the value
                        // element name.
                        var headerText = string.Format("{0} : {1}", columnGroup.Key, valueElement.Name);
                        columns.Add(new List<object> { GenerateData(headerText, valueElement.Name, TextAlignment.Center, TextAlignment.Right, false, false, "sideTotalHeader", true) });

                        var records = columnGroup.Items.Cast<IDictionary<string, object>>().ToList();
                        // The cells go into the column just added, one per leaf row group.
                        UpdateSideTotalCells(columns.Last(), rowGroups, valueElement.Name, columnGroup.FieldNameAlias, records, sideTotalMapping);

                        if (subTotalMapping != null)
                        {
                            // The bottom subtotal cell is added only when a subtotal mapping is
                            // given, and it is empty when the group has no records.
                            var value = (records != null && records.Any() ? GetSubTotalValue(valueElement.Name, records.First(), subTotalMapping, columnGroup.FieldNameAlias) : string.Empty);
                            columns.Last().Add(GenerateData(value, valueElement.Name, TextAlignment.Center, TextAlignment.Right, false, true, "sideTotal"));
                        }
                    }
                }
            }
        }

        private static void InsertSideTotalColumn(List<object> row, int index, int columnIndex, int rowIndex, int rowSpan, bool sideOnTable, List<List<object>> sideTotalColumns, int valueCount)
        {
            // Column 0 and tables without side totals or value elements get nothing inserted.
            if (columnIndex == 0 || !sideOnTable || sideTotalColumns == null || valueCount == 0)
                return;

            var sideTotalIndex = columnIndex - 1;

            for (var i = 0; i < valueCount; i++)
            {
                // Each group owns valueCount consecutive columns; for columnIndex 2 and valueCount
                // 3, columns 3, 4 and 5 are used, and rowIndex picks the cell.
                dynamic sideTotalCell = sideTotalColumns[sideTotalIndex*valueCount + i][rowIndex];
                // This sets rowSpan on the stored cell object itself, not on a copy.
                sideTotalCell.rowSpan = rowSpan;
                row.Insert(index++, sideTotalCell);
            }
        }

        /// <summary>
        /// Add missing cells in bottom side total row
        /// </summary>
        private static void UpdateSideTotalCells(List<object> column, IEnumerable<GroupResult> rowGroups, string fieldNameAlias, string groupFieldLevel, List<IDictionary<string, object>> records, List<object> sideTotalMapping)
        {
            if (rowGroups == null)
                return;
            foreach (var rowGroup in rowGroups)
            {
                UpdateSideTotalCells(column, rowGroup.SubGroups, fieldNameAlias, groupFieldLevel, records, sideTotalMapping);

                // Only leaf row groups add a cell, so the cells line up with the leaf rows built
                // by UpdateLeftBodyRows.
                if (rowGroup.SubGroups == null)
                {

                    // Keeps the column group's records that also belong to this row group,
                    // compared by the dictionaries' own equality.
                    var subRecord = IntersectRecords(records, rowGroup.Items.Cast<IDictionary<string, object>>().ToList());
                    // With no shared record the cell value is null.
                    var value = (subRecord != null && subRecord.Any() ? GetSubTotalValue(fieldNameAlias, subRecord.First(), sideTotalMapping, groupFieldLevel) : null);
                    column.Add(GenerateData(value, fieldNameAlias, TextAlignment.Center, TextAlignment.Right, false, true));
                }
            }
        }

        private static List<IDictionary<string, object>> IntersectRecords(List<IDictionary<string, object>> records, List<IDictionary<string, object>> groupRecords)
        {
            return records.Intersect(groupRecords).ToList();
        }
        
        private static int UpdateLeftBodyRows(List<List<object>> rows, IEnumerable<GroupResult> rowGroups, bool rowExpanders = false)
        {
            // A missing subgroup list is a leaf: it adds one empty row and has a span of 1.
            if (rowGroups == null)
            {
                rows.Add(new List<object>());
                return 1;
            }
            var sum = 0;
            foreach (var rowGroup in rowGroups)
            {
                var subRecord = rowGroup.Items.Cast<IDictionary<string, object>>().ToList().FirstOrDefault();
                // Recursing first creates the leaf rows before this group's label is prepended to
                // them.
                var rowSpan = UpdateLeftBodyRows(rows, rowGroup.SubGroups, rowExpanders);
                var data = GenerateData(GetValueAsString(rowGroup.Key), rowGroup.FieldNameAlias, TextAlignment.Left, TextAlignment.Left, false, false, null, false, subRecord);

                sum += rowSpan;
                // The group's rows are the last rowSpan rows; with 5 rows and a span of 3, rows 2
                // to 4 get the label at position 0.
                for (int i = rows.Count - rowSpan; i < rows.Count; i++)
                {
                    // With row expanders only the group's first row shows the label; the others
                    // get an empty cell.
                    if (rowExpanders && i != rows.Count - rowSpan)
                        rows[i].Insert(0, GenerateData(string.Empty, rowGroup.FieldNameAlias, TextAlignment.Left, TextAlignment.Left, false, false, null, false, subRecord));
                    else
                        rows[i].Insert(0, data);
                }
            }
            // The sum is the number of leaf rows under these groups, which the caller uses as its
            // span.
            return sum;
        }
    }
}
