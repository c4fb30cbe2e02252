/*
 * Maps a report part type string to a new HTML part builder on each call. The empty string yields
 * null. Any other unmatched value, null included, falls back to a chart builder.
 */
namespace MelsaLor.Exporting.Html.Builder
{
    public static class HtmlBuilderFactory
    {
        public static IHtmlPartBuilder CreateBuilder(string builderType)
        {
            switch (builderType)
            {
                case Framework.Constants.ReportPartType.Grid: return new HtmlGridBuilder();
                case Framework.Constants.ReportPartType.Chart: return new HtmlChartBuilder();
                case Framework.Constants.ReportPartType.Form: return new HtmlFormBuilder();
                case Framework.Constants.ReportPartType.Map: return new HtmlMapBuilder();
                case Framework.Constants.ReportPartType.Gauge: return new HtmlGaugeBuilder();
                case Framework.Constants.ReportPartType.Text: return new HtmlTextBuilder();
                case "":
                    return null;
                // Unknown part types are drawn as charts rather than rejected.
                default: return new HtmlChartBuilder();
            }
        }
    }
}
