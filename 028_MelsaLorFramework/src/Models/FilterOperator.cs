/*
 * A filter operator entity with a name and label that are trimmed on read, the id of its operator
 * group, and whether it accepts a parameter; a null name or label reads back as null.
 */
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraFilterOperator")]
    public class FilterOperator : Entity
    {
        private string name;
        private string label;

        [EntityMember]
        public string Name
        {
            get { return name?.Trim(); }
            set { name = value; }
        }

        [EntityMember]
        public Guid OperatorGroupId { get; set; }

        [EntityMember]
        public string Label
        {
            get { return label?.Trim(); }
            set { label = value; }
        }

        [EntityMember]
        public bool AllowParameter { get; set; }
    }
}
