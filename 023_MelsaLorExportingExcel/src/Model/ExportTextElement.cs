namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// A text block whose width the part export may cap (null: the export setting's full width).
    /// </summary>
    public class ExportTextElement : TableElement
    {
        public int? MaximumWidthInPixel { get; set; }
    }
}
