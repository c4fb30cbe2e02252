/*
 * Import response that also carries the id of the imported dashboard, null when none is set.
 */
using System;

namespace MelsaLor.Framework.Models.ImportManagement.External.Dashboard
{
    public class ExternalImportDashboardResponse : ExternalImportResponse
    {
        public ExternalImportDashboardResponse() {}

        public Guid? DashboardId { get; set; }
    }
}
