/*
 * Maps a report part type name to a new Word builder for that kind of part.
 */
namespace MelsaLor.Exporting.Word.Builder
{
    public static class WordBuilderFactory
    {
        /// <summary>
        /// Matching is ordinal and case-sensitive, so a differently cased name reaches the fallback
        /// below.
        /// </summary>
        public static IWordPartBuilder CreateBuilder(string builderType)
        {
            // Matches the engine's part types exactly; each call returns a new builder instance.
            switch (builderType)
            {
                case Framework.Constants.ReportPartType.Grid:
                    return new WordGridBuilder();
                case Framework.Constants.ReportPartType.Chart:
                    return new WordChartBuilder();
                case Framework.Constants.ReportPartType.Form:
                    return new WordFormBuilder();
                case Framework.Constants.ReportPartType.Map:
                    return new WordMapBuilder();
                case Framework.Constants.ReportPartType.Gauge:
                    return new WordGaugeBuilder();
                case Framework.Constants.ReportPartType.Text:
                    return new WordTextBuilder();
            }

            // Any value no case matches gets a chart builder rather than an exception, so callers
            // always receive a builder.
            return new WordChartBuilder();
        }
    }
}
