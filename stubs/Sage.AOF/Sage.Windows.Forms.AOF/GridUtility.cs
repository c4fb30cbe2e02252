// Stands in for the AOF framework's Sage.Windows.Forms.AOF.GridUtility: finds the data behind a data-bound grid's cell.
using System.Data;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.AOF
{
    public static class GridUtility
    {
        /// <summary>Row r of the grid shows row r - 1 of its DataTable; bound column c - 1 names the data column.</summary>
        public static SelectedDataInfo GetSelectedDataRowInfo(GridDataBoundGrid grid, int rowIndex, int colIndex)
        {
            SelectedDataInfo info = new SelectedDataInfo();
            info.Table = grid.DataSource as DataTable;
            if (info.Table == null)
                return info;
            if (rowIndex > 0 && rowIndex <= info.Table.Rows.Count)
                info.Row = info.Table.Rows[rowIndex - 1];
            if (colIndex > 0 && colIndex <= grid.Binder.InternalColumns.Count)
                info.Column = info.Table.Columns[grid.Binder.InternalColumns[colIndex - 1].MappingName];
            return info;
        }
    }
}
