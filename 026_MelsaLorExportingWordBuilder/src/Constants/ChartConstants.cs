namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Local name of a chart placeholder element, dropped from the body before paging.
    /// </summary>
    public static class ChartConstants
    {
        public const string ContentTag = "chart";
    }
}
