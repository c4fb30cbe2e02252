// Stand-in for Syncfusion's GridListControl, the drop-down grid-list and combo-box cell types and grid style custom properties, on plain WinForms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Where the grid follows the mouse; an empty rectangle follows it nowhere.</summary>
    public class GridMouseControllerDispatcher
    {
        /// <summary>
        /// Only the tracking rectangle is kept; Syncfusion's dispatcher also routes mouse events to
        /// the mouse controllers added to it.
        /// </summary>
        public Rectangle TrackMouse { get; set; }
    }

    /// <summary>Typed extra properties that a cell type keeps beside a cell's style.</summary>
    public abstract class GridStyleInfoCustomProperties
    {
    }

    /// <summary>
    /// A list control showing its data source's rows in a read-only grid: row 0 holds the field
    /// names, row i + 1 item i; a click selects a row.
    /// </summary>
    public class GridListControl : ListControl
    {
        private int _selectedIndex = -1;

        public GridListControl()
        {
            Grid = new GridControl { Dock = DockStyle.Fill };
            Grid.Model.RowCount = 0;
            Grid.Model.ColCount = 0;
            Grid.Model.ColWidths[0] = 0;
            Grid.MouseDown += (s, e) =>
            {
                int row = e.Y / Grid.Model.DefaultRowHeight;
                if (row >= 1 && row <= Grid.Model.RowCount)
                    SelectedIndex = row - 1;
            };
            Grid.MouseUp += (s, e) => OnMouseUp(e);
            Grid.PrepareViewStyleInfo += (s, e) =>
            {
                if (e.RowIndex > 0 && e.RowIndex == _selectedIndex + 1)
                    e.Style.BackColor = Color.LightSteelBlue;
            };
            Controls.Add(Grid);
        }

        [Browsable(false)]
        public GridControl Grid { get; }

        /// <summary>The items: the data source's list, or none.</summary>
        [Browsable(false)]
        public IList Items
        {
            get { return DataManager != null ? DataManager.List : DataSource == null ? null : ListBindingHelper.GetList(DataSource) as IList; }
        }

        public override int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                IList items = Items;
                if (value < -1 || value >= (items == null ? 0 : items.Count))
                    throw new ArgumentOutOfRangeException("value");
                if (value == _selectedIndex)
                    return;
                _selectedIndex = value;
                if (value >= 0 && DataManager != null && DataManager.Position != value)
                    DataManager.Position = value;
                Grid.Invalidate();
                OnSelectedIndexChanged(EventArgs.Empty);
                OnSelectedValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>The selected item's text; set, it selects the item of that text, or none.</summary>
        public override string Text
        {
            get
            {
                IList items = Items;
                return _selectedIndex >= 0 && items != null && _selectedIndex < items.Count ? GetItemText(items[_selectedIndex]) : "";
            }
            set
            {
                IList items = Items;
                int index = -1;
                for (int i = 0; items != null && i < items.Count && index < 0; i++)
                {
                    if (GetItemText(items[i]) == (value ?? ""))
                        index = i;
                }
                SelectedIndex = index;
            }
        }

        /// <summary>The value of the selected item, found by ValueMember without a binding context too.</summary>
        public new object SelectedValue
        {
            get
            {
                IList items = Items;
                if (_selectedIndex < 0 || items == null || _selectedIndex >= items.Count)
                    return null;
                return FilterItemOnProperty(items[_selectedIndex], ValueMember);
            }
            set
            {
                IList items = Items;
                int index = -1;
                for (int i = 0; items != null && i < items.Count && index < 0; i++)
                {
                    if (Equals(FilterItemOnProperty(items[i], ValueMember), value))
                        index = i;
                }
                SelectedIndex = index;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int width = 0;
            for (int c = 0; c <= Grid.Model.ColCount; c++)
                width += Grid.Model.ColWidth(c);
            return new Size(width, (Grid.Model.RowCount + 1) * Grid.Model.DefaultRowHeight + 2);
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            _selectedIndex = -1;
            base.OnDataSourceChanged(e);
            FillGrid();
        }

        protected override void OnDisplayMemberChanged(EventArgs e)
        {
            base.OnDisplayMemberChanged(e);
            FillGrid();
        }

        protected override void SetItemsCore(IList items)
        {
            FillGrid();
        }

        protected override void RefreshItem(int index)
        {
            FillGrid();
        }

        private void FillGrid()
        {
            IList items = Items;
            Type itemType = DataSource == null ? typeof(object) : ListBindingHelper.GetListItemType(DataSource);
            PropertyDescriptorCollection props = DataSource == null || itemType == typeof(string) || itemType.IsPrimitive
                ? PropertyDescriptorCollection.Empty : ListBindingHelper.GetListItemProperties(DataSource);
            GridModel model = Grid.Model;
            model.ColCount = Math.Max(1, props.Count);
            model.RowCount = items == null ? 0 : items.Count;
            for (int c = 1; c <= model.ColCount; c++)
            {
                model[0, c].Text = props.Count > 0 ? props[c - 1].Name : DisplayMember;
                for (int r = 1; r <= model.RowCount; r++)
                {
                    object item = items[r - 1];
                    model[r, c].CellValue = props.Count > 0 ? Convert.ToString(props[c - 1].GetValue(item), CultureInfo.CurrentCulture) : GetItemText(item);
                    model[r, c].ReadOnly = true;
                }
            }
            if (_selectedIndex >= model.RowCount)
                _selectedIndex = -1;
            Grid.Invalidate();
        }
    }

    /// <summary>A cell whose value is picked from a grid list dropped down below it.</summary>
    public class GridDropDownGridListControlCellModel : GridCellModelBase
    {
        public GridDropDownGridListControlCellModel(GridModel grid) : base(grid)
        {
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new GridDropDownGridListControlCellRenderer(control, this);
        }

        /// <summary>A value found in the style's DataSource by ValueMember shows as that item's DisplayMember.</summary>
        public override string GetText(GridStyleInfo style, object value)
        {
            if (style.DataSource != null && !string.IsNullOrEmpty(style.ValueMember))
            {
                IList items = ListBindingHelper.GetList(style.DataSource) as IList;
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(style.DataSource);
                PropertyDescriptor valueProp = props.Find(style.ValueMember, true);
                PropertyDescriptor displayProp = string.IsNullOrEmpty(style.DisplayMember) ? null : props.Find(style.DisplayMember, true);
                string text = Convert.ToString(value, CultureInfo.CurrentCulture);
                for (int i = 0; items != null && valueProp != null && i < items.Count; i++)
                {
                    if (Convert.ToString(valueProp.GetValue(items[i]), CultureInfo.CurrentCulture) == text)
                        return Convert.ToString(displayProp != null ? displayProp.GetValue(items[i]) : value, CultureInfo.CurrentCulture);
                }
            }
            return base.GetText(style, value);
        }
    }

    /// <summary>The "ComboBox" cell type: a value from the style's list.</summary>
    public class GridComboBoxCellModel : GridDropDownGridListControlCellModel
    {
        /// <summary>
        /// Inherits the grid-list renderer, whereas Syncfusion's combo-box cell has its own
        /// renderer with a list box part; the list is filled only from the style's DataSource, so
        /// choice-list entries are not offered.
        /// </summary>
        public GridComboBoxCellModel(GridModel grid) : base(grid)
        {
        }
    }

    /// <summary>
    /// Opens the grid list below the cell when the cell is edited; releasing the mouse on a row
    /// takes that row's value into the cell.
    /// </summary>
    public class GridDropDownGridListControlCellRenderer : GridCellRendererBase
    {
        private GridListControl _listControlPart;
        private ToolStripDropDown _dropDown;
        private bool _picked;

        public GridDropDownGridListControlCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
            AddButton(new GridCellButton(this));
        }

        [Browsable(false)]
        public GridListControl ListControlPart
        {
            get { return _listControlPart; }
        }

        protected virtual GridListControl CreateListControlPart()
        {
            return new GridListControl();
        }

        protected override Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
        {
            int width = Math.Min(Model.ButtonBarSize.Width, innerBounds.Width);
            buttonsBounds[0] = new Rectangle(innerBounds.Right - width, innerBounds.Top, width, innerBounds.Height);
            return new Rectangle(innerBounds.Left, innerBounds.Top, innerBounds.Width - width, innerBounds.Height);
        }

        internal override void BeginEdit(int rowIndex, int colIndex, Rectangle bounds)
        {
            base.BeginEdit(rowIndex, colIndex, bounds);
            if (_listControlPart == null)
            {
                _listControlPart = CreateListControlPart();
                _listControlPart.BindingContext = new BindingContext();
                _listControlPart.MouseUp += (s, e) => ListControlMouseUp(s, e);
                _dropDown = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };
                _dropDown.Items.Add(new ToolStripControlHost(_listControlPart) { AutoSize = false, Margin = Padding.Empty, ControlAlign = ContentAlignment.TopLeft });
                // The drop-down lives outside the grid's control tree, so it goes with the grid.
                Grid.Disposed += (s, e) => { _dropDown.Dispose(); _listControlPart.Dispose(); };
            }
            GridStyleInfo style = Grid.Model[rowIndex, colIndex];
            if (style.DataSource != null && _listControlPart.DataSource != style.DataSource)
            {
                _listControlPart.DisplayMember = style.DisplayMember;
                _listControlPart.ValueMember = style.ValueMember;
                _listControlPart.DataSource = style.DataSource;
            }
            _picked = false;
            OnInitialize(rowIndex, colIndex);
            CancelEventArgs showing = new CancelEventArgs();
            DropDownContainerShowingDropDown(_dropDown, showing);
            if (showing.Cancel)
                return;
            Size size = _listControlPart.GetPreferredSize(Size.Empty);
            _dropDown.Items[0].Size = _listControlPart.Size = new Size(Math.Max(bounds.Width, size.Width), Math.Max(40, Math.Min(200, size.Height)));
            _dropDown.Show(Grid, new Point(bounds.Left, bounds.Bottom));
            OnShowDropDown();
        }

        /// <summary>Selects the list row that holds the cell's value.</summary>
        protected virtual void OnInitialize(int rowIndex, int colIndex)
        {
            object value = Grid.Model[rowIndex, colIndex].CellValue;
            if (!string.IsNullOrEmpty(_listControlPart.ValueMember))
                _listControlPart.SelectedValue = value;
            else
                _listControlPart.Text = Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        protected virtual void OnShowDropDown()
        {
        }

        public virtual void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
        {
        }

        /// <summary>A release on a row picks it and ends the edit.</summary>
        public virtual void ListControlMouseUp(object sender, MouseEventArgs e)
        {
            if (_listControlPart.SelectedIndex < 0)
                return;
            _picked = true;
            Grid.EndEdit();
        }

        protected override bool OnSaveChanges()
        {
            if (_picked)
            {
                GridStyleInfo style = Grid.Model[RowIndex, ColIndex];
                style.CellValue = string.IsNullOrEmpty(_listControlPart.ValueMember) ? _listControlPart.Text : _listControlPart.SelectedValue;
            }
            return true;
        }

        internal override bool EndEdit()
        {
            if (_dropDown == null)
                return true;
            if (!SaveChanges())
                return false;
            _dropDown.Close();
            return true;
        }
    }
}
