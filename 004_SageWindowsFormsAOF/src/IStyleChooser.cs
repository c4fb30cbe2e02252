/*
 * Declares one callback that picks the style of a single grid cell from its row, column, table,
 * styles and watermarks.
 */
using System.Data;
using System.Collections;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.AOF
{
	public interface IStyleChooser
	{
		/// <summary>
		/// StyleInfo is passed by ref, so an implementation may replace the style object itself.
		/// </summary>
		void ChooseStyle(GridControlBase Grid,
											Hashtable columnLookup,
											ArrayList Styles, 
											Hashtable waterMarks, 
											int RowIndex, 
											int ColIndex, 
											ref GridStyleInfo StyleInfo, 
											System.Data.DataRow CurrentRow, 
											System.Data.DataColumn CurrentColumn, 
											System.Data.DataTable CurrentTable);
	}
}
