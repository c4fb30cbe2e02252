using MelsaLor.Framework.Models.Exporting;
using System.Drawing;

namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no named type.
    /// </summary>
    public enum ExportElementType
    {
        Element = 1,
        Table,
        Cell,
        Text, 
        Image,
        Sub,
        // The base element type, and a table nested in another table.
        Default,
        InnerTable
    }
}
