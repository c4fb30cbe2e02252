/*
 * Builds the header rows and a subtotal row for a cross-tab export by recursively walking a tree
 * of column groups. UpdateHeaderRows adds one header cell per group to a row keyed by that group's
 * field alias, puts value-element cells under "$" at the leaves, and returns each subtree's column
 * span. UpdateSubTotalRow walks the same tree depth-first into one flat row. Both pass
 * sideTotalIndex by reference, so every recursive call shares and advances one counter.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data;
using Newtonsoft.Json;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// Returns the number of leaf columns beneath columnGroups, which the caller stores as the
        /// parent cell's ColSpan.
        /// </summary>
        private static int UpdateHeaderRows(Dictionary<string, List<object>> rows, IEnumerable<GroupResult> columnGroups,
            List<Element> valueElements, ref int sideTotalIndex)
        {
            int i;
            if (columnGroups == null)
            {
                const string key = "$";
                if (!rows.ContainsKey(key))
                {
                    rows.Add(key, new List<object>());
                }
                // At the leaf level each value element becomes one header cell, so the span
                // returned here equals valueElements.Count.
                rows[key].AddRange(valueElements.Select(x => GenerateData(x.Name, x.Name, "Total", AggregateConstants.Sum,
                    ExportConstants.HeaderText, 0, null, ExportConstants.Value, ExportConstants.StaticValueMapping)));
                return valueElements.Count;
            }
            i = 0;
            foreach (var column in columnGroups)
            {
                if (!rows.ContainsKey(column.FieldNameAlias))
                {
                    rows.Add(column.FieldNameAlias, new List<object>());
                }
                // The group's first item supplies the cell's mapping, or null if the group has no
                // items.
                var mapping = column.Items.Cast<IDictionary<string, object>>().ToList().FirstOrDefault();
                dynamic col = GenerateData(GetValueAsString(column.Key), column.FieldNameAlias, AggregateConstants.Sum,
                        AggregateConstants.Count, ExportConstants.HeaderText, 0, null, ExportConstants.Value, mapping);
                rows[column.FieldNameAlias].Add(col);
                // The span comes from the recursion: for example, two leaf subgroups with 3 value
                // elements each give ColSpan 3 + 3 = 6.
                col.ColSpan = UpdateHeaderRows(rows, column.SubGroups, valueElements, ref sideTotalIndex);
                // Only groups with subgroups take an index, and they take it after their children,
                // so the numbering is post-order.
                if (column.SubGroups != null)
                    col.RowSpanIndex = sideTotalIndex++;
                i = i + col.ColSpan;
            }
            return i;
        }

        private static void UpdateSubTotalRow(List<object> row, IEnumerable<GroupResult> columnGroups, List<Element> valueElements,
          List<object> fieldsMapping, List<object> subTotalMapping, ref int sideTotalIndex)
        {
            if (columnGroups == null)
                return;
            foreach (var c in columnGroups)
            {
                // Children are handled first, so their cells are already in the row before this
                // group is checked.
                UpdateSubTotalRow(row, c.SubGroups, valueElements, fieldsMapping, subTotalMapping, ref sideTotalIndex);
                if (c.SubGroups != null)
                {
                    // A group with subgroups adds no cells of its own. It tags the last cell its
                    // children wrote, unless that cell already has an index, and then advances the
                    // counter by 2.
                    dynamic last = row.Last();
                    if (last.RowSpanIndex == 0)
                    {
                        last.RowSpanIndex = sideTotalIndex;
                    }
                    sideTotalIndex += 2;
                    continue;
                }
                string fieldNameAlias = c.FieldNameAlias;
                var fields = c.Items.Cast<dynamic>().ToList();
                // Adds one subtotal cell per value element, in valueElements order.
                foreach (var valueElement in valueElements)
                {
                    dynamic mapping = fields != null ? GetMapping(valueElement.Name, fields.First(),
                        subTotalMapping, fieldNameAlias) : string.Empty;
                    dynamic col = GenerateData(mapping, valueElement.Name, "Total", AggregateConstants.Count,
                        ExportConstants.HeaderText, 1, "SubTotal");
                    row.Add(col);
                }
            }
        }
    }
}
