/*
 * Extends PagedRequest with optional tenant, report and dashboard ids plus a global flag. The
 * nullable ids stay null unless they are set, and IsGlobal defaults to false.
 */
using System;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.Framework.Models
{
    public class SharingRoleUserParameter : PagedRequest
    {
        private Guid? tenantId;
        public Guid? TenantId
        {
            get { return tenantId; }
            set { tenantId = value; }
        }

        private Guid? reportId;
        public Guid? ReportId
        {
            get { return reportId; }
            set { reportId = value; }
        }

        private Guid? dashboardId;
        public Guid? DashboardId
        {
            get { return dashboardId; }
            set { dashboardId = value; }
        }

        private bool isGlobal;
        public bool IsGlobal
        {
            get { return isGlobal; }
            set { isGlobal = value; }
        }
    }
}
