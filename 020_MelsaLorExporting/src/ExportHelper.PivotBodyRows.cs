/*
 * Builds the body rows of a pivot-style export. Row groups are walked recursively down to their
 * innermost level, and each innermost row group yields one row. That row is filled by walking the
 * column groups depth-first, emitting one cell per value element at every innermost column group.
 * Each cell's value comes from the first record that the row and the column share. A counter
 * passed by reference tags the last cell under each outer column group with a running side-total
 * index. A separate helper turns a title content's items into text and style pairs.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Utility;
using HtmlAgilityPack;
using Microsoft.CSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        private static void UpdateBodyRows(List<List<object>> rows, IEnumerable<GroupResult> rowGroups,
                                    IEnumerable<GroupResult> columnGroups, List<Element> valueElements, List<dynamic> fieldsMapping,
                                    List<IDictionary<string, object>> records)
        {
            // When there are no further row groups, exactly one row is appended for the current
            // records, and the side-total counter restarts at zero for that row.
            if (rowGroups == null)
            {
                rows.Add(new List<object>());
                int sideTotalIndex = 0;
                UpdateBodyRowCells(rows.Last(), columnGroups, records, valueElements, fieldsMapping, ref sideTotalIndex);
            }
            else
            {
                foreach (var rowGroup in rowGroups)
                {
                    // Each group passes only its own items as the records for its subtree, so the
                    // recursion reaches the row-appending branch once per innermost group, in
                    // group order.
                    UpdateBodyRows(rows, rowGroup.SubGroups, columnGroups, valueElements, fieldsMapping, rowGroup.Items.Cast<IDictionary<string, object>>().ToList());
                }
            }
        }

        private static void UpdateBodyRowCells(List<object> row, IEnumerable<GroupResult> columnGroups, List<IDictionary<string, object>> records, List<Element> valueElements, List<dynamic> fieldsMapping, ref int sideTotalIndex)
        {
            if (columnGroups == null)
                return;
            foreach (var colGroup in columnGroups)
            {
                // Subgroups are emitted first, so by the time a non-leaf group is handled, its
                // whole subtree's cells are already in the row.
                UpdateBodyRowCells(row, colGroup.SubGroups, records, valueElements, fieldsMapping, ref sideTotalIndex);
                if (colGroup.SubGroups == null)
                {
                    // A leaf column's cells use only records that are both in the current row's
                    // records and in this column group.
                    var colRecords = IntersectRecords(records, colGroup.Items.Cast<IDictionary<string, object>>().ToList());
                    foreach (var valueElement in valueElements)
                    {
                        // Only the first shared record supplies the value. With none, the cell
                        // gets a null value and a null record.
                        var recordValue = colRecords != null && colRecords.Any()
                            ? GetRecordValue(valueElement.Name, colRecords.First(), fieldsMapping)
                            : null;

                        var valueRecord = colRecords != null && colRecords.Any() ? colRecords.First() : null;

                        row.Add(
                            GenerateData(
                                recordValue,
                                valueElement.Name,
                                TotalRowClass,
                                TotalWholeClass,
                                1,
                                1,
                                null,
                                true,
                                valueRecord
                            )
                        );
                    }
                }
                else
                {
                    // Tags the row's last cell with the counter unless a deeper group already
                    // tagged it; the counter advances either way. Example with one value element
                    // and groups A{a1,a2}, B{b1}: the cells are a1, a2, b1, where a2 gets 0 and b1
                    // gets 1, leaving the counter at 2.
                    if (((dynamic)row.Last()).SideTotalIndex == -1)
                    {
                        ((dynamic)row.Last()).SideTotalIndex = sideTotalIndex;
                    }
                    sideTotalIndex += 1;
                }
            }
        }

        public static List<Tuple<string, StyleAttributes>> GetTitleDescription(dynamic content)
        {
            var result = new List<Tuple<string, Framework.Models.Exporting.StyleAttributes>>();

            // Each item is read as a JToken; its "content" string paired with its style attributes
            // gives one tuple, in item order.
            foreach (JToken item in (IEnumerable)content.Items)
            {
                result.Add(new Tuple<string, Framework.Models.Exporting.StyleAttributes>(
                    item.Value<string>("content"),
                    GetStyleAttributes(item)));
            }

            return result;
        }
    }
}
