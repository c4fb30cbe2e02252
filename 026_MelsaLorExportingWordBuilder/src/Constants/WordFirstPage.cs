namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Page margins (inches) of a page whose header and footer hold a laid-out table.
    /// </summary>
    public static class WordFirstPage
    {
        public const double FIRST_PAGE_TOP_MARGIN = 0.5;
        public const double FIRST_PAGE_BOTTOM_MARGIN = 0.5;
    }
}
