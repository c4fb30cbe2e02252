/*
 * Grid cell model built on the generic control cell type whose only addition is handing the grid a
 * GenericPanelCellRenderer; the protected constructor supports deserialization.
 */
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    [System.Serializable]
    public class GenericPanelCellModel : GridGenericControlCellModel
    {
		public GenericPanelCellModel(GridModel grid) : base(grid)
		{	
		}

		protected GenericPanelCellModel(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{	
		}

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
			return new GenericPanelCellRenderer(control, this);
        }
    }
}
