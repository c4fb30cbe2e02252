using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Core
{
    /// <summary>
    /// Starting values of report-field variables.
    /// </summary>
    internal static class ReportFieldConstants
    {
        // No grouping field yet.
        public static readonly ReportField ReportFieldDefaultEmpty = null;
    }
}
