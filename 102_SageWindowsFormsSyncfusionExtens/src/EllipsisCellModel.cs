using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.SyncfusionExtensions
{

	/// <summary>
	/// Summary description for EllipsisCellModel.
	/// </summary>
	[System.Serializable]
	public class EllipsisCellModel : GridTextBoxCellModel
	{
		/// <summary>
		/// Only instances restored by deserialization get the 20x20 button bar size here; the
		/// GridModel constructor keeps the base default.
		/// </summary>
		protected EllipsisCellModel(SerializationInfo info, StreamingContext context)
			:base (info, context)
		{
			// Default size.
			base.ButtonBarSize = new Size (20, 20);
		}

		public EllipsisCellModel (GridModel grid) : base(grid)
		{	
		
		}


		public override GridCellRendererBase CreateRenderer(GridControlBase control)
		{
			return new EllipsisCellRenderer(control, this);
		}

		// Add extra width to accommodate for the Ellipsis Button
		// The framework will use this size hint when you call ColWidthHint or AutoSizeCols.
		protected override System.Drawing.Size OnQueryPrefferedClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
		{
			Size size = base.OnQueryPrefferedClientSize (g, rowIndex, colIndex, style, queryBounds);
			// The extra 20 must equal the button width reserved in EllipsisCellRenderer.OnLayout.
			// For example, text wanting 80 pixels yields a hint of 100.
			return new Size (size.Width + 20 /* The Ellipsis Button width */, size.Height);
		}
	}
}
