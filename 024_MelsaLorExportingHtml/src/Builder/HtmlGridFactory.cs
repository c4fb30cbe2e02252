/*
 * Maps a grid style string to a new HTML grid builder, testing the four known style constants in
 * turn so the first match wins.
 */
using System;

namespace MelsaLor.Exporting.Html.Builder
{
    public static class HtmlGridFactory
    {
        public static BaseHtmlGridBuilder CreateGridBuilder(string gridStyle)
        {
            // Static string.Equals compares ordinally and case-sensitively, so a style that
            // differs only in letter case does not match.
            if (string.Equals(gridStyle, GridStyleConstants.DetailedGrid))
            {
                return new HtmlGridDrillDownBuilder();
            }
            if (string.Equals(gridStyle, GridStyleConstants.PivotTable))
            {
                return new HtmlPivotTableBuilder();
            }
            if (string.Equals(gridStyle, GridStyleConstants.HorizontalGrid))
            {
                return new HtmlHorizontalGridBuilder();
            }
            if (string.Equals(gridStyle, GridStyleConstants.VerticalGrid))
            {
                return new HtmlVerticalGridBuilder();
            }
            // Any unmatched style yields null rather than an exception, so callers must check the
            // result before building.
            return null;
        }
    }
}
