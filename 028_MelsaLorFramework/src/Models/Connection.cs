using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// A data source connection the reports read from, stored in the system repository.
    /// </summary>
    [Entity("TelteraConnection")]
    public class Connection : Entity
    {
        public string ConnectionString { get; set; }

        /// <summary>The connection's schema, its query sources grouped by category.</summary>
        public DBSource DBSource { get; set; }

        public List<Relationship> Relationships { get; set; }
    }
}
