/*
 * Holds the input for updating subreports across destination tenants, and a result that pairs a
 * tenant id string with a boolean status.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models.CopyConsole
{
    public class UpdateSubReportInput
    {
        #region Property

        public List<CopyStatus> CopyStatus { get; set; }
        public List<DestinationTenant> Tenants { get; set; }
        public List<ReportDefinition> ReportDefinitions { get; set; }

        #endregion
        public string TenantIdEdited { get; set; }
    }

    public class UpdateSubReportStatus
    {
        #region Property

        /// <summary>
        /// False is also the value when nothing assigns it.
        /// </summary>
        public bool Status { get; set; }
        public string TenantId { get; set; }

        #endregion
    }

}
