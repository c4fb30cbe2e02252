namespace Sage.Business.Reporting
{
    /// <summary>
    /// How a report is put out.
    /// </summary>
    public class ReportPrintOptions
    {
        public enum ExportFormat
        {
            Pdf,
            Excel,
            Excel_2007_Data,
            Text,
            Rtf,
            Word,
            Html32
        }
    }
}
