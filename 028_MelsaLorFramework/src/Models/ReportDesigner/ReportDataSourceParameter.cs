using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Represents a <see cref="ReportDataSourceParameter"/>.
    /// </summary>
    public class ReportDataSourceParameter : ReportParameter
    {
        /// <summary>
        /// Gets or sets the tenant identifier.
        /// </summary>
        /// <value>
        /// The tenant identifier.
        /// </value>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// Gets or sets the query source identifier.
        /// </summary>
        /// <value>
        /// The query source identifier.
        /// </value>
        public Guid? QuerySourceId { get; set; }
    }
}
