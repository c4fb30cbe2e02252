namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// A grid part's GridStyle values, as the Word export's grid factory matches them.
    /// </summary>
    public static class GridStyleConstants
    {
        public const string DetailedGrid = "drilldown";
        public const string PivotTable = "pivot";
        public const string HorizontalGrid = "horizontal";
        public const string VerticalGrid = "vertical";
    }
}
