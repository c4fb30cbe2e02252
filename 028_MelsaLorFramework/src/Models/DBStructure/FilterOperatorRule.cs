/*
 * Records, for one operator id, whether that operator accepts a null value and whether it takes
 * paired values.
 */
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models.DBStructure
{
    [Entity("TelteraFilterOperatorRule")]
    public class FilterOperatorRule : Entity
    {
        [EntityMember]
        public Guid OperatorId { get; set; }

        [EntityMember]
        public bool AllowNull { get; set; }

        [EntityMember]
        public bool IsPairedValues { get; set; }
    }
}
