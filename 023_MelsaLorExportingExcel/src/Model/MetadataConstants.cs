namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// Start indexes of the pivot's cloned column headers and value cells: one sheet holds the
    /// whole pivot, so both start at its first column.
    /// </summary>
    public static class MetadataConstants
    {
        public const int PivotSideTotalFirstLabel = 0;
        public const int PivotSideTotalValue = 0;
    }
}
