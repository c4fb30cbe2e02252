namespace MelsaLor.Exporting.Word.Builder
{
    public static class WordBuilderFactory
    {
        public static IWordPartBuilder CreateBuilder(string builderType)
        {
            // Matching is exact and case-sensitive; each call returns a new builder instance.
            switch (builderType)
            {
                case "grid":
                    return new WordGridBuilder();
                case "chart":
                    return new WordChartBuilder();
                case "form":
                    return new WordFormBuilder();
                case "map":
                    return new WordMapBuilder();
                case "gauge":
                    return new WordGaugeBuilder();
                case "text":
                    return new WordTextBuilder();
            }

            // Any other kind, including null or a different letter case, falls through to the
            // chart builder instead of failing.
            return new WordChartBuilder();
        }
    }
}
