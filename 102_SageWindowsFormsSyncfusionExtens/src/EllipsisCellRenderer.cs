using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
	/// <summary>
	/// Summary description for EllipsisCellRenderer.
	/// </summary>
	public class EllipsisCellRenderer : GridTextBoxCellRenderer
	{
		public EllipsisCellRenderer (GridControlBase grid, GridTextBoxCellModel cellModel)
			: base (grid, cellModel)
		{	
			// This is the only button added, so it is buttonsBounds[0] in OnLayout.
			EllipsisCellButton btn = new EllipsisCellButton (this);
			AddButton (btn);
		}

		//for setting the style propertie
		public override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e) 
		{
			// These settings are forced on every paint and override any per-cell style values for
			// the same properties.
			if(e==null)
				throw new System.ArgumentNullException("e");

			e.Style.ShowButtons = GridShowButtons.Show;
			e.Style.Clickable = true;
			e.Style.TextAlign = GridTextAlign.Left;
			e.Style.VerticalAlignment= GridVerticalAlignment.Middle;
			e.Style.WrapText = false;
		}

		// Layout (set size/position) for each button
		protected override Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds) 
		{
			// The button takes a 20-pixel strip at the right edge. The text area shrinks by the
			// same 20, so a 100-wide cell leaves 80 for text.
			Rectangle r = Rectangle.FromLTRB(innerBounds.Right - 20, innerBounds.Top, innerBounds.Right, innerBounds.Bottom);
			buttonsBounds[0] = GridUtil.CenterInRect(r, new Size(20,20));

			// We reserve some space at the right so that the button does not overlap it.
			innerBounds.Width -= 20;
			return innerBounds;
		}

	}
}
