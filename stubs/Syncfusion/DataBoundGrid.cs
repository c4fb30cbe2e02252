// Stand-in for Syncfusion's data-bound grid: a grid that shows a DataTable's rows, one bound column per mapped field.
using System;
using System.Collections.Generic;
using System.Data;

namespace Syncfusion.Styles
{
    public enum StyleModifyType { Override, Changes }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridBoundColumn
    {
        public string MappingName { get; set; }
        public GridStyleInfo StyleInfo { get; set; } = new GridStyleInfo();
    }

    public class GridBoundColumnsCollection : List<GridBoundColumn>
    {
    }

    /// <summary>Binds the grid's columns to its data source's columns.</summary>
    public class GridModelDataBinder
    {
        public GridBoundColumnsCollection InternalColumns { get; } = new GridBoundColumnsCollection();
    }

    /// <summary>A data-bound grid's model: column 0 is the row header, bound column i shows in column i + 1.</summary>
    public class GridDataBoundGridModel : GridModel
    {
        internal GridModelDataBinder Binder = new GridModelDataBinder();

        public override int NameToColIndex(string name)
        {
            for (int i = 0; i < Binder.InternalColumns.Count; i++)
                if (string.Equals(Binder.InternalColumns[i].MappingName, name, StringComparison.OrdinalIgnoreCase))
                    return i + 1;
            return -1;
        }
    }

    public class GridDataBoundGrid : GridControlBase
    {
        private object _dataSource;

        public GridDataBoundGrid() : base(new GridDataBoundGridModel())
        {
        }

        public GridDataBoundGridModel DataBoundGridModel { get { return (GridDataBoundGridModel)Model; } }

        public GridModelDataBinder Binder { get { return DataBoundGridModel.Binder; } }

        /// <summary>A DataTable: its columns become the bound columns and its rows the grid's rows.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Binder.InternalColumns.Clear();
                DataTable table = value as DataTable;
                if (table == null)
                    return;
                Model.ColCount = table.Columns.Count;
                Model.RowCount = table.Rows.Count;
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    GridBoundColumn col = new GridBoundColumn { MappingName = table.Columns[c].ColumnName };
                    col.StyleInfo.CellValueType = table.Columns[c].DataType;
                    Binder.InternalColumns.Add(col);
                    Model[0, c + 1].Text = col.MappingName;
                    for (int r = 0; r < table.Rows.Count; r++)
                    {
                        GridStyleInfo cell = Model[r + 1, c + 1];
                        cell.CellValueType = col.StyleInfo.CellValueType;
                        cell.CellValue = table.Rows[r][c];
                    }
                }
                Invalidate();
            }
        }
    }
}
