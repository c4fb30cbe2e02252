namespace MelsaLor.Exporting.Html.Builder
{
    public static class HtmlBuilderFactory
    {
        /// <summary>
        /// An empty type yields null. Any unknown type falls back to the chart builder, not an
        /// error.
        /// </summary>
        public static IHtmlPartBuilder CreateBuilder(string builderType)
        {
            switch (builderType)
            {
                case Framework.Constants.PartType.GRID: return new HtmlGridBuilder();
                case Framework.Constants.PartType.CHART: return new HtmlChartBuilder();
                case Framework.Constants.PartType.FORM: return new HtmlFormBuilder();
                case Framework.Constants.PartType.MAP: return new HtmlMapBuilder();
                case Framework.Constants.PartType.GAUGE: return new HtmlGaugeBuilder();
                case Framework.Constants.PartType.TEXT: return new HtmlTextBuilder();
                case "":
                    return null;
                default: return new HtmlChartBuilder();
            }
        }
    }
}
