/*
 * Builds an Open XML Word table on a fixed grid of layout columns, where each cell can span
 * several columns and rows. The constructor creates the table, its properties and its grid. Rows
 * are added only when a cell first lands in them, and each new row is filled with one empty cell
 * per layout column. BuildCell places a cell by merging. Across columns, it sets a grid span and
 * removes the covered cells. Down rows, it places cells marked with vertical merge. The shared
 * PositionManager maps a logical column to the cell's actual index in its row, which shifts as
 * spans remove cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using QW = DocumentFormat.OpenXml.Wordprocessing;

namespace MelsaLor.Exporting.Word.Builder
{
    public class WordTableBuilder
    {
        /// <summary>
        /// Percent-typed table width, which Open XML counts in fiftieths of a percent, so 5000
        /// fills the full width; it is also divided among the grid columns.
        /// </summary>
        private const int TableWidth = 5000;
        private const string TableStyleId = "TableGrid";

        /// <summary>
        /// Left, right and top cell margin, in inches.
        /// </summary>
        private const double DefaultMargin = 0.05;
        private readonly int _maxLayoutWidth;
        /// <summary>
        /// Tracks per-row column occupancy across every BuildCell call, so later cells in a row
        /// land at the right physical index after earlier spans removed cells.
        /// </summary>
        private readonly PositionManager _positionManager = new PositionManager();
        private readonly QW.Table _table;
        private readonly bool _isMaxSize;

        public WordTableBuilder(int layoutSize, bool isMaxSize = false)
        {
            _isMaxSize = isMaxSize;
            _maxLayoutWidth = layoutSize;
            // Must run after _isMaxSize is assigned, because CreateTable reads it to choose the
            // width type.
            _table = CreateTable(layoutSize);
        }

        public QW.Table ToTable()
        {
            return _table;
        }

        /// <summary>
        /// Append new table cell to proper position(row and column)
        /// </summary>
        /// <param name="positionX">column</param>
        /// <param name="positionY">row</param>
        /// <param name="width">Colspan</param>
        /// <param name="height">Rowspan</param>
        /// <param name="rowHeight">Height in inch</param>
        public QW.TableCell BuildCell(int positionX, int positionY, int width, int height, double rowHeight = 0)
        {
            // Stays null when height is zero or negative, since the loop then never runs.
            QW.TableCell result = null;
            for (var row = 0; row < height; row += 1)
            {
                // Each covered row gets its own cell with the same span, so the vertically merged
                // cells line up. Only the first row passes ignoreOverlapping as true.
                var cell = CreateCell(positionX, positionY + row, width, row == 0, rowHeight);
                if (row == 0)
                {
                    cell.TableCellProperties.VerticalMerge = new QW.VerticalMerge { Val = QW.MergedCellValues.Restart };
                    result = cell;
                }
                else
                {
                    cell.TableCellProperties.VerticalMerge = new QW.VerticalMerge { Val = QW.MergedCellValues.Continue };
                }
            }

            return result;
        }

        private QW.TableCell CreateCell(int x, int y, int width, bool ignoreOverlapping = false, double rowHeight = 0)
        {
            var row = GetTableRow(y, rowHeight);
            // Converts the logical column x into the cell index in this row, accounting for
            // earlier spans.
            var columnPosition = _positionManager.GetPosition(y, x);
            var cell = GetCell(row, columnPosition);
            var cellProperties = new QW.TableCellProperties
            {
                GridSpan = new QW.GridSpan
                {
                    Val = width
                }
            };

            cell.TableCellProperties = cellProperties;

            // The width - 1 cells after this one are removed, so the row keeps one cell spanning
            // width grid columns.
            var stoppedWidth = width - 1;
            var stoppedColumnIndex = columnPosition + 1;
            for (var column = 0; column < width; column += 1)
            {
                // Every covered logical column is recorded against the same physical index, so
                // later lookups in this row resolve correctly.
                _positionManager.UpdateRowState(y, x + column, ignoreOverlapping, columnPosition);
                if (column < stoppedWidth)
                {
                    cell.Parent.Elements<QW.TableCell>().ElementAt(stoppedColumnIndex).Remove();
                }

            }
            return cell;
        }

        private QW.TableRow GetTableRow(int position, double rowHeight = 0)
        {
            // An existing row is returned as is, and rowHeight is then ignored.
            var result = _table.Elements<QW.TableRow>().ElementAtOrDefault(position);
            if (result != null) return result;
            var lastRowPosition = _table.ChildElements.Count(i => i is QW.TableRow);
            // Appends every missing row up to position, and each one gets the same rowHeight. The
            // recursive call then finds the requested row on its first lookup.
            for (var i = lastRowPosition; i <= position; i += 1)
            {
                _table.AppendChild(CreateTableRow(i, rowHeight));
            }

            return GetTableRow(position);
        }

        private QW.TableRow CreateTableRow(int position, double rowHeight = 0)
        {
            var tableRow = new QW.TableRow();
            // The height is a minimum (AtLeast), so content can still grow the row.
            if (rowHeight > 0)
            {
                tableRow.TableRowProperties = tableRow.TableRowProperties ?? new QW.TableRowProperties();
                tableRow.TableRowProperties.AppendChild(new QW.TableRowHeight() { Val = WordBuilderHelper.InchesToDxas(rowHeight), HeightType = QW.HeightRuleValues.AtLeast });
            }
            for (var column = 0; column < _maxLayoutWidth; column += 1)
            {
                // Each cell gets an empty paragraph, because Word requires at least one paragraph
                // in every table cell.
                var cell = tableRow.AppendChild(new QW.TableCell(new QW.Paragraph()));
            }
            // Registers the new row with the position manager so CreateCell can map its columns.
            _positionManager.CreateRowState(position, _maxLayoutWidth);

            return tableRow;
        }

        private QW.TableCell GetCell(QW.TableRow tableRow, int position)
        {
            return tableRow.Elements<QW.TableCell>().ElementAtOrDefault(position);
        }

        private QW.Table CreateTable(int size)
        {
            var result = new QW.Table();
            var tableProperties = new QW.TableProperties();
            var tableStyle = new QW.TableStyle() { Val = TableStyleId };
            QW.TableWidth tableWidth;
            QW.TableLayout tableLayout;
            QW.TableCellMarginDefault tableCellMargin;

            if (!_isMaxSize)
            {
                tableWidth = new QW.TableWidth
                {
                    Width = TableWidth.ToString(),
                    Type = QW.TableWidthUnitValues.Pct
                };
            }
            else
            {
                tableWidth = new QW.TableWidth
                {
                    Width = WordBuilderHelper.InchesToDxas(10).ToString(),
                    Type = QW.TableWidthUnitValues.Dxa
                };
            }

            tableLayout = new QW.TableLayout() { Type = QW.TableLayoutValues.Fixed };
            tableCellMargin = new QW.TableCellMarginDefault()
            {
                TableCellLeftMargin = new QW.TableCellLeftMargin
                {
                    Width = Convert.ToInt16(WordBuilderHelper.InchesToDxas(DefaultMargin)),
                    Type = QW.TableWidthValues.Dxa
                },
                TableCellRightMargin = new QW.TableCellRightMargin
                {
                    Width = Convert.ToInt16(WordBuilderHelper.InchesToDxas(DefaultMargin)),
                    Type = QW.TableWidthValues.Dxa
                },
                TopMargin = new QW.TopMargin { Width = WordBuilderHelper.InchesToDxas(DefaultMargin).ToString(), Type = QW.TableWidthUnitValues.Dxa }
            };

            tableProperties.Append(
                tableStyle,
                tableWidth,
                tableLayout,
                tableCellMargin);

            var table = result.AppendChild(tableProperties);

            var tableGrid = new QW.TableGrid();
            for (var i = 0; i < size; i += 1)
            {
                // Splits TableWidth evenly with integer division. For example, a size of 4 gives
                // four columns of 1250 each.
                tableGrid.Append(new QW.GridColumn() { Width = WordTableBuilder.TableWidth / size + "" });
            }

            var grid = result.AppendChild(tableGrid);

            return result;
        }


    }
}
