/*
 * Models a rectangular report part placed on a grid, holding an opaque content object, and tests
 * its position against other parts. Edges come from StartX/StartY plus Width/Height, not from
 * PosX/PosY, though the constructor sets both pairs equal. SameRowWith and SameColumnWith record
 * each matching part in OnRow or OnColumn as a side effect, while OverlapWith and PointInside only
 * test.
 */
using System.Collections.Generic;

namespace MelsaLor.Exporting
{
    public class ReportPartContentElement
    {
        private int posX;
        private int posY;
        private int height;
        private int width;
        private int startX;
        private int startY;
        private List<ReportPartContentElement> onRow;
        private List<ReportPartContentElement> onColumn;
        private bool _onGroup;
        private readonly object _reportPartContent;

        public ReportPartContentElement(int posX, int posY, int height, int width, object reportPartContent)
        {
            this.PosX = posX;
            this.PosY = posY;
            this.StartX = posX;
            this.StartY = posY;
            this.Height = height;
            this.Width = width;
            OnRow = new List<ReportPartContentElement>();
            OnColumn = new List<ReportPartContentElement>();
            _reportPartContent = reportPartContent;
        }

        public int PosX
        {
            get { return posX; }
            set { posX = value; }
        }

        public int PosY
        {
            get { return posY; }
            set { posY = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// Edges use half-open spans: Left and Top are inside the part, while Right and Bottom are
        /// one past its last cell.
        /// </summary>
        public int Left { get { return StartX; } }

        public int Right { get { return StartX + Width; } }

        public int Top { get { return StartY; } }

        public int Bottom { get { return StartY + Height; } }

        public int StartX
        {
            get { return startX; }
            set { startX = value; }
        }

        public int StartY
        {
            get { return startY; }
            set { startY = value; }
        }

        public List<ReportPartContentElement> OnRow
        {
            get { return onRow; }
            set { onRow = value; }
        }

        public List<ReportPartContentElement> OnColumn
        {
            get { return onColumn; }
            set { onColumn = value; }
        }

        public bool OnGroup
        {
            get { return _onGroup; }
            set { _onGroup = value; }
        }

        public bool SameRowWith(ReportPartContentElement reportB)
        {
            // Rows are shared when the vertical spans intersect, and parts that only touch do not
            // count: with this Top 0 and Height 2 (Bottom 2), a reportB with Top 2 shares no row.
            // Each true call appends reportB again, so repeated calls add duplicates.
            if (reportB.Top >= this.Bottom || reportB.Bottom <= this.Top)
            {
                return false;
            }

            OnRow.Add(reportB);
            return true;
        }

        public bool OverlapWith(ReportPartContentElement reportB)
        {
            // Both axes must intersect strictly, so rectangles sharing only an edge or a corner do
            // not overlap.
            bool isOverlap = (
                this.Right > reportB.Left && this.Left < reportB.Right && // horizontal
                this.Top < reportB.Bottom && this.Bottom > reportB.Top);
            return isOverlap;
        }

        public bool SameColumnWith(ReportPartContentElement reportB)
        {
            // Same test as SameRowWith on the horizontal axis, with matches appended to OnColumn.
            if ((reportB.Right <= this.Left) || (reportB.Left >= this.Right))
            {
                return false;
            }

            OnColumn.Add(reportB);
            return true;
        }

        public object GetReportPartContent()
        {
            return _reportPartContent;
        }

        public bool PointInside(int i, int j)
        {
            // i is the vertical coordinate, checked against Top/Bottom, and j the horizontal one,
            // checked against Left/Right; with Top 1, Height 2, Left 3 and Width 1, (2,3) is
            // inside and (3,3) is not.
            if (this.Top <= i && this.Bottom > i && this.Left <= j && this.Right > j)
            {
                return true;
            }

            return false;
        }
    }
}
