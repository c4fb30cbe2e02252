using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
	/// <summary>
	/// FormattedTextBoxGridCellRenderer handles the display of a grid cell that uses a format mask.
	/// The GridControl type derived renderer simply forwards the messages that affect the value
	/// of the cell to FormattedTextBoxGridCellModel which handles the actual formatting.
	/// </summary>
	public class FormattedTextBoxGridCellRenderer : GridTextBoxCellRenderer
	{	
		public FormattedTextBoxGridCellRenderer(GridControlBase control, FormattedTextBoxGridCellModel model)
			: base(control, model)
		{
		}

		protected override bool OnSaveChanges()
		{
			try
			{				
				return base.OnSaveChanges();
			}
			catch (ArgumentException ex)
			{
				// Rethrown with the readable format message, keeping the grid's exception as the
				// inner exception.
				throw new ArgumentException(FormattedTextBoxGridCellModel.GetFormatErrorMessage(Grid.Model[RowIndex, ColIndex]), ex);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Control characters such as Backspace always pass. Rejected keys are marked handled
			// and never reach the base editor.
			if (!char.IsControl(e.KeyChar) && !FormattedTextBoxGridCellModel.ValidChar(Grid.Model[RowIndex, ColIndex], e.KeyChar))
				e.Handled = true;

			if (!e.Handled)
				base.OnKeyPress (e);
		}
	}
}
