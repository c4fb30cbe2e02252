/*
 * Renders the report layout grid as an HTML table by supplying the table, row, cell and margin
 * elements that the ManagePosition base class works with. BuildMergeTable walks a rectangular
 * block of grid cells, placing each part once with its span and padding uncovered cells with plain
 * cells. Margin cells and rows are sized at eight pixels per grid step.
 */
using HtmlTags;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting.Html
{
    public class ManageHtmlPosition : ManagePosition
    {
        // Pixels per layout grid step, across and down.
        private const int WIDTH = 8;
        private const int HEIGHT = 8;

        public ManageHtmlPosition(List<ReportPartContentElement> partList)
            : base(partList)
        {
        }

        protected override dynamic GetTable()
        {
            return new HtmlTag("table");
        }

        protected override dynamic GetRow()
        {
            return new HtmlTag("tr").Attr("valign", "top");
        }

        protected override dynamic GetCell(int colspan = 1, int rowspan = 1)
        {
            var td = new HtmlTag("td");
            // Span attributes are written only when above one, since HTML treats a missing span as
            // one.
            if (colspan > 1) td = td.Attr("colspan", colspan);
            if (rowspan > 1) td = td.Attr("rowspan", rowspan);
            return td;
        }

        protected override void BuildMergeTable(dynamic table, List<ReportPartContentElement> completedPart, int top, int bottom, int left, int right)
        {
            for (int i = top; i < bottom; i++)
            {
                dynamic tr = GetRow();
                for (int j = left; j < right; j++)
                {
                    // A part that covers this cell matches, so cells inside an earlier part's
                    // span get no filler cells.
                    ReportPartContentElement contentElem = completedPart.FirstOrDefault(item => item.Top <= i && i < item.Top + item.Height && item.Left <= j && j < item.Left + item.Width);
                    if (contentElem != null)
                    {
                        // Only the part's top-left corner emits the spanning cell. For a part at
                        // Top 0, Left 0, Width 2, Height 2 in a three-column block, row 0 gets the
                        // 2x2 cell plus one filler, and row 1 gets only one filler.
                        if (contentElem.Top == i && contentElem.Left == j)
                        {
                            tr.Append(GetCell(contentElem.Width, contentElem.Height).Append(contentElem.GetReportPartContent()));
                        }
                    }
                    else
                    {
                        tr.Append(GetCell(1, 1));
                    }
                }
                table.Append(tr);
            }
        }

        protected override dynamic GetMarginLeft(int size)
        {
            dynamic td = GetCell();
            // Min, max and plain width are all set to pin the column, so size 3 gives exactly
            // 24px.
            var width = size * WIDTH;
            td.Style("min-width", string.Format("{0}px", width));
            td.Style("width", string.Format("{0}px", width));
            td.Style("max-width", string.Format("{0}px", width));
            return td;
        }

        protected override dynamic GetMarginTop(int size)
        {
            dynamic tr = GetRow();
            var height = size * HEIGHT;
            tr.Style("min-height", string.Format("{0}px", height));
            return tr;
        }
    }
}
