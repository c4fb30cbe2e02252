/*
 * Table variant that reports its own element type, read from a resource value. On each axis it
 * adds CellPadding times a resource factor to the normal table size, so padding around the nested
 * table takes extra grid columns and rows.
 */
using App.Resources;

namespace MelsaLor.Exporting.Excel.Model
{
    public class SubElement : TableElement
    {
        public SubElement() { }

        public override int GetNumberOfColumn()
        {
            return base.GetNumberOfColumn() + CellPadding*EmbeddedResourceCache.ht(8);
        }

        public override int GetNumberOfRow()
        {
            return base.GetNumberOfRow() + CellPadding*EmbeddedResourceCache.ht(12);
        }

        public override ExportElementType GetElementType()
        {
            return (ExportElementType)EmbeddedResourceCache.ht(16);
        }
    }
}
