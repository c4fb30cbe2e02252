/*
 * Builds a Word (OpenXML) table layout from positioned report parts by overriding ManagePosition's
 * factory methods for tables, rows, cells and margin spacers. BuildMergeTable scans a grid region
 * row by row, emitting a spanning cell at each part's top-left corner, a vertical-merge
 * continuation cell on each lower row the part covers, and an empty cell where no part lies.
 * Column spans use GridSpan and row spans use VerticalMerge.
 */
namespace MelsaLor.Exporting.Word
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Builder;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Wordprocessing;

    public class ManageWordPosition : ManagePosition
    {
        public ManageWordPosition(List<ReportPartContentElement> partList)
            : base(partList)
        { }

        protected override void BuildMergeTable(object table, List<ReportPartContentElement> completedPart, int top, int bottom, int left, int right)
        {
            // Bounds are half-open: rows top to bottom-1 and columns left to right-1 are visited.
            // If parts overlap, the first matching part in completedPart wins.
            for (var i = top; i < bottom; i++)
            {
                dynamic row = GetRow();
                for (var j = left; j < right; j++)
                {
                    var stImage = completedPart.FirstOrDefault(n => n.Top <= i && i < n.Top + n.Height && n.Left <= j && j < n.Left + n.Width);
                    if (stImage != null)
                    {
                        // For example, a part at Top 0, Left 0, Width 2, Height 2 gives row 0 one
                        // cell with GridSpan 2 and VerticalMerge Restart, and row 1 one cell with
                        // GridSpan 2 and VerticalMerge Continue.
                        if (stImage.Top == i)
                        {
                            if (stImage.Left == j)
                            {
                                var cell = GetCell(stImage.Width, stImage.Height);
                                cell.AppendChild(stImage.GetReportPartContent());
                                row.AppendChild(cell);
                            }
                        }

                        // Only the part's left column appends anything. The other columns it
                        // covers append no cell, because the GridSpan already fills them.
                        if (stImage.Top != i)
                        {
                            if (stImage.Left == j)
                            {
                                row.AppendChild(GetCell(true, stImage.Width, stImage.Height));
                            }
                        }
                    }
                    else
                    {
                        row.AppendChild(GetCell());
                    }
                }

                ((dynamic)table).AppendChild(row);
            }
        }

        protected object GetCell(bool isNext, int colspan = 1, int rowspan = 1)
        {
            TableCell tableCell = new TableCell { TableCellProperties = new TableCellProperties() };
            // A span of 1 adds no GridSpan or VerticalMerge, so single cells stay plain.
            if (colspan > 1)
            {
                GridSpan gridSpan = new GridSpan { Val =  Convert.ToInt32(colspan) }; 
                tableCell.TableCellProperties.AppendChild(gridSpan);
            }

            if (rowspan > 1)
            {
                // Restart opens a vertical merge on the part's first row, and Continue joins the
                // later rows to it.
                tableCell.TableCellProperties.VerticalMerge = new VerticalMerge()
                {
                    Val = isNext ? MergedCellValues.Continue : MergedCellValues.Restart
                };
            }

            return tableCell;
        }

        protected override dynamic GetCell(int colspan = 1, int rowspan = 1)
        {
            return GetCell(false, colspan, rowspan);
        }

        protected override dynamic GetRow()
        {
            return new TableRow();
        }

        protected override dynamic GetTable()
        {
            return new Table();
        }

        protected override dynamic GetMarginLeft(int size)
        {
            TableCell cell = GetCell(1, 1);
            // This replaces the properties GetCell created, so any span settings would be dropped.
            // With spans of 1 there are none.
            cell.TableCellProperties = new TableCellProperties()
            {
                TableCellWidth = new TableCellWidth() { Width = WordBuilderHelper.PixelsToDxas(size * 5).ToString() }
            };
            return cell;
        }

        protected override dynamic GetMarginTop(int size)
        {
            TableRow row = GetRow();
            TableRowHeight tableRowHeight = new TableRowHeight()
            {
                Val = Convert.ToUInt32(WordBuilderHelper.PixelsToDxas(size * 2))
            };

            // The height element is appended to these new row properties.
            row.TableRowProperties = new TableRowProperties();
            row.TableRowProperties.AppendChild(tableRowHeight);
            return row;
        }
    }
}
