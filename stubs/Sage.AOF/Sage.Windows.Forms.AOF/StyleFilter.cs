// Stands in for the AOF framework's Sage.Windows.Forms.AOF.StyleFilter: one criterion of a grid's dynamic styles and the style it applies.
using System.Collections.Specialized;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.AOF
{
    public class StyleFilter
    {
        /// <summary>A C#-like condition; [Column] stands for a cell of the row, AND/OR are allowed.</summary>
        public string Criteria { get; set; } = "true";

        /// <summary>The mapping names of the columns styled, or null for all.</summary>
        public StringCollection ColumnSet { get; set; }

        public GridStyleInfo Style { get; set; } = new GridStyleInfo();

        /// <summary>An expression whose value becomes the cell's text, or empty.</summary>
        public string TextFormula { get; set; } = "";

        /// <summary>An expression drawn faintly behind the cell's text, or empty.</summary>
        public string Watermark { get; set; } = "";

        public StringAlignment WatermarkAlignment { get; set; } = StringAlignment.Far;
    }
}
