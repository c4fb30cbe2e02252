/*
 * Maps a grid style name to a new grid builder instance, comparing case-insensitively, so "Pivot"
 * and "PIVOT" both yield a pivot table builder.
 */
namespace MelsaLor.Exporting.Word.Builder
{
    public static class WordGridFactory
    {
        public static BaseWordGridBuilder CreateGridBuilder(string gridStyle)
        {
            if (string.Equals("pivot", gridStyle, System.StringComparison.OrdinalIgnoreCase))
                return new WordPivotTableBuilder();
            if (string.Equals("drilldown", gridStyle, System.StringComparison.OrdinalIgnoreCase))
                return new WordDrillDownTableBuilder();
            if (string.Equals("horizontal", gridStyle, System.StringComparison.OrdinalIgnoreCase))
                return new WordHorizontalGridBuilder();
            if (string.Equals("vertical", gridStyle, System.StringComparison.OrdinalIgnoreCase))
                return new WordVerticalGridBuilder();
            // Unrecognised, empty or null styles end here; a null style matches no branch because
            // string.Equals returns false for it, so callers must check for null.
            return null;
        }
    }
}
