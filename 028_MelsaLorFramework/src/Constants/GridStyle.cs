/*
 * Grid layout names stored as strings; each value equals its member name, including its casing.
 */
namespace MelsaLor.Framework.Constants
{
    public static class GridStyle
    {
        public const string Vertical = "Vertical";
        public const string Horizontal = "Horizontal";
        public const string Pivot = "Pivot";
        public const string Drilldown = "Drilldown";
        public const string Detail = "Detail";
        public const string DetailWithIndividualTotals = "DetailWithIndividualTotals";
    }
}
