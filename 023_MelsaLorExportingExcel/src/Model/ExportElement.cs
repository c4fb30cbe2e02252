/*
 * Abstract base for every piece laid out in the Excel grid. It holds placement (index, span,
 * position, merge), header markers, padding, backgrounds, border arrays and a list of child
 * elements. The constructor seeds the numeric placement fields and both backgrounds from resource
 * lookups, and allocates an empty style and child list so subclasses never start with null
 * children. Subclasses override the size and type methods to report how many grid rows and columns
 * they occupy.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.Exporting;
using App.Resources;

namespace MelsaLor.Exporting.Excel.Model
{
    public abstract class ExportElement 
    {
        /// <summary>
        /// Fallback size in grid units. The base size methods return it, and TableElement uses it
        /// for an empty table and for every row and column of a table without nested tables.
        /// </summary>
        protected readonly int defaultSize = EmbeddedResourceCache.ht(24);

        public ExportElement()
        {
            ColumnIndex = EmbeddedResourceCache.ht(28);
            RowIndex = EmbeddedResourceCache.ht(32);
            RowSpan = EmbeddedResourceCache.ht(36);
            ColumnSpan = EmbeddedResourceCache.ht(40);
            ColumnPosition = EmbeddedResourceCache.ht(44);
            RowPostition = EmbeddedResourceCache.ht(48);
            ColumnMerge = EmbeddedResourceCache.ht(52);
            RowMerge = EmbeddedResourceCache.ht(56);
            CellPadding = EmbeddedResourceCache.ht(60);
            Background = ResourceLoader.ie(144);
            EmptyCellBackground = ResourceLoader.ie(144);
            HeaderRow = EmbeddedResourceCache.ht(64);
            HeaderColumn = EmbeddedResourceCache.ht(68);

            // Creating Style and ChildElements here lets TableElement.AddChild append to
            // ChildElements without a null check.
            Style = new StyleAttributes();
            ChildElements = new List<ExportElement>();
        }

        public StyleAttributes Style { get; set; }

        public string Background { get; set; }

        public string AlternativeBackground { get; set; }

        public string EmptyCellBackground { get; set; }

        public int CellPadding { get; set; }

        /// <summary>
        /// The four border arrays stay unset until TableElement.SetBorders assigns them. A side
        /// with no matching border text gets null.
        /// </summary>
        public string[] BorderTop { get; set; }

        public string[] BorderRight { get; set; }

        public string[] BorderLeft { get; set; }

        public string[] BorderBottom { get; set; }

        public int ColumnIndex { get; set; }

        public int RowIndex { get; set; }

        public int RowSpan { get; set; }

        public int ColumnSpan { get; set; }

        public int ColumnPosition { get; set; }

        public int RowPostition { get; set; }

        public int ColumnMerge { get; set; }

        public int RowMerge { get; set; }

        public int HeaderRow { get; set; }

        public int HeaderColumn { get; set; }

        public List<ExportElement> ChildElements { get; set; }

        /// <summary>
        /// Order of a top-level part among the exported parts.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Get number of rows
        /// </summary>
        public virtual int GetNumberOfRow()
        {
            // A plain element counts as defaultSize rows, and the column count below does the
            // same.
            return defaultSize;
        }

        /// <summary>
        /// Get number of columns
        /// </summary>
        public virtual int GetNumberOfColumn()
        {
            return defaultSize;
        }

        /// <summary>
        /// Get element type
        /// </summary>
        public virtual ExportElementType GetElementType()
        {
            return ExportElementType.Default;
        }
    }
}
