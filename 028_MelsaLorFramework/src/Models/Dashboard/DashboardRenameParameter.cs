using System;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models.Dashboard
{
    /// <summary>
    /// The parameter used for requesting to rename a dashboard.
    /// </summary>
    public class DashboardRenameParameter
    {
        /// <summary>
        /// The raw name is stored untrimmed. Only the getter trims it.
        /// </summary>
        private string dashboardName;

        /// <summary>
        /// The requested dashboard identifier.
        /// </summary>
        public Guid? DashboardId { get; set; }

        /// <summary>
        /// The tenant identifier.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// The new dashboard name.
        /// </summary>
        public string Name
        {
            get
            {
                var name = this.dashboardName;
                // For example, " Sales " is read back as "Sales". A null name stays null, and a
                // name of spaces only is read back as empty.
                return name?.Trim();
            }

            set => this.dashboardName = value;
        }

        /// <summary>
        /// The datetime when the report was last modified.
        /// </summary>
        [TelteraJsonIgnore]
        public DateTime Modified { get; set; }
    }
}
