/*
 * Mutable column and row pair whose constructor seeds both coordinates from EmbeddedResourceCache
 * lookups instead of leaving the int defaults.
 */
using App.Resources;

namespace MelsaLor.Exporting.Excel.Model
{
    public class ExcelPosition
    {
        int column;

        public int Column
        {
            get { return column; }
            set { column = value; }
        }

        int row;

        public int Row
        {
            get { return row; }
            set { row = value; }
        }
        public ExcelPosition()
		{
			Column = EmbeddedResourceCache.ht(0);
			Row = EmbeddedResourceCache.ht(4);
		}
	}
}
