/*
 * Data holder for one export run: identity, header and footer text, page setting, a list of
 * ExportData parts and the report or dashboard definition. All members are settable properties
 * with no checks.
 */
using System;
using System.Collections.Generic;

using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Models.Exporting
{
    public class ExportContext
    {
        public ExportContext()
        {
        }

        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Header { get; set; }
        public string Footer { get; set; }
        public string TitleDescription { get; set; }
        public ExportSetting Setting { get; set; }
        public decimal TimestampOffset { get; set; }
        /// <summary>
        /// Stays null after construction, so callers must create the list before adding parts.
        /// </summary>
        public List<ExportData> Data { get; set; }
        public string UserTenantName { get; set; }
        public bool IsExportDashboard { get; set; }
        public bool IsExportDashboardPart { get; set; }
        public string SubReportId { get; set; }
        /// <summary>
        /// Nullable, so it stays null until a date is set.
        /// </summary>
        public DateTime? CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public ExportReportDefinition ExportReportDefinition { get; set; }
        public ExportDashboardDefinition ExportDashboardDefinition { get; set; }
    }
}
