/*
 * Holds an optional tenant Guid, a tenant unique name string and a dashboard Guid.
 */
using System;

namespace MelsaLor.Framework.Models.CopyConsole
{
    public class LoadDashboard
    {
        public LoadDashboard()
        {
        }
        /// <summary>
        /// TenantId is nullable and reads null when unset, whereas DashboardId defaults to
        /// Guid.Empty; TenantUniqueName is kept exactly as given, untrimmed.
        /// </summary>
        private Guid? _tenantId;

        public Guid? TenantId
        {
            get { return this._tenantId; }
            set { this._tenantId = value; }
        }

        private string _tenantUniqueName;

        public string TenantUniqueName
        {
            get { return this._tenantUniqueName; }
            set { this._tenantUniqueName = value; }
        }

        private Guid _dashboardId;

        public Guid DashboardId
        {
            get { return this._dashboardId; }
            set { this._dashboardId = value; }
        }
    }
}
