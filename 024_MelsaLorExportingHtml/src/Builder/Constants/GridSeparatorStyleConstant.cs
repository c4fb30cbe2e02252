namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// Parts of a grid's separator style (ReportPartGrid.SeparatorStyle).
    /// </summary>
    public static class GridSeparatorStyleConstant
    {
        // Each group level draws its own heading, as the Word export's "single_header".
        public const string INLINE = "single_header";
        public const string INLINE_2 = "single_header_2";
        public const string BOLD = "bold";
    }
}
