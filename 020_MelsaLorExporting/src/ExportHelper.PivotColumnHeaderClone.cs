/*
 * Clones the slice of a multi-row pivot column header that covers columns start through start +
 * count - 1. Each overlapping cell's span is trimmed to the overlap, and cells outside the slice
 * are dropped. Each row is walked with a running column position, and each kept cell may be
 * followed by a side total column. When side totals are on the table and depth is non-zero, the
 * first row may be written through a CellWriter and a total column appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        public static List<List<object>> ClonePivotColumnHeaders(
            List<List<object>> headerRows
            , int start
            , int count
            , bool sideOnTable = false
            , List<List<object>> sideTotalColumns = null
            , int valueCount = 0
            , bool totalOnTable = false)
        {
            var state = new CellWriter();
            state.Depth = valueCount;
            state.ColumnIndex = 1;
            var end = start + count;
            var clonedColumnHeaders = new List<List<object>>();
            // Drops by one per row, so each row passes the number of rows from itself to the
            // bottom.
            int rowSpan = headerRows.Count;
            foreach (var row in headerRows)
            {
                var clonedCells = new List<object>();
                var colNum = 0;
                foreach (dynamic cell in row)
                {
                    var nextColNum = colNum + cell.colSpan;
                    var cellColSpan = 0;
                    // Later checks override earlier ones. Example: a cell at columns 2 to 5
                    // (nextColNum 6) with start 3 and end 8 matches only this check, giving span
                    // 3. A cell starting exactly at end gets 0 and is skipped.
                    if (start >= colNum && start < nextColNum)
                    {
                        cellColSpan = nextColNum - start;
                    }
                    if (end >= colNum && end < nextColNum)
                    {
                        cellColSpan = end - colNum;
                    }
                    if (start >= colNum && end < nextColNum)
                    {
                        cellColSpan = end - start;
                    }
                    if (start < colNum && end >= nextColNum)
                    {
                        cellColSpan = cell.colSpan;
                    }
                    if (cellColSpan != 0)
                    {
                        // && binds tighter than ||, so the level is taken on the first kept cell
                        // or when it is a lower positive level.
                        if (state.ColumnIndex == 1 || state.ColumnIndex > cell.level && cell.level > 0)
                        {
                            state.ColumnIndex = cell.level;
                        }
                        var clonedCell = CreateHeaderCell(cell.text, cell.value, cell.fieldName, cell.rowSpan, cellColSpan, cell.cssClass, cell.isTotal, cell.level, cell.sumSide);
                        clonedCells.Add(clonedCell);
                        InsertSideTotalColumn(clonedCells, clonedCells.Count, clonedCell.level, 0, rowSpan, sideOnTable, sideTotalColumns, state.Depth);
                    }
                    colNum = nextColNum;
                }
                clonedColumnHeaders.Add(clonedCells);
                rowSpan = rowSpan - 1;
            }

            // The non-zero depth check also keeps the division by state.Depth below from dividing
            // by zero.
            if (sideOnTable && sideTotalColumns != null && sideTotalColumns.Count > 0 && state.Depth != 0)
            {
                var sideHeaderRowCount = 2;
                state.Offset = 7;

                if (clonedColumnHeaders.Count == sideHeaderRowCount)
                {
                    var firstRow = clonedColumnHeaders.First();
                    firstRow.ForEach(state.WriteCell);
                }
                
                if (totalOnTable)
                {
                    // Passes the side total column count per value as the level, e.g. 6 columns
                    // over 3 values gives 2.
                    InsertSideTotalColumn(clonedColumnHeaders.First(), clonedColumnHeaders.First().Count, sideTotalColumns.Count / state.Depth, 6, clonedColumnHeaders.Count, sideOnTable, sideTotalColumns, state.Depth);
                }
            }

            return clonedColumnHeaders;
        }
    }
}
