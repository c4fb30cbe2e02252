namespace MelsaLor.Exporting.Word.Builder
{
    public static class WordGridFactory
    {
        public static BaseWordGridBuilder CreateGridBuilder(string gridStyle)
        {
            if ("pivot" == gridStyle)
                return new WordPivotTableBuilder();
            if ("drilldown" == gridStyle)
                return new WordDrillDownTableBuilder();
            if ("horizontal" == gridStyle)
                return new WordHorizontalGridBuilder();
            if ("vertical" == gridStyle)
                return new WordVerticalGridBuilder();
            return null;
        }
    }
}
