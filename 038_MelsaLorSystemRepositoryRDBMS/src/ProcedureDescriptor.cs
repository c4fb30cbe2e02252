using System.Collections.Generic;
using MelsaLor.Framework.Models;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// A stored procedure offered as a query source, stored in JSON in its DynamicProcedure
    /// configuration. Unlike a view's, its Id is kept as text and parsed when the source is listed.
    /// </summary>
    public class ProcedureDescriptor
    {
        public string Id { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public List<QuerySourceField> Fields { get; set; }
    }
}
