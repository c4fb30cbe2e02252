/*
 * Holds a group name, trimmed on read, and an optional default operator id; FilterOperator records
 * refer to a group through OperatorGroupId.
 */
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraFilterOperatorGroup")]
    public class FilterOperatorGroup : Entity
    {
        private string name;

        public string Name
        {
            get { return name?.Trim(); }
            set { name = value; }
        }
        public Guid? DefaultOperatorId { get; set; }
    }
}
