// Stands in for the AOF framework's Sage.Business.AOF.ListProviderComboHelper: binds a list provider's rows to a grid cell's drop-down list and checks the pick.
using System;
using System.Globalization;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Business.AOF
{
    public class ListProviderComboHelper
    {
        private readonly object _listData;
        private readonly string _displayMember;
        private readonly string _valueMember;
        private GridDropDownGridListControlCellRenderer _gridCombo;

        /// <param name="listData">The provider's rows (a DataTable, DataView or list).</param>
        public ListProviderComboHelper(object listData, string displayMember, string valueMember)
        {
            _listData = listData;
            _displayMember = displayMember;
            _valueMember = valueMember;
        }

        /// <summary>Raised when a picked value has been stored in the cell.</summary>
        public event EventHandler Validated;

        /// <summary>Fills the cell's new drop-down list with the rows, and the cell shows its value by them.</summary>
        public void InitializeGridCombo(GridDropDownGridListControlCellRenderer gridCombo)
        {
            _gridCombo = gridCombo;
            GridListControl list = gridCombo.ListControlPart;
            list.DisplayMember = _displayMember;
            list.ValueMember = _valueMember;
            list.DataSource = _listData;
            ReinitializeGridCombo();
        }

        /// <summary>The list stays; the current cell shows its value as the matching row's display text.</summary>
        public void ReinitializeGridCombo()
        {
            GridStyleInfo cell = CurrentCell;
            cell.DataSource = _listData;
            cell.DisplayMember = _displayMember;
            cell.ValueMember = _valueMember;
        }

        /// <summary>Before the list drops down, the row of the cell's value is selected.</summary>
        public void HandleComboDropDown()
        {
            _gridCombo.ListControlPart.SelectedValue = CurrentCell.CellValue;
        }

        /// <summary>Only a release on a row closes the list.</summary>
        public bool GridCombo_ListControlMouseUp()
        {
            return _gridCombo.ListControlPart.SelectedIndex >= 0;
        }

        /// <summary>An empty cell, or a value that is one of the rows, is valid.</summary>
        public bool OnValidate()
        {
            return _gridCombo.ListControlPart.SelectedIndex >= 0
                || string.IsNullOrEmpty(Convert.ToString(CurrentCell.CellValue, CultureInfo.CurrentCulture));
        }

        public void OnValidated()
        {
            Validated?.Invoke(this, EventArgs.Empty);
        }

        private GridStyleInfo CurrentCell
        {
            get { return _gridCombo.Grid.Model[_gridCombo.RowIndex, _gridCombo.ColIndex]; }
        }
    }
}
