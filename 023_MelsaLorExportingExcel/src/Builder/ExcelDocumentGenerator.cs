/*
 * Turns a tree of export elements (tables, cells, images and sub-reports) into SpreadsheetML
 * parts. DrawElement dispatches each element to a drawing method. These place cells into a sparse
 * map of row index to column index to cell, and tables and sub-reports recurse back through
 * DrawElement for their children. BuildSheetData then sorts that map and writes it into a sheet.
 * Fonts, fills, borders, cell formats, number formats and shared strings are deduplicated through
 * paired key-to-id and id-to-element dictionaries that persist across sheets. The expected order
 * is CreateDocument, then CreateNewSheet and BuildSheetData for each sheet, and finally BuildStyle
 * and BuildSharedString to write the collected entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using App.Resources;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using Dml = DocumentFormat.OpenXml.Drawing;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace MelsaLor.Exporting.Excel.Builder {
    public partial class ExcelDocumentGenerator {
        #region Attribute
        private const int ColumnLetterCount = 26;

        /// <summary>
        /// Cleaned, truncated names of all sheets named so far, repeats included;
        /// MakeUniqueSheetName counts matches in this list before adding the new name.
        /// </summary>
        private readonly List<string> sheetNames = new List<string>();

        /// <summary>
        /// Border key (the side style and colour text joined by GetBorderId) to style index; paired
        /// with borders, which holds the element for each index.
        /// </summary>
        private readonly Dictionary<string, DocumentFormat.OpenXml.UInt32Value> borderIds;

        /// <summary>
        /// Border elements by index; BuildStyle writes them in enumeration order, and a cell format
        /// points at a border by its position in that written list, so entries must line up with
        /// the ids in borderIds.
        /// </summary>
        private readonly Dictionary<DocumentFormat.OpenXml.UInt32Value, Border> borders;

        /// <summary>
        /// Composite text of all seven GetCellFormatId inputs to the cell format index used as
        /// Cell.StyleIndex.
        /// </summary>
        private readonly Dictionary<string, DocumentFormat.OpenXml.UInt32Value> cellFormatIds;

        /// <summary>
        /// Cell formats by index, written by BuildStyle; their order must follow the ids handed out
        /// through cellFormatIds.
        /// </summary>
        private readonly Dictionary<DocumentFormat.OpenXml.UInt32Value, CellFormat> cellFormats;

        /// <summary>
        /// Number format code to id; it starts empty, and new ids are offset by a constant in
        /// GetNumberFormatId.
        /// </summary>
        private readonly Dictionary<string, DocumentFormat.OpenXml.UInt32Value> numberFormatIds;

        private readonly Dictionary<DocumentFormat.OpenXml.UInt32Value, NumberingFormat> numberingFormats;

        /// <summary>
        /// Text to the index string of its shared string item; the index is the map's count at
        /// insert time, so BuildSharedString must write the keys in that same order for cell
        /// references to match.
        /// </summary>
        private readonly Dictionary<string, string> sharedStrings;

        /// <summary>
        /// Background colour key to fill index; new ids are the map's count, continuing after the
        /// seeded entries.
        /// </summary>
        private readonly Dictionary<string, DocumentFormat.OpenXml.UInt32Value> fillIds;

        private readonly Dictionary<DocumentFormat.OpenXml.UInt32Value, Fill> fills;

        /// <summary>
        /// Joined font attributes to font index; GetFontId adds to this map and to fonts together.
        /// </summary>
        private readonly Dictionary<string, DocumentFormat.OpenXml.UInt32Value> fontIds;

        private readonly Dictionary<DocumentFormat.OpenXml.UInt32Value, Font> fonts;

        /// <summary>
        /// Next sheet id to hand out; CreateNewSheet advances it on each call, so ids stay distinct
        /// within the workbook.
        /// </summary>
        private int nextSheetId = EmbeddedResourceCache.ht(1796);

        /// <summary>
        /// Upper bound on sheet name length, used by MakeUniqueSheetName both for truncation and
        /// when it makes room for a suffix.
        /// </summary>
        private int maxSheetNameLength = EmbeddedResourceCache.ht(1800);

        /// <summary>
        /// Column index to column letters, filled lazily by GetOrAddColumnName.
        /// </summary>
        private Dictionary<int, string> columnNames = new Dictionary<int, string>();
        #endregion

        #region Constructor
        /// <summary>
        /// Seeds every style map with default entries so that count-based ids handed out later
        /// continue after them. For example, fillIds starts with two entries, so the first new
        /// colour gets fill id 2, while fontIds, borderIds and cellFormatIds start with one, so
        /// their first new entries get id 1.
        /// </summary>
        public ExcelDocumentGenerator() {
            columnNames = new Dictionary<int, string>();

            #region Default cell style format
            borderIds = new Dictionary<string, DocumentFormat.OpenXml.UInt32Value> {{string.Empty, (uint)EmbeddedResourceCache.ht(1804)}};

            borders = new Dictionary<DocumentFormat.OpenXml.UInt32Value, Border> {{(uint)EmbeddedResourceCache.ht(1808), new Border()}};

            // The two seeded fill keys must pair one to one with the two fills below, because ids
            // from fillIds index into the written fill list.
            fillIds = new Dictionary<string, DocumentFormat.OpenXml.UInt32Value>
            {
                {
                    string.Empty, (uint)EmbeddedResourceCache.ht(1812)
                },
                {
                    ResourceLoader.ie(915), (uint)EmbeddedResourceCache.ht(1816)
                }
            };

            fills = new Dictionary<DocumentFormat.OpenXml.UInt32Value, Fill>
            {
                {
                    (uint)EmbeddedResourceCache.ht(1820), new Fill(
                        new PatternFill
                        {
                            PatternType = (PatternValues)EmbeddedResourceCache.ht(1832)
                        })
                },
                {
                    (uint)EmbeddedResourceCache.ht(1836), new Fill(
                        new PatternFill
                        {
                            PatternType = (PatternValues)EmbeddedResourceCache.ht(1848)
                        })
                }
            };

            cellFormatIds = new Dictionary<string, DocumentFormat.OpenXml.UInt32Value> {{string.Empty, (uint)EmbeddedResourceCache.ht(1852)}};

            // The seeded cell format is built from constant ids through the same CreateCellFormat
            // used for later formats.
            cellFormats = new Dictionary<DocumentFormat.OpenXml.UInt32Value, CellFormat> {{(uint)EmbeddedResourceCache.ht(1856), CreateCellFormat((uint)EmbeddedResourceCache.ht(1860), (uint)EmbeddedResourceCache.ht(1864), (uint)EmbeddedResourceCache.ht(1868), (uint)EmbeddedResourceCache.ht(1872), null, null, EmbeddedResourceCache.ht(1876) != 0)}};

            numberFormatIds = new Dictionary<string, DocumentFormat.OpenXml.UInt32Value>();
            numberingFormats = new Dictionary<DocumentFormat.OpenXml.UInt32Value, NumberingFormat>();

            // The empty string is registered up front, so empty text never adds a new shared item.
            sharedStrings = new Dictionary<string, string> {{string.Empty, ResourceLoader.ie(192)}};

            fontIds = new Dictionary<string, DocumentFormat.OpenXml.UInt32Value>
            {
                {
                    string.Empty, (uint)EmbeddedResourceCache.ht(1880)
                }
            };
            fonts = new Dictionary<DocumentFormat.OpenXml.UInt32Value, Font>
            {
                {
                    (uint)EmbeddedResourceCache.ht(1884), new Font()
                }
            };
            #endregion
        }
        #endregion

        /// <summary>
        /// RunPosition is called before any child offset is read. Children are drawn relative to
        /// the table's origin, and then the columns the table spans beyond its own are padded by
        /// DrawEmptyCells.
        /// </summary>
        public void DrawTable(WorkbookPart workBookPart, MergeCells mergeCells, Hyperlinks hyperlinks, int columnPosition, int rowPosition, bool convertNullToEmpty, TableElement element, Dictionary<int, Dictionary<int, Cell>> rows, Dictionary<int, double> columnWidths) {
            element.RunPosition();
            foreach (var child in element.ChildElements) {
                DrawElement(workBookPart, mergeCells, hyperlinks, columnPosition + child.ColumnPosition, rowPosition + child.RowPostition, convertNullToEmpty, child, rows, columnWidths);
            }
            DrawEmptyCells(columnPosition, rowPosition, element, rows);
        }

        /// <summary>
        /// Fills the gap between the table's own columns and its ColumnMerge width with value-less
        /// cells in the empty-cell background. Example: ColumnMerge 8 with 5 table columns gives a
        /// gap of 3 starting at columnPosition + 5. A gap not above the threshold returns without
        /// adding anything.
        /// </summary>
        public void DrawEmptyCells(int columnPosition, int rowPosition, TableElement element, Dictionary<int, Dictionary<int, Cell>> rows) {
            var columnIndex = columnPosition + element.GetNumberOfColumn();
            var numberOfRow = element.GetNumberOfRow();
            var columnMerge = element.ColumnMerge - element.GetNumberOfColumn();

            if (columnMerge <= EmbeddedResourceCache.ht(364)) {
                return;
            }
            // A marker string is removed from the background before lookup; the empty second
            // argument lets this colour alone choose the fill, and an empty colour yields the
            // seeded default fill.
            var fillId = GetFillId(element.EmptyCellBackground.Replace(ResourceLoader.ie(159), string.Empty), "");
            for (var j = EmbeddedResourceCache.ht(368); j < numberOfRow; j += EmbeddedResourceCache.ht(400)) {
                // Cells go in through Dictionary.Add, so an existing cell at the same column of
                // that row would raise ArgumentException.
                var row = GetSheetRow(rows, rowPosition + j);
                for (var i = EmbeddedResourceCache.ht(372); i < columnMerge; i += EmbeddedResourceCache.ht(396)) {
                    row.Add(columnIndex + i, new Cell
                                                 {
                                                     CellReference = string.Format(ResourceLoader.ie(179), GetOrAddColumnName(columnIndex + i), rowPosition + j),
                                                     DataType = (CellValues)EmbeddedResourceCache.ht(376),
                                                     CellValue = new CellValue(ResourceLoader.ie(192)),
                                                     StyleIndex = GetCellFormatId(null, null, (uint)EmbeddedResourceCache.ht(380), (uint)EmbeddedResourceCache.ht(384), fillId, (uint)EmbeddedResourceCache.ht(388), EmbeddedResourceCache.ht(392) != 0)
                                                 });
                }
            }
        }
        /// <summary>
        /// Lays border-only cells along one row of a merged area, one for each merged column, at a
        /// row offset derived from RowMerge. CreateCell picks each cell's border sides from where
        /// it sits. A zero offset returns early, because that row would be the anchor row itself.
        /// </summary>
        public void DrawBorderBottom(int columnPosition, int rowPosition, bool convertNullToEmpty, ExportElement element, Dictionary<int, Dictionary<int, Cell>> rows, Dictionary<int, double> columnWidths) {
            var position = element.RowMerge - EmbeddedResourceCache.ht(404);
            if (position == 0) {
                return;
            }

            //Bottom border
            var row = GetSheetRow(rows, rowPosition + position);
            for (var i = EmbeddedResourceCache.ht(408); i < element.ColumnMerge; i += EmbeddedResourceCache.ht(416)) {
                // No hyperlink list is passed, so these edge cells never get a link; the boolean
                // argument fills CreateCell's isAnchor.
                row.Add(columnPosition + i, CreateCell(columnWidths, columnPosition, rowPosition, convertNullToEmpty, element, EmbeddedResourceCache.ht(412) != 0, position, i, null, CachedWorksheetPart.adu));
            }
        }

        /// <summary>
        /// Adds border cells down one column of the area at an offset derived from ColumnMerge. A
        /// zero offset means that column is the anchor column, so nothing is added. Rows run from a
        /// start offset up to a bound derived from RowMerge.
        /// </summary>
        public void DrawBorderRight(int columnPosition, int rowPosition, bool convertNullToEmpty, ExportElement element, Dictionary<int, Dictionary<int, Cell>> rows, Dictionary<int, double> columnWidths) {
            var position = element.ColumnMerge - EmbeddedResourceCache.ht(420);
            if (position == 0) {
                return;
            }

            var tmpRowPosition = EmbeddedResourceCache.ht(424);
            //Right border
            while (tmpRowPosition < element.RowMerge - EmbeddedResourceCache.ht(436)) {
                var row = GetSheetRow(rows, rowPosition + tmpRowPosition);
                row.Add(columnPosition + position, CreateCell(columnWidths, columnPosition, rowPosition, convertNullToEmpty, element, EmbeddedResourceCache.ht(428) != 0, tmpRowPosition, position, null, CachedWorksheetPart.adu));

                tmpRowPosition += EmbeddedResourceCache.ht(432);
            }
        }

        /// <summary>
        /// Adds border cells down the left column at a fixed column offset. Unlike the right and
        /// bottom drawers it has no early return, so the loop bound from RowMerge alone decides how
        /// many cells are added.
        /// </summary>
        public void DrawBorderLeft(int columnPosition, int rowPosition, bool convertNullToEmpty, ExportElement element, Dictionary<int, Dictionary<int, Cell>> rows, Dictionary<int, double> columnWidths) {
            var horizontalPosition = EmbeddedResourceCache.ht(440);
            //Left Border
            for (var j = EmbeddedResourceCache.ht(444); j < element.RowMerge - EmbeddedResourceCache.ht(456); j += EmbeddedResourceCache.ht(452)) {
                var row = GetSheetRow(rows, rowPosition + j);
                row.Add(columnPosition + horizontalPosition, CreateCell(columnWidths, columnPosition, rowPosition, convertNullToEmpty, element, EmbeddedResourceCache.ht(448) != 0, j, horizontalPosition, null, CachedWorksheetPart.adu));
            }
        }

        /// <summary>
        /// Adds border cells across the area's first row. When ignoreFirst is set, the cell at
        /// column offset 0 is skipped, which lets a caller that already placed a cell at that key
        /// avoid a duplicate in row.Add.
        /// </summary>
        public void DrawBorderTop(int columnPosition, int rowPosition, bool convertNullToEmpty, ExportElement element, Dictionary<int, Dictionary<int, Cell>> rows, Dictionary<int, double> columnWidths, bool ignoreFirst = false) {
            var toPosition = EmbeddedResourceCache.ht(460);
            //Top border
            var row = GetSheetRow(rows, rowPosition);
            for (var i = EmbeddedResourceCache.ht(464); i < element.ColumnMerge; i += EmbeddedResourceCache.ht(472)) {
                if (!ignoreFirst || i != 0) {
                    row.Add(columnPosition + i, CreateCell(columnWidths, columnPosition, rowPosition, convertNullToEmpty, element, EmbeddedResourceCache.ht(468) != 0, toPosition, i, null, CachedWorksheetPart.adu));
                }
            }
        }
        /// <summary>
        /// Places the cell element in its row. For a merged area it also registers the merge range
        /// and fills the top, left, right and bottom edges with cells whose border style comes from
        /// GetBorderId.
        /// </summary>
        public void DrawCell(WorkbookPart workbookPart, MergeCells mergeCells, Hyperlinks hyperlinks, int columnPosition, int rowPosition, bool convertNullToEmpty, CellElement element, Dictionary<int, Dictionary<int, Cell>> rows, Dictionary<int, double> columnWidths) {

            var row = GetSheetRow(rows, rowPosition);
            // Moves right past occupied columns so row.Add gets a free key; the merge range and
            // edge cells below all use the shifted column.
            while (row.ContainsKey(columnPosition)) {
                columnPosition += EmbeddedResourceCache.ht(476);
            }

            // The anchor is the only call that receives the hyperlink list and the last worksheet
            // part; edge cells get neither.
            row.Add(columnPosition, CreateCell(columnWidths, columnPosition, rowPosition, convertNullToEmpty, element, EmbeddedResourceCache.ht(480) != 0, EmbeddedResourceCache.ht(484), EmbeddedResourceCache.ht(488), hyperlinks, workbookPart.WorksheetParts.Last()));

            // A merge is registered when either span exceeds its threshold; otherwise the cell
            // stands alone with no edge cells.
            if (element.ColumnMerge > EmbeddedResourceCache.ht(492) || element.RowMerge > EmbeddedResourceCache.ht(496)) {
                var merge = CreateMergeCell(columnPosition, rowPosition, element.ColumnMerge, element.RowMerge);
                mergeCells.Append(merge);

                // Draw border for each top, left, right, bottom element
                DrawBorderTop(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths, EmbeddedResourceCache.ht(508) != 0);
                DrawBorderLeft(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths);
                DrawBorderRight(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths);
                DrawBorderBottom(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths);
            }
        }

        /// <summary>
        /// Builds the range text from the anchor's column letters and row to a far corner derived
        /// from columnMerge and rowMerge, formatted from those four parts.
        /// </summary>
        private MergeCell CreateMergeCell(int columnPosition, int rowPosition, int columnMerge, int rowMerge) {
            var reference = GetOrAddColumnName(columnPosition);
            var reference1 = GetOrAddColumnName(columnPosition + columnMerge - EmbeddedResourceCache.ht(512));

            return new MergeCell
                       {
                           Reference = string.Format(ResourceLoader.ie(195), reference, rowPosition, reference1, rowPosition + rowMerge - EmbeddedResourceCache.ht(536))
                       };
        }

        /// <summary>
        /// The sheet cell at the element's anchor moved by the given offsets inside its merged area:
        /// styled by its alignment, border (by its place in the area), font, fill and number format.
        /// Only the anchor of a cell element carries its value and external link.
        /// </summary>
        private Cell CreateCell(Dictionary<int, double> columnWidths, int columnPosition, int rowPosition, bool convertNullToEmpty, ExportElement element, bool isAnchor, int rowOffset, int columnOffset, Hyperlinks hyperlinks, WorksheetPart worksheetPart) {
            var column = columnPosition + columnOffset;
            var row = rowPosition + rowOffset;
            // A missing style is treated as an empty StyleAttributes, so every property read below
            // falls back to its default.
            var style = element.Style ?? new StyleAttributes();
            var cellElement = isAnchor ? element as CellElement : null;
            // With convertNullToEmpty set, an anchor whose value is null or empty skips
            // FormatDataExcel and stays value-less. Otherwise ExportHelper turns the value,
            // format, alt text and data type into the formatted value written below.
            var formatted = cellElement == null || (convertNullToEmpty && string.IsNullOrEmpty((string)cellElement.Value))
                ? null
                : ExportHelper.FormatDataExcel(cellElement.Value, cellElement.Format, cellElement.AltText, cellElement.DataType, null, cellElement.IsSubTotal);
            // The style's BackgroundColor wins over the element's Background, and a non-empty
            // CellColorFormat overrides both inside GetFillId. The number format comes from the
            // formatted value, so edge cells use the default format.
            var cell = new Cell {
                CellReference = GetOrAddColumnName(column) + row,
                StyleIndex = GetCellFormatId(style.Alignment, style.VerticalAlignment, GetBorderId(element, rowOffset, columnOffset), GetFontId(style),
                    GetFillId(style.BackgroundColor ?? element.Background, cellElement?.CellColorFormat), GetNumberFormatId(formatted?.CustomFormat), style.WordWrap ?? false)
            };
            if (formatted != null) {
                AddDataForCell(cell, formatted);
            }
            // The column's recorded width only grows; edge cells sharing the same style report the
            // same width again.
            AddColumnWidth(columnWidths, column, style.ColumnWidth);
            // The relationship is added as external. The Hyperlink ties to this cell through its
            // reference, and the worksheet part owns the relationship id.
            if (!string.IsNullOrEmpty(cellElement?.ExternalLink) && hyperlinks != null && worksheetPart != null) {
                var relationship = worksheetPart.AddHyperlinkRelationship(new Uri(cellElement.ExternalLink, UriKind.RelativeOrAbsolute), true);
                hyperlinks.Append(new Hyperlink {Reference = cell.CellReference, Id = relationship.Id});
            }
            return cell;
        }

        /// <summary>
        /// The id of the font a style asks for; the default font (id 0) when it sets none.
        /// </summary>
        private UInt32Value GetFontId(StyleAttributes style) {
            // A style that sets nothing maps to the default font instead of adding an entry for
            // each plain style.
            if (string.IsNullOrEmpty(style.Family) && string.IsNullOrEmpty(style.Size) && string.IsNullOrEmpty(style.Color) && style.Bold != true && style.Italic != true && style.Underline != true) {
                return 0;
            }
            // Key example: Family Arial, Size 12pt, Color #FF0000, Bold true and the rest null
            // give "Arial|12pt|#FF0000|True||"; identical styles reuse one id.
            var key = string.Join("|", style.Family, style.Size, style.Color, style.Bold, style.Italic, style.Underline);
            if (fontIds.TryGetValue(key, out var result)) {
                return result;
            }
            // The first run of digits and dots in Size is parsed with invariant culture. "12pt"
            // gives 12, while "large" matches nothing, fails to parse and leaves 0, so 11 is used
            // below.
            double.TryParse(Regex.Match(style.Size ?? string.Empty, @"[\d.]+").Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var size);
            // The id is the map's count before insertion; since fontIds starts with one entry, new
            // fonts get 1, 2, 3 in first-use order.
            result = (uint)fontIds.Count;
            fontIds.Add(key, result);
            // A missing family falls back to Calibri, and leading # characters are trimmed from
            // the colour before it becomes an RGB value.
            fonts.Add(result, CreateFont(style.Family ?? "Calibri", size > 0 ? size : 11, style.Color?.TrimStart('#'), style.Bold == true, style.Italic == true, style.Underline == true));
            return result;
        }

        /// <summary>
        /// Writes the formatted value by type: booleans as one of two fixed strings, numbers as
        /// text, times as date serials when they parse, and anything else as a shared-string index.
        /// </summary>
        private void AddDataForCell(Cell cell, ExcelFormattedValue data) {
            switch (data.Type) {
                case ExcelFormats.Boolean:
                    cell.DataType = (CellValues)EmbeddedResourceCache.ht(928);
                    // Convert.ToBoolean accepts only true or false text, ignoring case and
                    // surrounding spaces; any other text throws FormatException, and empty text
                    // gives an empty value.
                    cell.CellValue = new CellValue
                                         {
                                             Text = !string.IsNullOrEmpty(data.Value)
                                                        ? Convert.ToBoolean(data.Value) ? ResourceLoader.ie(415) : ResourceLoader.ie(192)
                                                        : string.Empty
                                         };
                    break;
                case ExcelFormats.Number:
                    cell.DataType = (CellValues)EmbeddedResourceCache.ht(932);
                    // When CustomFormat contains a marker string, the value is parsed with
                    // Convert.ToDecimal in the current culture and passed through cu.aef with a
                    // fixed decimal. Other numbers are written exactly as given.
                    cell.CellValue = new CellValue
                                         {
                                             Text = data.CustomFormat.Contains(ResourceLoader.ie(330))
                                                        ? cu.aef(Convert.ToDecimal(data.Value), new decimal(EmbeddedResourceCache.ht(936))).ToString()
                                                        : data.Value
                                         };
                    break;
                case ExcelFormats.Time:
                    // DateTime.TryParse uses the current culture, and a time-only text parses to
                    // that time on the current day, so the serial also holds a day part. The
                    // serial is written with invariant culture so its decimal point does not
                    // depend on the thread.
                    if (DateTime.TryParse(data.Value, out DateTime value)) {
                        cell.DataType = (CellValues)EmbeddedResourceCache.ht(940);
                        cell.CellValue = new CellValue {Text = value.ToOADate().ToString(System.Globalization.CultureInfo.InvariantCulture)};
                    } else {
                        // Time text that does not parse is stored as a shared string instead of
                        // failing.
                        cell.DataType = (CellValues)EmbeddedResourceCache.ht(944);
                        cell.CellValue = new CellValue(GetOrAddSharedString(data.Value));
                    }
                    break;
                default:
                    // The cell holds the index text returned by GetOrAddSharedString, not the text
                    // itself.
                    cell.DataType = (CellValues)EmbeddedResourceCache.ht(948);
                    cell.CellValue = new CellValue(GetOrAddSharedString(data.Value));
                    break;
            }
        }

        /// <summary>
        /// An empty code maps to a fixed id with no custom entry. Any other code gets one
        /// NumberingFormat, and ids are numbered in first-use order from a constant offset.
        /// </summary>
        public UInt32Value GetNumberFormatId(string formatCode) {
            if (string.IsNullOrEmpty(formatCode)) {
                return (uint)EmbeddedResourceCache.ht(952);
            }

            if (numberFormatIds.TryGetValue(formatCode, out var key)) {
                return key;
            }

            key = (uint)(numberFormatIds.Count + EmbeddedResourceCache.ht(956));
            numberFormatIds.Add(formatCode, key);
            numberingFormats.Add(key, CreateNumberingFormat(formatCode, key));

            return key;
        }

        /// <summary>
        /// Asks ExportHelper.ParseBorderPosition which sides of the merged area this offset touches
        /// and takes the element's settings for those sides; other sides use CachedStringArray.adn.
        /// The result is deduplicated by a text key.
        /// </summary>
        public UInt32Value GetBorderId(ExportElement element, int rowIndex, int columnIndex) {
            var borderPosition = ExportHelper.ParseBorderPosition(rowIndex + EmbeddedResourceCache.ht(960), columnIndex + EmbeddedResourceCache.ht(964), element.RowMerge, element.ColumnMerge, EmbeddedResourceCache.ht(968));
            var top = borderPosition == BorderPosition.TopLeft || borderPosition == BorderPosition.TopRight || borderPosition == BorderPosition.Top ? element.BorderTop : CachedStringArray.adn;
            var left = borderPosition == BorderPosition.TopLeft || borderPosition == BorderPosition.BottomLeft || borderPosition == BorderPosition.Left ? element.BorderLeft : CachedStringArray.adn;
            // Right and bottom are also taken when the offset equals a value derived from
            // ColumnMerge or RowMerge, whatever the parsed position says.
            var right = columnIndex == element.ColumnMerge - EmbeddedResourceCache.ht(988) || borderPosition == BorderPosition.TopRight || borderPosition == BorderPosition.BottomRight || borderPosition == BorderPosition.Right
                            ? element.BorderRight
                            : CachedStringArray.adn;
            var bottom = rowIndex == element.RowMerge - EmbeddedResourceCache.ht(1004) || borderPosition == BorderPosition.BottomLeft || borderPosition == BorderPosition.BottomRight || borderPosition == BorderPosition.Bottom ? element.BorderBottom : CachedStringArray.adn;

            // The key lists top, right, bottom and left in that order. A side enters it only when
            // its array has the expected length, but every non-null array still reaches
            // CreateBorder, where CreateBorderProperty throws ArgumentOutOfRangeException for a
            // wrong length.
            var stringBuilder = new StringBuilder();
            if (top != null) {
                if (top.Count() == EmbeddedResourceCache.ht(1020)) {
                    stringBuilder.AppendFormat(ResourceLoader.ie(418), top[EmbeddedResourceCache.ht(1024)], top[EmbeddedResourceCache.ht(1028)]);
                }
            }
            if (right != null && right.Count() == EmbeddedResourceCache.ht(1032)) {
                stringBuilder.AppendFormat(ResourceLoader.ie(435), right[EmbeddedResourceCache.ht(1036)], right[EmbeddedResourceCache.ht(1040)]);
            }
            if (bottom != null) {
                if (bottom.Count() == EmbeddedResourceCache.ht(1044)) { stringBuilder.AppendFormat(ResourceLoader.ie(454), bottom[EmbeddedResourceCache.ht(1048)], bottom[EmbeddedResourceCache.ht(1052)]); }
            }
            if (left != null && left.Count() == EmbeddedResourceCache.ht(1056)) {
                stringBuilder.AppendFormat(ResourceLoader.ie(473), left[EmbeddedResourceCache.ht(1060)], left[EmbeddedResourceCache.ht(1064)]);
            }

            if (borderIds.TryGetValue(stringBuilder.ToString(), out var key)) {
                return key;
            }
            // Uses the same count-as-id scheme as the other style maps; borderIds starts with one
            // entry, so the first new border gets 1.
            key = (uint)borderIds.Count;

            borderIds.Add(stringBuilder.ToString(), key);
            borders.Add(key, CreateBorder(top, right, bottom, left));

            return key;
        }

        /// <summary>
        /// Returns the index for this exact combination of seven inputs and creates the format on
        /// first use; callers store the result directly as Cell.StyleIndex.
        /// </summary>
        public UInt32Value GetCellFormatId(string align = null, string verticalAlign = null, uint borderId = 0, uint fontId = 0, uint fillId = 0, uint numFormatId = 0, bool wrapText = false) {
            var key = string.Format(ResourceLoader.ie(492), align, verticalAlign, borderId, fontId, fillId, numFormatId, wrapText);

            if (cellFormatIds.TryGetValue(key, out var result)) {
                return result;
            }
            result = (uint)cellFormatIds.Count;
            cellFormatIds.Add(key, result);
            cellFormats.Add(result, CreateCellFormat(borderId, fontId, fillId, numFormatId, align, verticalAlign, wrapText));

            return result;
        }

        /// <summary>
        /// When both inputs are empty, the seeded default fill is returned. Otherwise
        /// CellColorFormat takes precedence over the background, and the colour is upper-cased so
        /// "ff0000" and "FF0000" share one fill. A colour of one particular length is rebuilt from
        /// two copies of itself.
        /// </summary>
        public UInt32Value GetFillId(string cellBackgroundColor, string cellColorFormat = "") {
            if (string.IsNullOrEmpty(cellBackgroundColor)) {
                if (string.IsNullOrEmpty(cellColorFormat)) {
                    return (uint)EmbeddedResourceCache.ht(1100);
                }
            }
            var color = string.IsNullOrEmpty(cellColorFormat) ? cellBackgroundColor.ToUpper() : cellColorFormat.ToUpper();
            color = color.Length == EmbeddedResourceCache.ht(1104) ? string.Format(ResourceLoader.ie(179), color, color) : color;

            if (fillIds.TryGetValue(color, out var key)) {
                return key;
            }
            // fillIds starts with two entries, so the first colour added gets fill id 2.
            key = (uint)fillIds.Count;
            fillIds.Add(color, key);
            fills.Add(key, CreateFill(color));

            return key;
        }

        /// <summary>
        /// Name and size are placed at fixed slots of a fixed-size property array, with the size
        /// scaled by a constant factor. Colour, bold, italic and underline are appended only when
        /// they are requested.
        /// </summary>
        private Font CreateFont(string fontName, double fontSize, string fontColor, bool bold, bool italic, bool underline) {
            var properties = new OpenXmlElement[EmbeddedResourceCache.ht(1156)];
            properties[EmbeddedResourceCache.ht(1160)] = new FontName {Val = fontName};
            properties[EmbeddedResourceCache.ht(1164)] = new FontSize {Val = fontSize * EmbeddedResourceCache.hw(1168)};
            var result = new Font(properties);
            if (!string.IsNullOrEmpty(fontColor)) {
                result.Append(
                    new Color
                        {Rgb = new HexBinaryValue {Value = fontColor}});
            }

            if (bold) {
                result.Append(new Bold());
            }

            if (italic) {
                result.Append(new Italic());
            }

            if (underline) {
                result.Append(new Underline());
            }
            return result;
        }

        /// <summary>
        /// A pattern fill whose foreground carries the RGB colour; the pattern type comes from a
        /// constant.
        /// </summary>
        private Fill CreateFill(string color) {
            var foregroundColor = new ForegroundColor {Rgb = new HexBinaryValue {Value = color}};

            var patternFill = new PatternFill(foregroundColor) {PatternType = (PatternValues)EmbeddedResourceCache.ht(1216)};

            return new Fill(patternFill);
        }

        private NumberingFormat CreateNumberingFormat(string formatCode, uint formatId) {
            var numberingFormat = new NumberingFormat
                                      {
                                          FormatCode = formatCode,
                                          NumberFormatId = formatId
                                      };
            return numberingFormat;
        }

        /// <summary>
        /// Anchors the picture at the start cell. It then adds top and left edge cells, fills the
        /// interior with value-less cells in the element background, and finishes with the right
        /// and bottom edges.
        /// </summary>
        public void DrawImage(WorkbookPart workBookPart, int columnPosition, int rowPosition, bool convertNullToEmpty, ImageElement element, Dictionary<int, Dictionary<int, Cell>> rows, Dictionary<int, double> columnWidths) {
            var imageStart = new ExcelPosition {Column = columnPosition, Row = rowPosition};
            BuildImage(workBookPart, element, imageStart);

            DrawBorderTop(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths, EmbeddedResourceCache.ht(1228) != 0);
            DrawBorderLeft(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths);

            // A marker string is removed from the background, and since no colour format is
            // passed, the background alone picks the fill.
            var emptyCellFillId = GetFillId(element.Background.Replace(ResourceLoader.ie(159), string.Empty), "");

            for (var j = EmbeddedResourceCache.ht(1232); j < element.RowMerge - EmbeddedResourceCache.ht(1272); j += EmbeddedResourceCache.ht(1268)) {
                var row = GetSheetRow(rows, rowPosition + j);
                for (var i = EmbeddedResourceCache.ht(1236); i < element.ColumnMerge - EmbeddedResourceCache.ht(1264); i += EmbeddedResourceCache.ht(1260)) {
                    row.Add(
                        columnPosition + i, new Cell
                                                {
                                                    CellReference = string.Format(ResourceLoader.ie(179), GetOrAddColumnName(columnPosition + i), rowPosition + j),
                                                    DataType = (CellValues)EmbeddedResourceCache.ht(1240),
                                                    CellValue = new CellValue(ResourceLoader.ie(192)),
                                                    StyleIndex = GetCellFormatId(null, null, (uint)EmbeddedResourceCache.ht(1244), (uint)EmbeddedResourceCache.ht(1248), emptyCellFillId, (uint)EmbeddedResourceCache.ht(1252), EmbeddedResourceCache.ht(1256) != 0)
                                                });
                }
            }

            DrawBorderRight(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths);
            DrawBorderBottom(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths);
        }
        /// <summary>
        /// Elements without image bytes are skipped. Otherwise the bytes are wrapped in a stream,
        /// which is disposed once InsertImage has fed them into the image part.
        /// </summary>
        public void BuildImage(WorkbookPart workBookPart, ImageElement element, ExcelPosition start) {
            if (element.ImageStream == null) {
                return;
            }
            // The picture goes on the last worksheet part, which has to be the sheet currently
            // being built.
            var worksheetPart = workBookPart.WorksheetParts.Last();
            using (var memoryStream = new MemoryStream(element.ImageStream)) {
                InsertImage(worksheetPart, start, memoryStream, element.EstimateWidth, element.EstimateHeight);
            }
        }

        /// <summary>
        /// Creates the drawings part and its WorksheetDrawing on first use and links the worksheet
        /// to it once. Each call adds a new image part, and each picture gets a drawing id one step
        /// past the largest id already present, or a start value for the first picture.
        /// </summary>
        public void InsertImage(WorksheetPart worksheetPart, ExcelPosition start, Stream stream, double width, double height) {
            var drawingsPart = worksheetPart.DrawingsPart ?? worksheetPart.AddNewPart<DrawingsPart>();

            if (drawingsPart.WorksheetDrawing == null) {
                drawingsPart.WorksheetDrawing = new Xdr.WorksheetDrawing();
            }

            if (!worksheetPart.Worksheet.ChildElements.OfType<DocumentFormat.OpenXml.Spreadsheet.Drawing>().Any()) {
                worksheetPart.Worksheet.AppendChild(new DocumentFormat.OpenXml.Spreadsheet.Drawing {Id = worksheetPart.GetIdOfPart(drawingsPart)});
            }

            var imagePart = drawingsPart.AddImagePart((ImagePartType)EmbeddedResourceCache.ht(1276));
            imagePart.FeedData(stream);

            var worksheetDrawing = drawingsPart.WorksheetDrawing;
            var drawingProperties = worksheetDrawing.Descendants<Xdr.NonVisualDrawingProperties>();
            var id = (uint)(drawingProperties.Any() ? drawingProperties.Max(d => d.Id.Value) + EmbeddedResourceCache.ht(1284) : EmbeddedResourceCache.ht(1280));
            var relationshipId = drawingsPart.GetIdOfPart(imagePart);
            // Pixel sizes become inches through ExportHelper and are then scaled by constant
            // factors into the integer extents the anchor expects.
            var imgWidth = (long)(ExportHelper.PixelsToInches(width) * EmbeddedResourceCache.hw(1288));
            var imgHeight = (long)(ExportHelper.PixelsToInches(height) * EmbeddedResourceCache.hw(1296));

            var oneCellAnchor = BuildOneCellAnchor(start, id, imgWidth, imgHeight, relationshipId);

            worksheetDrawing.AppendChild(oneCellAnchor);
        }

        /// <summary>
        /// A one-cell anchor pins the picture's top-left corner to a cell with zero offsets and
        /// gives its size as a fixed extent. The marker's column and row are the start position
        /// shifted by constants, the picture is named after its id, and the blip embeds the image
        /// part by relationship id.
        /// </summary>
        private Xdr.OneCellAnchor BuildOneCellAnchor(ExcelPosition start, uint id, long width, long height, string relationshipId) {
            var fromMarker = new Xdr.FromMarker {ColumnId = new Xdr.ColumnId($"{start.Column - EmbeddedResourceCache.ht(1312)}"), RowId = new Xdr.RowId($"{start.Row - EmbeddedResourceCache.ht(1316)}"), ColumnOffset = new Xdr.ColumnOffset(ResourceLoader.ie(192)), RowOffset = new Xdr.RowOffset(ResourceLoader.ie(192))};

            return new Xdr.OneCellAnchor(fromMarker, new Xdr.Extent {Cx = width, Cy = height}, new Xdr.Picture(new Xdr.NonVisualPictureProperties(new Xdr.NonVisualDrawingProperties {Id = id, Name = id.ToString()}, new Xdr.NonVisualPictureDrawingProperties(new Dml.PictureLocks {NoChangeAspect = EmbeddedResourceCache.ht(1356) != 0})), new Xdr.BlipFill(new Dml.Blip {Embed = relationshipId, CompressionState = (Dml.BlipCompressionValues)EmbeddedResourceCache.ht(1372)}, new Dml.Stretch(new Dml.FillRectangle())), new Xdr.ShapeProperties(new Dml.Transform2D(new Dml.Offset {X = EmbeddedResourceCache.ht(1408), Y = EmbeddedResourceCache.ht(1412)}, new Dml.Extents {Cx = width, Cy = height}), new Dml.PresetGeometry {Preset = (Dml.ShapeTypeValues)EmbeddedResourceCache.ht(1424)})), new Xdr.ClientData());
        }

        /// <summary>
        /// Draws a padded sub-report. With padding, the outer columns get widths and the top and
        /// left edges are drawn. Children are then drawn offset by the padding, rows below them get
        /// the empty-cell background, and with padding the right and bottom edges close the area.
        /// </summary>
        public void DrawSubReport(WorkbookPart workBookPart, MergeCells mergeCells, Hyperlinks hyperlinks, int columnPosition, int rowPosition, bool convertNullToEmpty, SubElement element, Dictionary<int, Dictionary<int, Cell>> rows, Dictionary<int, double> columnWidths) {
            element.RunPosition();

            if (element.CellPadding > EmbeddedResourceCache.ht(1432)) {
                AddColumnWidth(columnWidths, columnPosition, EmbeddedResourceCache.ht(1436));
                AddColumnWidth(columnWidths, columnPosition + element.ColumnMerge - EmbeddedResourceCache.ht(1440), EmbeddedResourceCache.ht(1444));
                DrawBorderTop(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths, EmbeddedResourceCache.ht(1448) != 0);
                DrawBorderLeft(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths);
            }

            // Finds the first row offset after the children by adding each child's RowMerge to the
            // padding. For example, padding 1 with children of RowMerge 2 and 3 gives 6, and the
            // empty-row filling starts there.
            var temporaryRowPosition = element.CellPadding;

            foreach (var child in element.ChildElements) {
                temporaryRowPosition += child.RowMerge;
                DrawElement(workBookPart, mergeCells, hyperlinks, columnPosition + child.ColumnPosition + element.CellPadding, rowPosition + child.RowPostition + element.CellPadding, convertNullToEmpty, child, rows, columnWidths);
            }

            #region Highlight empty row
            // The filling uses the empty-cell background with a marker string removed; with no
            // colour format passed, that colour alone picks the fill.
            var emptyCellFillId = GetFillId(element.EmptyCellBackground.Replace(ResourceLoader.ie(159), string.Empty), "");

            for (var j = temporaryRowPosition; j < element.RowMerge - EmbeddedResourceCache.ht(1488); j += EmbeddedResourceCache.ht(1484)) {
                var row = GetSheetRow(rows, rowPosition + j);
                for (var i = EmbeddedResourceCache.ht(1452); i < element.ColumnMerge - EmbeddedResourceCache.ht(1480); i += EmbeddedResourceCache.ht(1476)) {
                    row.Add(
                        columnPosition + i, new Cell
                                                {
                                                    CellReference = string.Format(ResourceLoader.ie(179), GetOrAddColumnName(columnPosition + i), rowPosition + j),
                                                    DataType = (CellValues)EmbeddedResourceCache.ht(1456),
                                                    CellValue = new CellValue(ResourceLoader.ie(192)),
                                                    StyleIndex = GetCellFormatId(null, null, (uint)EmbeddedResourceCache.ht(1460), (uint)EmbeddedResourceCache.ht(1464), emptyCellFillId, (uint)EmbeddedResourceCache.ht(1468), EmbeddedResourceCache.ht(1472) != 0)
                                                });
                }
            }

            if (element.CellPadding > EmbeddedResourceCache.ht(1492)) {
                DrawBorderRight(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths);
                DrawBorderBottom(columnPosition, rowPosition, convertNullToEmpty, element, rows, columnWidths);
            }
            #endregion
        }

        /// <summary>
        /// Creates the package in the caller's stream with a workbook, an empty stylesheet, an
        /// empty shared string table and an empty Sheets list. CreateNewSheet, BuildStyle and
        /// BuildSharedString fill these parts later, so this must run first.
        /// </summary>
        public SpreadsheetDocument CreateDocument(MemoryStream documentStream) {
            var document = SpreadsheetDocument.Create(documentStream, (SpreadsheetDocumentType)EmbeddedResourceCache.ht(1496));
            var workbookPart = document.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();
            var workbookStylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
            workbookStylesPart.Stylesheet = new Stylesheet();
            var sharedStringTablePart = workbookPart.AddNewPart<SharedStringTablePart>();
            sharedStringTablePart.SharedStringTable = new SharedStringTable();
            document.WorkbookPart.Workbook.AppendChild(new Sheets());

            return document;
        }

        /// <summary>
        /// Adds a worksheet part with empty SheetData and registers it in Sheets with the next
        /// sheet id and a unique name; BuildSheetData fills the returned SheetData.
        /// </summary>
        public SheetData CreateNewSheet(string sheetName, WorkbookPart workbookpart) {
            var worksheetPart = workbookpart.AddNewPart<WorksheetPart>();

            var sheetData = new SheetData();
            worksheetPart.Worksheet = new Worksheet(sheetData);

            var sheets = workbookpart.Workbook.GetFirstChild<Sheets>();
            var sheet = new Sheet {Id = workbookpart.GetIdOfPart(worksheetPart)};
            var sheetId = nextSheetId;
            nextSheetId = sheetId + EmbeddedResourceCache.ht(1508);
            sheet.SheetId = (uint)sheetId;
            sheet.Name = MakeUniqueSheetName(sheetName);
            sheets.Append(sheet);

            return worksheetPart.Worksheet.GetFirstChild<SheetData>();
        }

        /// <summary>
        /// Draws the element tree into a sparse map of row index to column index to cell. Rows and
        /// their cells are then written in ascending order, as SpreadsheetML expects them sorted,
        /// and each column that asked for a width gets one Column entry.
        /// </summary>
        public void BuildSheetData(WorkbookPart workBookPart, SheetData sheetData, MergeCells mergeCells, DocumentFormat.OpenXml.Spreadsheet.Columns columns, Hyperlinks hyperlinks, ExcelPosition startPosition, bool convertNullToEmpty, ExportElement processedData) {
            var rows = new Dictionary<int, Dictionary<int, Cell>>();
            var columnWidths = new Dictionary<int, double>();

            DrawElement(workBookPart, mergeCells, hyperlinks, startPosition.Column, startPosition.Row, convertNullToEmpty, processedData, rows, columnWidths);

            if (rows != null) {
                var sortedRow = rows.OrderBy(x => x.Key);
                foreach (var rowItem in sortedRow) {
                    var row = CreateRow(rowItem.Key);
                    var sortedCell = rowItem.Value.OrderBy(x => x.Key).Select(c => c.Value);
                    row.Append(sortedCell);
                    sheetData.AppendChild(row);
                }
            }
            if (columns != null) {
                foreach (var columnWidth in columnWidths) {
                    // Min equals Max, so each entry sizes exactly one column, with the width
                    // converted from pixels by PixelsToExcelWidth.
                    columns.AppendChild(new DocumentFormat.OpenXml.Spreadsheet.Column {Min = (uint)columnWidth.Key, Max = (uint)columnWidth.Key, Width = PixelsToExcelWidth(columnWidth.Value), CustomWidth = EmbeddedResourceCache.ht(1520) != 0});
                }
            }
        }
        public Row CreateRow(int rowIndex) {
            var row = new Row {RowIndex = (uint)rowIndex};
            return row;
        }

        /// <summary>
        /// The text is held inline in the cell and bypasses the shared string table and its index
        /// map.
        /// </summary>
        public Cell CreateInlineStringCell(int columnIndex, int rowIndex, string value) {
            var reference = GetOrAddColumnName(columnIndex);

            var cell = new Cell
                           {
                               DataType = (CellValues)EmbeddedResourceCache.ht(1524),
                               CellReference = string.Format(ResourceLoader.ie(179), reference, rowIndex),
                               InlineString = new InlineString {Text = new Text {Text = value}}
                           };
            return cell;
        }

        /// <summary>
        /// Writes one shared string item per key, in the map's enumeration order, which has to
        /// match the indexes GetOrAddSharedString handed out. Run it after every sheet is built.
        /// </summary>
        public void BuildSharedString(WorkbookPart workBookPart) {
            if (sharedStrings == null) {
                return;
            }

            var rootElement = workBookPart.SharedStringTablePart.SharedStringTable;

            foreach (var sharedString in sharedStrings) {
                rootElement.Append(new SharedStringItem(new Text(sharedString.Key)));
            }

            rootElement.Save();
        }

        /// <summary>
        /// Replaces the stylesheet's fill, font, cell format, numbering format and border lists
        /// with the collected entries and saves. Cells refer to these entries by position, and
        /// calling this before the last sheet is built would leave out styles added later.
        /// </summary>
        public void BuildStyle(WorkbookPart workBookPart) {
            if (fillIds == null) {
                return;
            }

            var stylesPart = workBookPart.WorkbookStylesPart;
            var stylesheet = stylesPart.Stylesheet;
            stylesheet.Fills = new Fills();

            foreach (var fill in fills) {
                stylesheet.Fills.Append(fill.Value);
            }

            stylesheet.Fonts = new Fonts();
            foreach (var font in fonts) {
                stylesheet.Fonts.Append(font.Value);
            }

            stylesheet.CellFormats = new CellFormats();

            foreach (var cellFormat in cellFormats) {
                stylesheet.CellFormats.Append(cellFormat.Value);
            }

            stylesheet.NumberingFormats = new NumberingFormats();

            foreach (var numberingFormat in numberingFormats) {
                stylesheet.NumberingFormats.Append(numberingFormat.Value);
            }

            stylesheet.Borders = new Borders();

            foreach (var border in borders) {
                stylesheet.Borders.Append(border.Value);
            }
            stylesheet.Save();
        }

        /// <summary>
        /// Builds the four side elements from their arrays and appends them as left, right, top,
        /// bottom and then diagonal, the child order the border element's schema requires.
        /// </summary>
        public static Border CreateBorder(string[] topProperty, string[] rightProperty, string[] bottomProperty, string[] leftProperty) {
            var top = CreateBorderProperty(ResourceLoader.ie(622), topProperty);
            var right = CreateBorderProperty(ResourceLoader.ie(629), rightProperty);
            var bottom = CreateBorderProperty(ResourceLoader.ie(640), bottomProperty);
            var left = CreateBorderProperty(ResourceLoader.ie(653), leftProperty);
            var diagonal = new DiagonalBorder();

            var border = new Border();
            border.Append(left);
            border.Append(right);
            border.Append(top);
            border.Append(bottom);
            border.Append(diagonal);
            return border;
        }

        /// <summary>
        /// Returns zero, one or two cell elements. The title goes at startIndex. The description
        /// goes one step further down when a title was added, or at startIndex when there is no
        /// title. Example: both texts set with startIndex 3 put the title on row 3 and the
        /// description on row 3 advanced by that step.
        /// </summary>
        public static List<ExportElement> BuildTitleDescription(int startIndex, string titleText, StyleAttributes titleStyle, string descriptionText, StyleAttributes descriptionStyle) {
            var result = new List<ExportElement>();

            if (!string.IsNullOrEmpty(titleText)) {
                var titleCell = new CellElement
                                    {
                                        RowIndex = startIndex,
                                        Value = titleText,
                                        Style = titleStyle
                                    };
                startIndex += EmbeddedResourceCache.ht(1624);

                result.Add(titleCell);
            }

            if (!string.IsNullOrEmpty(descriptionText)) {
                var descriptionCell = new CellElement
                                          {
                                              RowIndex = startIndex,
                                              Value = descriptionText,
                                              Style = descriptionStyle,
                                          };
                result.Add(descriptionCell);
            }
            return result;
        }

        /// <summary>
        /// A null array gives a bare side element with no style or colour. A non-null array must
        /// have exactly the expected length or ArgumentOutOfRangeException is thrown. Its entries
        /// give the colour and style, and an empty colour yields a Color element with no RGB.
        /// </summary>
        public static BorderPropertiesType CreateBorderProperty(string position, string[] property) {
            var result = CreateBorderPosition(position);

            if (property == null) {
                return result;
            }

            if (property == null || property.Length != EmbeddedResourceCache.ht(1628)) {
                throw new ArgumentOutOfRangeException(ResourceLoader.ie(662), ResourceLoader.ie(679));
            }

            var color = property[EmbeddedResourceCache.ht(1632)];
            var style = property[EmbeddedResourceCache.ht(1636)];

            result = AddStyle(result, style);

            var borderColor = color != string.Empty ? new Color {Rgb = new HexBinaryValue {Value = color}} : new Color();

            result.Append(borderColor);

            return result;
        }

        /// <summary>
        /// Maps one of four style names to a border style; any other name leaves Style unset, so
        /// the side carries only its colour.
        /// </summary>
        public static BorderPropertiesType AddStyle(BorderPropertiesType borderProperty, string style) {
            if (style == ResourceLoader.ie(770)) {
                borderProperty.Style = (BorderStyleValues)EmbeddedResourceCache.ht(1648);
            } else if (style == ResourceLoader.ie(789)) {
                borderProperty.Style = (BorderStyleValues)EmbeddedResourceCache.ht(1652);
            } else if (style == ResourceLoader.ie(800)) {
                borderProperty.Style = (BorderStyleValues)EmbeddedResourceCache.ht(1656);
            } else if (style == ResourceLoader.ie(813)) {
                borderProperty.Style = (BorderStyleValues)EmbeddedResourceCache.ht(1660);
            }
            return borderProperty;
        }

        /// <summary>
        /// Maps the four side names that CreateBorder passes to their elements; any other name
        /// gives a DiagonalBorder.
        /// </summary>
        public static BorderPropertiesType CreateBorderPosition(string position) {
            if (position == ResourceLoader.ie(622)) {
                return new TopBorder();
            }
            if (position == ResourceLoader.ie(629)) {
                return new RightBorder();
            }
            if (position == ResourceLoader.ie(640)) {
                return new BottomBorder();
            }
            if (position == ResourceLoader.ie(653)) {
                return new LeftBorder();
            }
            return new DiagonalBorder();
        }
        /// <summary>
        /// Tables and sub-reports call back into this method for their children, so the tree is
        /// drawn depth first. Element types not listed in the switch produce no cells.
        /// </summary>
        public void DrawElement(WorkbookPart workBookPart, MergeCells mergeCells, Hyperlinks hyperlinks, int columnPosition, int rowPosition, bool convertNullToEmpty, ExportElement element, Dictionary<int, Dictionary<int, Cell>> rows, Dictionary<int, double> columnWidths) {
            var elementType = element.GetElementType();
            switch (elementType) {
                case ExportElementType.Table:
                    DrawTable(workBookPart, mergeCells, hyperlinks, columnPosition, rowPosition, convertNullToEmpty, (TableElement)element, rows, columnWidths);
                    break;
                case ExportElementType.Cell:
                    DrawCell(workBookPart, mergeCells, hyperlinks, columnPosition, rowPosition, convertNullToEmpty, (CellElement)element, rows, columnWidths);
                    break;
                case ExportElementType.Image:
                    DrawImage(workBookPart, columnPosition, rowPosition, convertNullToEmpty, (ImageElement)element, rows, columnWidths);
                    break;
                case ExportElementType.Sub:
                    DrawSubReport(workBookPart, mergeCells, hyperlinks, columnPosition, rowPosition, convertNullToEmpty, (SubElement)element, rows, columnWidths);
                    break;
            }
        }

        /// <summary>
        /// Removes the characters a pattern matches, truncates to the maximum length, and counts
        /// earlier sheets with the same cleaned name before recording this one. Above a threshold
        /// the count becomes a suffix, and if the name plus count would be too long, the name is
        /// first cut by the suffix length. Example: the third sheet cleaning to the same name sees
        /// a count of 2.
        /// </summary>
        public string MakeUniqueSheetName(string sheetName) {
            var charactersOfSheetName = Regex.Replace(sheetName, ResourceLoader.ie(826), string.Empty);

            charactersOfSheetName = charactersOfSheetName.Length > maxSheetNameLength ? charactersOfSheetName.Substring(EmbeddedResourceCache.ht(1668), maxSheetNameLength) : charactersOfSheetName;

            var sheetCount = sheetNames.Count(x => x == charactersOfSheetName);

            sheetNames.Add(charactersOfSheetName);

            if (sheetCount > EmbeddedResourceCache.ht(1672)) {
                var suffix = string.Format(ResourceLoader.ie(876), sheetCount);
                if (string.Format(ResourceLoader.ie(859), charactersOfSheetName, sheetCount).Length > maxSheetNameLength) {
                    charactersOfSheetName = charactersOfSheetName.Substring(EmbeddedResourceCache.ht(1676), charactersOfSheetName.Length - suffix.Length);
                }
                charactersOfSheetName = string.Format(ResourceLoader.ie(179), charactersOfSheetName, suffix);
            }

            return charactersOfSheetName;
        }

        /// <summary>
        /// Returns the column-to-cell map for a row, creating and registering an empty map on first
        /// access.
        /// </summary>
        public Dictionary<int, Cell> GetSheetRow(Dictionary<int, Dictionary<int, Cell>> rows, int rowIndex) {
            if (rows.TryGetValue(rowIndex, out var row)) {
                return row;
            }

            row = new Dictionary<int, Cell>();
            rows.Add(rowIndex, row);
            return row;
        }

        /// <summary>
        /// Column letters are computed once per index and reused for the lifetime of the generator.
        /// </summary>
        public string GetOrAddColumnName(int columnIndex) {
            if (columnNames.TryGetValue(columnIndex, out var columnName)) {
                return columnName;
            }
            columnName = GetExcelColumnName(columnIndex);
            columnNames.Add(columnIndex, columnName);
            return columnName;
        }

        /// <summary>
        /// Builds the name from its last character backwards. Each pass takes a remainder of the
        /// shifted value, prepends the character that many places past a base character, and
        /// reduces the value, until the value falls to the loop bound.
        /// </summary>
        public static string GetExcelColumnName(int columnNumber) {
            var dividend = Convert.ToInt32((char)EmbeddedResourceCache.ht(1680));
            var modulo = EmbeddedResourceCache.ht(1684);
            var value = columnNumber;

            var columnName = new StringBuilder(string.Empty);
            while (value > EmbeddedResourceCache.ht(1704)) {
                modulo = (value - EmbeddedResourceCache.ht(1688)) % EmbeddedResourceCache.ht(1692);

                columnName.Insert(EmbeddedResourceCache.ht(1696), Convert.ToChar(dividend + modulo));
                value = (value - modulo) / EmbeddedResourceCache.ht(1700);
            }
            return columnName.ToString();
        }

        /// <summary>
        /// A linear conversion: subtract an offset from the pixel count, divide by a factor, then
        /// add a constant.
        /// </summary>
        public double PixelsToExcelWidth(double pixels) {
            return ((pixels - EmbeddedResourceCache.hw(1708)) / EmbeddedResourceCache.hw(1716)) + EmbeddedResourceCache.hw(1724);
        }

        /// <summary>
        /// Keeps the largest width requested per column and ignores null widths or widths at or
        /// below a bound. Example: requests of 80, 120 and 100 for one column leave 120.
        /// </summary>
        public void AddColumnWidth(Dictionary<int, double> columnWidths, int index, double? columnWidth) {
            if (columnWidth == null || columnWidth.Value <= EmbeddedResourceCache.hw(1732)) {
                return;
            }

            if (!columnWidths.TryGetValue(index, out var existedWidth)) {
                columnWidths.Add(index, columnWidth.Value);
            } else {
                if (columnWidth.Value > existedWidth) {
                    columnWidths[index] = columnWidth.Value;
                }
            }
        }
        /// <summary>
        /// Returns the index text for a string and adds new strings with the map's current count;
        /// since the empty string is seeded, the first new text gets "1". A null key makes the
        /// dictionary throw ArgumentNullException.
        /// </summary>
        public string GetOrAddSharedString(string key) {
            if (sharedStrings.TryGetValue(key, out var result)) {
                return result;
            }
            result = sharedStrings.Count.ToString();
            sharedStrings.Add(key, result);

            return result;
        }

        /// <summary>
        /// Each id is set together with its apply flag only when it is nonzero, so a zero id leaves
        /// that attribute out. Alignment is set in every case, with wrap, vertical and horizontal
        /// values.
        /// </summary>
        public CellFormat CreateCellFormat(uint borderId = 0, uint fontId = 0, uint fillId = 0, uint numFormatId = 0, string align = null, string verticalAlign = null, bool wrapText = false) {
            var format = new CellFormat();
            if (borderId != 0) {
                format.BorderId = borderId;
                format.ApplyBorder = EmbeddedResourceCache.ht(1740) != 0;
            }

            if (fontId != 0) {
                format.FontId = fontId;
                format.ApplyFont = EmbeddedResourceCache.ht(1744) != 0;
            }

            if (fillId != 0) {
                format.FillId = fillId;
                format.ApplyFill = EmbeddedResourceCache.ht(1748) != 0;
            }

            if (numFormatId != 0) {
                format.NumberFormatId = numFormatId;
                format.ApplyNumberFormat = EmbeddedResourceCache.ht(1752) != 0;
            }

            format.Alignment = new Alignment {WrapText = wrapText, Vertical = GetVerticalAlignment(verticalAlign), Horizontal = GetHorizontalAlignment(align)};
            format.ApplyAlignment = EmbeddedResourceCache.ht(1756) != 0;

            return format;
        }

        /// <summary>
        /// Empty text gives a default value. Three names map to set values, the first being the
        /// same text CreateBorderPosition uses for the right side, and any other text gets a
        /// fallback value.
        /// </summary>
        public HorizontalAlignmentValues GetHorizontalAlignment(string alignment) {
            if (string.IsNullOrEmpty(alignment)) {
                return (HorizontalAlignmentValues)EmbeddedResourceCache.ht(1760);
            }
            if (alignment == ResourceLoader.ie(629)) {
                return (HorizontalAlignmentValues)EmbeddedResourceCache.ht(1764);
            }
            if (alignment == ResourceLoader.ie(887)) {
                return (HorizontalAlignmentValues)EmbeddedResourceCache.ht(1768);
            }
            if (alignment == ResourceLoader.ie(900)) {
                return (HorizontalAlignmentValues)EmbeddedResourceCache.ht(1772);
            }
            return (HorizontalAlignmentValues)EmbeddedResourceCache.ht(1776);
        }

        /// <summary>
        /// Empty text gives a default value. The texts CreateBorderPosition uses for top and bottom
        /// map to their own values, and anything else gets a fallback value.
        /// </summary>
        public VerticalAlignmentValues GetVerticalAlignment(string alignment) {
            if (string.IsNullOrEmpty(alignment)) {
                return (VerticalAlignmentValues)EmbeddedResourceCache.ht(1780);
            }
            if (alignment == ResourceLoader.ie(622)) {
                return (VerticalAlignmentValues)EmbeddedResourceCache.ht(1784);
            }
            if (alignment == ResourceLoader.ie(640)) {
                return (VerticalAlignmentValues)EmbeddedResourceCache.ht(1788);
            }

            return (VerticalAlignmentValues)EmbeddedResourceCache.ht(1792);
        }
    }
}
