using MelsaLor.Framework.Constants;

namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// A grid part's GridStyle values (its generalInfo "view"), as GridStyle names them.
    /// </summary>
    public static class GridStyleConstants
    {
        public const string DetailedGrid = GridStyle.Drilldown;
        public const string PivotTable = GridStyle.Pivot;
        public const string HorizontalGrid = GridStyle.Horizontal;
        public const string VerticalGrid = GridStyle.Vertical;
    }
}
