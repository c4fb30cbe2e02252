namespace MelsaLor.Logic
{
    /// <summary>
    /// How the data model reads a report's related data: the command timeout of the reading query,
    /// Timeout.Infinite (-1) by default. DataModelLogic passes it where GetReportRelatedData takes
    /// the part index, and -1 there reads the whole report, which has no parts.
    /// </summary>
    public class ReportReadingSetting
    {
        public int ReadingQueryCommandTimeout { get; set; } = System.Threading.Timeout.Infinite;
    }
}
