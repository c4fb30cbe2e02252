using System;

namespace MelsaLor.Framework.Models.ImportManagement.External.Report
{
    /// <summary>
    /// Adds the ID of the new report to the per-file result.
    /// </summary>
    public class ExternalImportReportResponse : ExternalImportResponse
    {
        public ExternalImportReportResponse() { }

        /// <summary>
        /// New teltera report ID if the external report file is imported successfully.
        /// </summary>
        public Guid? ReportId { get; set; }
    }
   
}
