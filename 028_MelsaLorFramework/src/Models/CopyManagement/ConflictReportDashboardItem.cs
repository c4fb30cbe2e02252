using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.CopyManagement
{
    /// <summary>
    /// Represents a conflict item in the response body of CopyTo report.
    /// </summary>
    public class ConflictReportDashboardItem
    {
        /// <summary>
        /// Categories starts out empty, so an item with no conflicting categories serializes an
        /// empty list and not null.
        /// </summary>
        public ConflictReportDashboardItem()
        {
            this.Categories = new List<Category>();
        }

        /// <summary>
        /// Gets or sets the nullable Guid TenantId.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// Gets or sets the TenantName string.
        /// </summary>
        public string TenantName { get; set; }

        /// <summary>
        /// Gets or sets the list of Category.
        /// This is a list of report category.
        /// </summary>
        public List<Category> Categories { get; set; }

        /// <summary>
        /// Gets or sets the Checked property.
        /// This checked variable determines if the conflict is selected or not.
        /// If Checked is true then the conflict item is selected otherwise it is not checked.
        /// </summary>
        public bool Checked { get; set; }
    }
}
