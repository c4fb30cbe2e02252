using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// The left body of a pivot: one row per leaf row group, holding its row-field labels.
        /// </summary>
        public static List<List<object>> GetPivotRowCells(List<IDictionary<string, object>> records, List<Element> rowElements, List<Element> valueElements,
            List<object> fieldsMapping, List<object> subTotalMapping = null, bool rowExpanders = false, bool isTabular = false)
        {
            var rows = new List<List<object>>();
            var rowGroups = rowElements.Any() ? GroupByMany(records, rowElements.Select(x => x.Field), fieldsMapping) : null;
            UpdateLeftBodyRows(rows, rowGroups, rowExpanders);
            return rows;
        }

        /// <summary>
        /// The left header of a pivot, as tall as its right header below the top row: one blank
        /// cell over the column-field levels, then a row of the row-field names.
        /// </summary>
        public static List<List<object>> GetPivotRowHeaders(List<Element> columnElements, List<Element> rowElements)
        {
            var width = System.Math.Max(rowElements.Count, 1);
            var rows = new List<List<object>>();
            if (columnElements.Any())
            {
                rows.Add(new List<object> { CreateHeaderCell(string.Empty, string.Empty, string.Empty, columnElements.Count, width, TotalRowClass, false, 0, false) });
                rows.AddRange(Enumerable.Range(1, columnElements.Count - 1).Select(i => new List<object>()));
            }
            rows.Add(rowElements.Any()
                ? rowElements.Select(e => CreateHeaderCell(e.Name, e.Name, e.Name, 1, 1, TotalRowClass, false, 0, false)).ToList()
                : new List<object> { CreateHeaderCell(string.Empty, string.Empty, string.Empty, 1, 1, TotalRowClass, false, 0, false) });
            return rows;
        }

        /// <summary>
        /// The right header of a pivot: a top row spanning every value column, one row per
        /// column-field level with each group spanning its leaf columns times the value fields,
        /// then a row of the value-field names under each leaf column.
        /// </summary>
        public static List<List<object>> GetPivotColumnHeaders(List<IDictionary<string, object>> records, List<Element> columnElements, List<Element> valueElements, List<object> fieldsMapping)
        {
            var valueCount = System.Math.Max(valueElements.Count, 1);
            var columnGroups = columnElements.Any() ? GroupByMany(records, columnElements.Select(x => x.Field), fieldsMapping).ToList() : null;
            var leafCount = CountLeafGroups(columnGroups);
            var rows = new List<List<object>>
            {
                new List<object> { CreateHeaderCell(string.Empty, string.Empty, string.Empty, 1, leafCount * valueCount, TotalRowClass, false, 0, false) }
            };
            for (var level = 0; level < columnElements.Count; level++)
            {
                rows.Add(GroupsAtLevel(columnGroups, level)
                    .Select(g => CreateHeaderCell(GetValueAsString(g.Key), g.Key, g.FieldNameAlias, 1, CountLeafGroups(g.SubGroups) * valueCount, TotalRowClass, false, 0, false))
                    .ToList());
            }
            rows.Add(Enumerable.Range(0, leafCount)
                .SelectMany(i => valueElements.Select(v => CreateHeaderCell(v.Name, v.Name, v.Name, 1, 1, TotalRowClass, false, 0, false)))
                .ToList());
            return rows;
        }

        /// <summary>
        /// The right body of a pivot: first a row of one cell per value column (the table's
        /// width), then per leaf row group the value of each value field under each leaf column.
        /// </summary>
        public static List<List<object>> GetPivotValueCells(List<IDictionary<string, object>> records, List<Element> columnElements, List<Element> rowElements,
            List<Element> valueElements, List<object> fieldsMapping, List<object> subTotalMapping = null)
        {
            var columnGroups = columnElements.Any() ? GroupByMany(records, columnElements.Select(x => x.Field), fieldsMapping).ToList() : null;
            var rowGroups = rowElements.Any() ? GroupByMany(records, rowElements.Select(x => x.Field), fieldsMapping) : null;
            var rows = new List<List<object>>
            {
                Enumerable.Range(0, CountLeafGroups(columnGroups))
                    .SelectMany(i => valueElements.Select(v => GenerateData(v.Name, v.Name)))
                    .ToList()
            };
            if (columnGroups == null)
            {
                // Without column fields the values stand in a single column group of all records.
                columnGroups = new List<GroupResult> { new GroupResult { Items = records } };
            }
            UpdateBodyRows(rows, rowGroups, columnGroups, valueElements, fieldsMapping, records);
            return rows;
        }

        /// <summary>
        /// The value rows of one page of a pivot: the cells from start on, count of them, each
        /// row followed by its side-total cells when those are put on the table.
        /// </summary>
        public static List<List<object>> ClonePivotValueCells(List<List<object>> valueRows, int start, int count, bool sideOnTable = false,
            List<List<object>> sideTotalColumns = null, int valueCount = 0, List<List<object>> columnHeaders = null, bool totalOnTable = false)
        {
            var result = new List<List<object>>();
            for (var rowIndex = 0; rowIndex < valueRows.Count; rowIndex++)
            {
                var row = valueRows[rowIndex].Skip(start).Take(count).ToList();
                if (totalOnTable && sideTotalColumns != null)
                {
                    row.AddRange(sideTotalColumns.Where(c => rowIndex < c.Count).Select(c => c[rowIndex]));
                }
                result.Add(row);
            }
            return result;
        }

        private static int CountLeafGroups(IEnumerable<GroupResult> groups)
        {
            return groups == null ? 1 : groups.Sum(g => CountLeafGroups(g.SubGroups));
        }

        private static IEnumerable<GroupResult> GroupsAtLevel(IEnumerable<GroupResult> groups, int level)
        {
            if (groups == null)
            {
                return Enumerable.Empty<GroupResult>();
            }
            return level == 0 ? groups : groups.SelectMany(g => GroupsAtLevel(g.SubGroups, level - 1));
        }
    }
}
