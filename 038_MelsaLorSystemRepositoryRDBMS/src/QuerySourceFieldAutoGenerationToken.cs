using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// A token of the fields generated for a report's query sources; the report's tokens go when
    /// its default section is saved.
    /// </summary>
    [Entity("TelteraQuerySourceFieldAutoGenerationToken")]
    public class QuerySourceFieldAutoGenerationToken : Entity
    {
        [EntityMember]
        public Guid ReportId { get; set; }
    }
}
