namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// Names read from a pivot cell (its span properties) and the suffix of a ratio value.
    /// </summary>
    public static class BitLitteral
    {
        public const string ROWSPAN = nameof(PivotValueCell.RowSpan);
        public const string COLLSPAN = nameof(PivotValueCell.ColSpan);
        public const string RATIO_FORMAT = "%";
    }
}
