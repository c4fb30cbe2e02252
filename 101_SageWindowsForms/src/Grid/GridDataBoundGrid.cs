/*
 * Extends DataGridView with header-click sorting controlled by SortBehavior, plus a few layout
 * defaults. After each data binding every column is switched to programmatic sorting and integer
 * columns are right-aligned. From then on sorting happens only through SortColumn, which the click
 * and double-click handlers call depending on SortBehavior. When single clicks do not sort, a
 * header click selects the whole column instead. The obsolete properties forward old names to
 * their DataGridView equivalents, with EnableEdit inverted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sage.Windows.Forms.Grid
{
    /// <summary>
    /// Provides grid functionality with extended features not included in the data grid view class
    /// </summary>
    [DesignerCategory("Code")]
    public class GridDataBoundGrid : DataGridView
    {
        public GridDataBoundGrid() : base()
        {
            // Columns size to their header text by default; ResizeColumnsToFit sizes them to cell
            // content on request.
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;

            DataBindingComplete += GridDataBoundGrid_DataBindingComplete;
            ColumnHeaderMouseClick += GridDataBoundGrid_ColumnHeaderMouseClick;
            ColumnHeaderMouseDoubleClick += GridDataBoundGrid_ColumnHeaderMouseDoubleClick;

            // DoubleBuffered is protected on Control, so a subclass like this one is needed to
            // turn it on.
            DoubleBuffered = true;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
        }

        public GridSortBehavior SortBehavior { get; set; }

        [Obsolete("use AllowUserToOrderColumns instead")]
        public bool AllowDragSelectedCols
        {
            get { return AllowUserToOrderColumns; }
            set { AllowUserToOrderColumns = value; }
        }

        /// <summary>
        /// Inverse of ReadOnly: EnableEdit true means ReadOnly false.
        /// </summary>
        [Obsolete("use ReadOnly instead, !bool")]
        public bool EnableEdit
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        [Obsolete("use AllowUserToAddRows instead")]
        public bool EnableAddNew
        {
            get { return AllowUserToAddRows; }
            set { AllowUserToAddRows = value; }
        }

        [Obsolete("use AllowUserToDeleteRows instead")]
        public bool EnableRemove
        {
            get { return AllowUserToDeleteRows; }
            set { AllowUserToDeleteRows = value; }
        }

        /// <summary>
        /// These values are only stored; nothing in this class reads them.
        /// </summary>
        [Obsolete("Not implemented")]
        public bool OptimizeInsertRemoveCells { get; set; }

        [Obsolete("Not implemented")]
        public bool SmartSizeBox { get; set; }

        [Obsolete("Not implemented")]
        public bool UseListChangedEvent { get; set; }

        [Obsolete("Not implemented")]
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }

        [Obsolete("Slower performance if used")]
        public void ResizeColumnsToFit(GridResizeToFitOptions options)
        {
            // IncludeHeaders also measures header text; without it, only cell contents set the
            // width.
            if (options.HasFlag(GridResizeToFitOptions.IncludeHeaders))
                AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            else
                AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
        }

        /// <summary>
        /// Runs after every binding, since columns generated by a new binding come back with
        /// default sort mode and alignment.
        /// </summary>
        private void GridDataBoundGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // set all sortmode to programmatic
            foreach (DataGridViewColumn col in Columns)
            {
                // Programmatic stops the grid from sorting on its own when a header is clicked,
                // leaving all sorting to SortColumn.
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
                // set int alignment to MiddleRight
                if (col.ValueType == typeof(int))
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        private void GridDataBoundGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (SortBehavior == GridSortBehavior.SingleClick)
            {
                SortColumn(Columns[e.ColumnIndex]);
            }
            else
            {
                // workaround: auto-highlight column when single clicking on the header
                ClearSelection();
                // After the selection is cleared, each cell of the clicked column is selected row
                // by row.
                for (int i = 0; i < RowCount; i++)
                    this[e.ColumnIndex, i].Selected = true;
            }
        }

        private void GridDataBoundGrid_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (SortBehavior == GridSortBehavior.DoubleClick)
            {
                SortColumn(Columns[e.ColumnIndex]);
            }
        }

        private void SortColumn(DataGridViewColumn column)
        {
            ListSortDirection direction = ListSortDirection.Ascending;

            // The direction flips on any ascending sort, not only one on this column. With column
            // A sorted ascending, clicking B sorts B descending. With no sort or a descending one,
            // the result is ascending.
            if (SortedColumn != null && SortOrder == SortOrder.Ascending)
                direction = ListSortDirection.Descending;

            Sort(column, direction);
        }
    }
}
