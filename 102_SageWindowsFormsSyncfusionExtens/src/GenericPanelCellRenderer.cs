using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    /// <summary>
    /// Shows the cell style's control (for example an ICellUserControl panel) inside the cell.
    /// </summary>
    public class GenericPanelCellRenderer : GridGenericControlCellRenderer
    {
        public GenericPanelCellRenderer(GridControlBase control, GenericPanelCellModel model) : base(control, model)
        {
        }
    }
}
