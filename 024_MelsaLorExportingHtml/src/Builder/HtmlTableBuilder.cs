/*
 * Lays out content on an HTML table grid with a fixed number of columns and merges grid cells into
 * rowspan and colspan blocks. Rows are created on demand, each with one td per column plus a
 * narrow trailing td. A PositionManager keeps per-row state that maps a grid column to the td
 * index after earlier merges removed cells. Place blocks with BuildCell, then call ToTable.
 */
namespace MelsaLor.Exporting.Html.Builder
{
    using global::HtmlTags;

    using System.Linq;

    public class HtmlTableBuilder
    {
        private const int maxWidth = 100;

        private readonly int _layoutSize;

        private readonly TableTag _table;

        private readonly PositionManager _rowManager = new PositionManager();

        public HtmlTableBuilder(int layoutSize)
        {
            _layoutSize = layoutSize;
            _table = new TableTag();
            _table.Attr("width", string.Format("{0}%", 98));
        }

        /// <summary>
        /// Appends one more empty row after the existing ones before returning. With rows 0 and 1
        /// built it adds row 2, so each call adds another row to the same table.
        /// </summary>
        public TableTag ToTable()
        {
            var rowsCount = _table.Children.Count<TableRowTag>();
            _table.Append(BuildRow(rowsCount));
            return _table;
        }

        /// <summary>
        /// Places a block of width columns by height rows at (positionX, positionY). The first
        /// row's cell is kept as the reference cell and gets the rowspan, while the covered cells
        /// in the later rows are removed. Returns the reference cell, or an empty tag when height
        /// is 0.
        /// </summary>
        public HtmlTag BuildCell(int positionX, int positionY, int width, int height, double rowHeight = 0)
        {
            var result = HtmlTag.Empty();
            for (var i = 0; i < height; i += 1)
            {
                var isFirstRow = i == 0;
                var cell = BuildCell(positionX, positionY + i, width, isFirstRow, rowHeight);
                if (isFirstRow)
                {
                    var attr = cell.Attr("rowspan", height);
                    result = cell;
                }
            }

            return result;
        }

        private HtmlTag BuildCell(int x, int y, int w, bool isReferenceCell = false, double h = 0)
        {
            // Get row
            var row = GetRow(y, h);

            // Evaluate to position
            var position = _rowManager.GetPosition(y, x);

            // Get cell
            var cell = row.GetCell(position);

            // Set content position
            var spannedCells = cell.Attr("colspan", w);

            // Set horizontal alignment
            cell.Attr("align", "center");

            // Update state
            var removeCellCount = isReferenceCell ? w - 1 : w;
            // Repeated RemoveAt at one index deletes successive cells as they shift left. For w =
            // 3 at position p, the reference row keeps p and removes two cells at p + 1, and a
            // covered row removes three cells at p.
            var startPosition = isReferenceCell ? position + 1 : position;
            for (var i = 0; i < w; i += 1)
            {
                // Records every covered grid column in row y's state, with the td position and
                // whether this is the reference row.
                _rowManager.UpdateRowState(y, x + i, isReferenceCell, position);
                if (i < removeCellCount)
                {
                    cell.Parent.Children.RemoveAt(startPosition);
                }
            }

            return cell;
        }

        private TableRowTag GetRow(int index, double height = 0d)
        {
            // Finds the index-th TableRowTag. If the row is missing, it appends rows from the
            // current count up to index and retries once, and the height applies only to the rows
            // created here.
            var row = _table.Children.ElementAtOrDefault<TableRowTag>(index);
            if (row != null)
            {
                return row;
            }

            var rowsCount = _table.Children.Count(x => x is TableRowTag);

            for (var i = rowsCount; i <= index; i += 1)
            {
                _table.Append(BuildRow(i, height));
            }

            return GetRow(index, height);
        }

        /// <summary>
        /// Every grid cell but the last gets width 100 / _layoutSize percent; with 4 columns the
        /// first three get 25%. A 1% td is appended afterwards, and row state is registered under
        /// index.
        /// </summary>
        private HtmlTag BuildRow(int index, double height = 0d)
        {
            var row = new TableRowTag();

            for (var i = 0; i < this._layoutSize; i += 1)
            {
                var cell = new HtmlTag("td");
                if (i != this._layoutSize - 1)
                {
                    cell.Attr("width", string.Format("{0}%", (double)maxWidth / this._layoutSize));
                }

                if (height > 0)
                {
                    cell.Attr("height", string.Format("{0}%", height));
                }

                row.Append(cell);
            }

            var tempCell = new HtmlTag("td");
            tempCell.Attr("width", string.Format("{0}%", 1));
            var tempCellz = row.Append(tempCell);

            _rowManager.CreateRowState(index, this._layoutSize);
            return row;
        }
    }
}
