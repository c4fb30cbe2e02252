namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// A report's audit trail, read from its AuditData JSON (GetReportListById); no member of it is read.
    /// </summary>
    public class AuditTrail
    {
    }
}
