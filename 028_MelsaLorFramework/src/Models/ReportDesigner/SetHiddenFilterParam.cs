using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Represents a hidden filter parameter.
    /// </summary>
    public class SetHiddenFilterParam
    {
        /// <summary>
        /// Gets or sets the report definition.
        /// </summary>
        /// <value>
        /// The instance of the <see cref="ReportDefinition"/>.
        /// </value>
        public ReportDefinition ReportDefinition { get; set; }

        /// <summary>
        /// Gets or sets the query sources.
        /// </summary>
        /// <value>
        /// The list of <see cref="QuerySource"/>.
        /// </value>
        public List<QuerySource> QuerySources { get; set; }

        /// <summary>
        /// Gets or sets the filter operator groups.
        /// </summary>
        /// <value>
        /// The list of <see cref="ReportFilterOperatorGroup"/>.
        /// </value>
        public List<ReportFilterOperatorGroup> FilterOperatorGroups { get; set; }
    }
}
