/*
 * Grid container that places child elements by row and column index and works out how many sheet
 * rows and columns the whole table needs. AddChild files each child into buckets for its starting
 * row and starting column and into ChildElements. The size methods then sum a per-index maximum: a
 * table with no Table or InnerTable child uses defaultSize for each index. Otherwise each index
 * takes the largest share of a header-marked row or column's child sizes. Counts and maxima are
 * cached lazily in nullable fields and dictionaries, so all children belong in the table before
 * sizes, RowNumber, ColumnNumber or RunPosition are read. RunPosition then assigns parsed top,
 * left, right and bottom borders to every child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Resources;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Exporting.Excel.Model
{
    public class TableElement : ExportElement
    {
        /// <summary>
        /// Lazily filled column count; ColumnNumber recomputes it only while it equals the
        /// comparison value read in the getter.
        /// </summary>
        private int? columnNumber = EmbeddedResourceCache.ht(316);

        public KeyValue Properties { get; set; }

        private int? rowNumber = EmbeddedResourceCache.ht(320);

        public int ColumnNumber
        {
            get
            {
                if (columnNumber == EmbeddedResourceCache.ht(156))
                {
                    // The count is the furthest right edge of any child, index plus span. For
                    // example, children at column 0 spanning 2 and at column 3 spanning 1 give
                    // max(2, 4) = 4. A table with no children uses defaultSize.
                    columnNumber = ChildElements.Count == 0 ? defaultSize : ChildElements.Max(x => x.ColumnIndex + x.ColumnSpan);
                }
                return columnNumber.Value;
            }
        }

        public int RowNumber
        {
            get
            {
                if (rowNumber == EmbeddedResourceCache.ht(160))
                {
                    // Same rule on rows: the largest RowIndex + RowSpan among children, or
                    // defaultSize when there are none.
                    rowNumber = ChildElements.Count == 0 ? defaultSize : ChildElements.Max(x => x.RowIndex + x.RowSpan);
                }
                return rowNumber.Value;
            }
        }

        /// <summary>
        /// Children keyed by the row they start in, filled by AddChild. A child spanning several
        /// rows is listed only under its starting row, and ColumnElements follows the same rule for
        /// columns.
        /// </summary>
        protected Dictionary<int, List<ExportElement>> RowElements;

        protected Dictionary<int, List<ExportElement>> ColumnElements;

        /// <summary>
        /// Per-index memo of computed row heights, filled by GetRowMax; columnMax does the same for
        /// GetColumnMax.
        /// </summary>
        private Dictionary<int, int> rowMax;

        private Dictionary<int, int> columnMax;

        private int? numberOfRow = EmbeddedResourceCache.ht(324);

        private int? numberOfColumn = EmbeddedResourceCache.ht(328);

        /// <summary>
        /// Per-index flag that is true when no element starting in that row carries the HeaderRow
        /// marker value. Such rows return the starting max without scanning their elements.
        /// </summary>
        protected Dictionary<int, Boolean> RowNotHasSub;

        protected Dictionary<int, Boolean> ColumnNotHasSub;

        /// <summary>
        /// Parsed border arrays keyed by the raw border text, so a repeated border string is parsed
        /// once per table.
        /// </summary>
        private Dictionary<String, String[]> borderCache;

        public TableElement() { }

        /// <summary>
        /// Transposes the table by exchanging each child's row and column index and swapping the
        /// two bucket dictionaries. Spans, the cached counts and the max dictionaries are left
        /// unchanged, so it belongs before any size is read.
        /// </summary>
        public void Swap()
        {
            ChildElements.ForEach(x =>
            {
                var t = x.ColumnIndex;
                x.ColumnIndex = x.RowIndex;
                x.RowIndex = t;
            });
            var temp = RowElements;
            RowElements = ColumnElements;
            ColumnElements = temp;
        }

        public override int GetNumberOfRow()
        {
            if (numberOfRow == EmbeddedResourceCache.ht(164))
            {
                // The total height is the sum of GetRowMax over rows 0..RowNumber stepped by a
                // resource increment. It is stored in numberOfRow so later calls skip the loop.
                numberOfRow = EmbeddedResourceCache.ht(168);
                for (int index = EmbeddedResourceCache.ht(172); index < RowNumber; index += EmbeddedResourceCache.ht(176))
                {
                    numberOfRow += GetRowMax(index);
                }
            }
            return numberOfRow.Value;
        }

        public override int GetNumberOfColumn()
        {
            if (numberOfColumn == EmbeddedResourceCache.ht(180))
            {
                // Column total built the same way from GetColumnMax over ColumnNumber columns.
                numberOfColumn = EmbeddedResourceCache.ht(184);
                for (int index = EmbeddedResourceCache.ht(188); index < ColumnNumber; index += EmbeddedResourceCache.ht(192))
                {
                    numberOfColumn += GetColumnMax(index);
                }
            }
            return numberOfColumn.Value;
        }

        /// <summary>
        /// A child is visible to the row and column scans only through these buckets. Adding after
        /// sizes were read does not refresh the cached counts or maxima.
        /// </summary>
        public void AddChild(ExportElement element)
        {
            List<ExportElement> r = GetRowElements(element.RowIndex);
            List<ExportElement> c = GetColumnElements(element.ColumnIndex);
            r.Add(element);
            c.Add(element);
            ChildElements.Add(element);
        }

        /// <summary>
        /// Places a pivot cell at its row and column.
        /// </summary>
        public void InsertCell(CellElement cell)
        {
            AddChild(cell);
        }

        public void AddChilds(List<ExportElement> elements)
        {
            elements.ForEach(x => { AddChild(x); });
        }

        public override ExportElementType GetElementType()
        {
            return ExportElementType.Table;
        }

        /// <summary>
        /// Whether no child is a Table or InnerTable. It is computed once by whichever of
        /// RunPosition, GetRowMax or GetColumnMax runs first.
        /// </summary>
        private Boolean? isSimple;

        protected Dictionary<int, int> columnWidth;

        protected Dictionary<int, int> rowHeight;

        /// <summary>
        /// Must run after all children are added. SetBorders reads RowNumber and ColumnNumber,
        /// which fill the cached rowNumber and columnNumber before they are compared.
        /// </summary>
        public virtual void RunPosition()
        {
            if (!isSimple.HasValue)
            {
                isSimple = ChildElements.All(x => x.GetElementType() != ExportElementType.Table && x.GetElementType() != ExportElementType.InnerTable);
            }

            List<int> columnWidthList = new List<int>();

            List<int> rowWidthList = new List<int>();

            if (!isSimple.Value)
            {
                int temp = EmbeddedResourceCache.ht(204);
                // Builds running offsets where each entry is the start of a column and the final
                // entry is the end. With a start S and column widths 2 and 3 the list becomes S,
                // S+2, S+5.
                for (int i = EmbeddedResourceCache.ht(208); i < ColumnNumber; i += EmbeddedResourceCache.ht(212))
                {
                    columnWidthList.Add(temp);
                    temp += GetColumnMax(i);
                }
                columnWidthList.Add(temp);
                temp = EmbeddedResourceCache.ht(216);
                // The same running offsets are built for rows from GetRowMax.
                for (int i = EmbeddedResourceCache.ht(220); i < RowNumber; i += EmbeddedResourceCache.ht(224))
                {
                    rowWidthList.Add(temp);
                    temp += GetRowMax(i);
                }

                rowWidthList.Add(temp);
            }

            // Borders are set for every child, whether or not the table holds nested tables.
            ChildElements.ForEach(element =>
            {
                SetBorders(element);
            });
        }

        private void SetBorders(ExportElement element)
        {
            // The border position comes from the child's starting cell, shifted by resource
            // offsets, checked against the table's full RowNumber and ColumnNumber.
            BorderPosition borderPosition = ExportHelper.ParseBorderPosition(element.RowIndex + EmbeddedResourceCache.ht(228), element.ColumnIndex + EmbeddedResourceCache.ht(232), RowNumber, ColumnNumber, EmbeddedResourceCache.ht(236));
            // True when the child's span reaches the table's last row; columnEnd below tests the
            // last column the same way.
            var rowEnd = element.RowIndex + element.RowSpan == rowNumber;
            var columnEnd = element.ColumnIndex + element.ColumnSpan == columnNumber;
            var border = ExportHelper.GetBorderInString(borderPosition, Properties, rowEnd, columnEnd);
            // The separator array is a resource-sized buffer with one slot set to a resource
            // character before the border text is split.
            char[] separators = CharBuffers.adk(EmbeddedResourceCache.ht(240));
            separators[EmbeddedResourceCache.ht(244)] = (char)EmbeddedResourceCache.ht(248);
            var listBorder = border.Split(separators).ToList();
            // Each side takes the first split part containing its side keyword. A side with no
            // such part becomes null through GetBorder.
            var borderAttributeTop = listBorder.FirstOrDefault(x => x.Contains(ResourceLoader.ie(3558)));
            var borderAttributeLeft = listBorder.FirstOrDefault(x => x.Contains(ResourceLoader.ie(3579)));
            var borderAttributeRight = listBorder.FirstOrDefault(x => x.Contains(ResourceLoader.ie(3602)));
            var borderAttributeBottom = listBorder.FirstOrDefault(x => x.Contains(ResourceLoader.ie(3627)));
            element.BorderTop = GetBorder(borderAttributeTop);
            element.BorderLeft = GetBorder(borderAttributeLeft);
            element.BorderRight = GetBorder(borderAttributeRight);
            element.BorderBottom = GetBorder(borderAttributeBottom);
        }

        /// <summary>
        /// Returns the height of one row in grid units. Simple tables return defaultSize without
        /// caching; otherwise results are memoised in rowMax. A header-marked row takes the largest
        /// GetNumberOfRow / RowSpan among its non-InnerTable children, using integer division. For
        /// example, a child of 7 rows spanning 2 offers 3, and one of 4 rows spanning 1 offers 4,
        /// so the row gets 4.
        /// </summary>
        private int GetRowMax(int index)
        {
            if (!isSimple.HasValue)
            {
                isSimple = ChildElements.All(x => x.GetElementType() != ExportElementType.Table && x.GetElementType() != ExportElementType.InnerTable);
            }
            if (isSimple.Value)
            {
                return defaultSize;
            }
            if (rowMax == null)
            {
                rowMax = new Dictionary<int, int>();
            }
            if (rowMax.ContainsKey(index))
            {
                return rowMax[index];
            }
            int max = EmbeddedResourceCache.ht(252);
            List<ExportElement> currentRow;
            // A row with no element starting in it keeps the starting max and still gets cached.
            if (RowElements.TryGetValue(index, out currentRow))
            {
                if (RowNotHasSub == null)
                {
                    RowNotHasSub = new Dictionary<int, bool>();
                }
                if (!RowNotHasSub.ContainsKey(index))
                {
                    RowNotHasSub.Add(index, currentRow.All(c => c.HeaderRow != EmbeddedResourceCache.ht(259)));
                }
                if (RowNotHasSub[index])
                {
                    rowMax.Add(index, max);
                    return max;
                }
                foreach (ExportElement element in currentRow)
                {
                    if (element.GetElementType() != ExportElementType.InnerTable && element.RowIndex <= index)
                    {
                        if (element.RowIndex + element.RowSpan > index)
                        {
                            var temp = element.GetNumberOfRow() / element.RowSpan;
                            if (temp > max)
                            {
                                max = temp;
                            }
                        }
                    }
                }
            }
            rowMax.Add(index, max);
            return max;
        }

        /// <summary>
        /// Column counterpart of GetRowMax, using HeaderColumn, ColumnSpan, GetNumberOfColumn and
        /// the columnMax cache.
        /// </summary>
        private int GetColumnMax(int index)
        {
            if (!isSimple.HasValue)
            {
                isSimple = ChildElements.All(x => x.GetElementType() != ExportElementType.Table && x.GetElementType() != ExportElementType.InnerTable);
            }
            if (isSimple.Value)
            {
                return defaultSize;
            }
            if (columnMax == null)
            {
                columnMax = new Dictionary<int, int>();
            }
            if (columnMax.ContainsKey(index))
            {
                return columnMax[index];
            }
            int max = EmbeddedResourceCache.ht(260);
            List<ExportElement> currentColumn;
            if (ColumnElements.TryGetValue(index, out currentColumn))
            {
                if (ColumnNotHasSub == null)
                {
                    ColumnNotHasSub = new Dictionary<int, bool>();
                }
                if (!ColumnNotHasSub.ContainsKey(index))
                {
                    ColumnNotHasSub.Add(index, currentColumn.All(c => c.HeaderColumn != EmbeddedResourceCache.ht(267)));
                }
                if (ColumnNotHasSub[index])
                {
                    columnMax.Add(index, max);
                    return max;
                }
                foreach (ExportElement element in currentColumn)
                {
                    if (element.GetElementType() != ExportElementType.InnerTable && element.ColumnIndex <= index)
                    {
                        if (element.ColumnIndex + element.ColumnSpan > index)
                        {
                            var temp = element.GetNumberOfColumn() / element.ColumnSpan;
                            if (temp > max)
                            {
                                max = temp;
                            }
                        }
                    }
                }
            }
            columnMax.Add(index, max);
            return max;
        }

        /// <summary>
        /// Returns null for missing or empty text; otherwise returns the cached parse, so equal
        /// border texts share one array instance.
        /// </summary>
        private String[] GetBorder(String border)
        {
            if (String.IsNullOrEmpty(border))
            {
                return null;
            }
            if (borderCache == null)
                borderCache = new Dictionary<string, string[]>();

            if (!borderCache.ContainsKey(border))
                borderCache.Add(border, ParseBorder(border));
            return borderCache[border];
        }

        /// <summary>
        /// Returns the bucket for a row, creating the dictionary and the list on first use so
        /// AddChild can always append.
        /// </summary>
        private List<ExportElement> GetRowElements(int rowIndex)
        {
            if (RowElements == null)
            {
                RowElements = new Dictionary<int, List<ExportElement>>();
            }
            List<ExportElement> x;
            if (RowElements.TryGetValue(rowIndex, out x))
            {
                return x;
            }
            x = new List<ExportElement>();
            RowElements.Add(rowIndex, x);
            return x;
        }

        private List<ExportElement> GetColumnElements(int columnIndex)
        {
            if (ColumnElements == null)
            {
                ColumnElements = new Dictionary<int, List<ExportElement>>();
            }
            List<ExportElement> x;
            if (ColumnElements.TryGetValue(columnIndex, out x))
            {
                return x;
            }
            x = new List<ExportElement>();
            ColumnElements.Add(columnIndex, x);
            return x;
        }

        /// <summary>
        /// Splits trimmed border text on a resource separator. Only when the part count matches a
        /// resource value does it return a new array with two slots set. One slot takes a part with
        /// a resource substring removed, and the other takes a part unchanged.
        /// </summary>
        private static String[] ParseBorder(String css)
        {
            if (css != null)
            {
                String updateCss = css.Trim();
                char[] separators = CharBuffers.adk(EmbeddedResourceCache.ht(268));
                separators[EmbeddedResourceCache.ht(272)] = (char)EmbeddedResourceCache.ht(276);
                String[] cssPropertyValue = updateCss.Split(separators);
                if (cssPropertyValue.Count() == EmbeddedResourceCache.ht(280))
                {
                    String[] result = StringArrays.ael(EmbeddedResourceCache.ht(284));
                    result[EmbeddedResourceCache.ht(288)] = cssPropertyValue[EmbeddedResourceCache.ht(292)]?.Replace(ResourceLoader.ie(159), String.Empty);
                    result[EmbeddedResourceCache.ht(296)] = cssPropertyValue[EmbeddedResourceCache.ht(300)];
                    return result;
                }
            }
            // Null text or an unexpected part count yields an array whose two resource-indexed
            // slots hold empty strings.
            String[] empty = StringArrays.ael(EmbeddedResourceCache.ht(304));
            empty[EmbeddedResourceCache.ht(308)] = String.Empty;
            empty[EmbeddedResourceCache.ht(312)] = String.Empty;
            return empty;
        }
    }
}
