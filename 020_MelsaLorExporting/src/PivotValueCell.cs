namespace MelsaLor.Exporting
{
    /// <summary>
    /// A pivot cell as the Excel pivot builder writes it: its type (which picks its format
    /// settings), text, field, spans, decimals, percent and text style.
    /// </summary>
    public class PivotValueCell
    {
        public string Type { get; set; }
        public string Value { get; set; }
        public string FieldName { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColSpan { get; set; } = 1;
        public int? Decimals { get; set; }
        public decimal? Percent { get; set; }
        public object TextStyle { get; set; }
    }
}
