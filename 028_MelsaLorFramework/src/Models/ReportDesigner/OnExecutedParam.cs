using System.Collections.Generic;
using System.Data.SqlClient;
using MelsaLor.Framework.Components.QueryExpressionTree;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Represents an <see cref="OnExecutedParam"/>
    /// </summary>
    public class OnExecutedParam
    {
        /// <summary>
        /// Gets or sets the query tree.
        /// </summary>
        /// <value>
        /// The instance of the <see cref="QueryTree"/>.
        /// </value>
        public QueryTree QueryTree { get; set; }

        /// <summary>
        /// Gets or sets the records.
        /// </summary>
        /// <value>
        /// The list of Records
        /// </value>
        public List<IDictionary<string, object>> Records { get; set; }
    }
}
