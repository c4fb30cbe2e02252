/*
 * Chart type names as string constants, each equal to its member name, such as "Line" or
 * "Sparkline". Being const, the values are compiled into the code that reads them, so changing one
 * means rebuilding that code.
 */
namespace MelsaLor.Framework.Constants
{
    public static class ChartType
    {
        public const string Line = "Line";
        public const string Column = "Column";
        public const string Bar = "Bar";
        public const string Area = "Area";
        public const string Pie = "Pie";
        public const string Funnel = "Funnel";
        public const string Donut = "Donut";
        public const string Combination = "Combination";
        public const string TreeMap = "TreeMap";
        public const string HeatMap = "HeatMap";
        public const string Bubble = "Bubble";
        public const string Scatter = "Scatter";
        public const string Waterfall = "Waterfall";
        public const string Sparkline = "Sparkline";
    }
}
