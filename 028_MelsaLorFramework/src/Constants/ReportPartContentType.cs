/*
 * String codes for report part content: chart, form, gauge, grid and map use "0" to "4", and
 * layout and analytic parts use "5" to "7".
 */
namespace MelsaLor.Framework.Constants
{
    public struct ReportPartContentType
    {
        public const string ReportRowLayoutPart = "5";
        public const string ReportColumnLayoutPart = "6";
        public const string ReportAnalyticPart = "7";

        public const string Chart = "0";
        public const string Form = "1";
        public const string Gauge = "2";
        public const string Grid = "3";
        public const string Map = "4";
    }
}
