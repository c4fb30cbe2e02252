/*
 * Holds the inputs for one export: which dashboard or report to export and which part, the
 * filters, definitions and session values to use, and whether export permission is checked.
 */
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Exporting
{
    public class ExportRequest
    {
        public ExportRequest()
        {
            // Permission checking is on by default, so a caller must set this to false to skip it.
            this.CheckExportPermission = true;
        }
        #region Properties

        /// <summary>
        /// True whenever DashboardID has a value, even if ReportID is also set.
        /// </summary>
        public bool IsExportDashboard
        {
            get { return this.DashboardID.HasValue; }
        }

        public Guid? DashboardID { get; set; }
        public Guid? DashboardPartID { get; set; }
        public Guid? ReportID { get; set; }
        public Guid? DraftID { get; set; }
        public Guid? ReportPartId { get; set; }

        public List<FilterItem> Filters { get; set; }
        public string FileSessionKey { get; set; }
        public ReportDefinition ReportDefinition { get; set; }
        public DashboardDefinition DashboardDefinition { get; set; }
        /// <summary>
        /// Not nullable, so it stays 0 unless a caller sets it.
        /// </summary>
        public int DashboardPartIndex { get; set; }

        public Guid? TenantId { get; set; }
        public List<FilterItem> SubReportFilters { get; set; }

        public string QueryString { get; set; }
        public string Token { get; set; }
        public string RootPath { get; set; }

        public bool CheckExportPermission { get; set; }
        #endregion Properties
    }
}
