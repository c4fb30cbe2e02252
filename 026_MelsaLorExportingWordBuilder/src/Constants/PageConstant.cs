namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Paging of the drill-down tables: rows per table, columns per page, loop steps.
    /// </summary>
    public static class PageConstant
    {
        public const int MaxRowPerPage = 50;
        public const int TimeIncrement = 1;
        public const int MaxColumnPerPageCutOff = 10;
        public const int IntervalBody = 1;
    }
}
