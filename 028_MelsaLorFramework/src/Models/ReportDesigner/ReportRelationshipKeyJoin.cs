/*
 * Records one key join in a relationship: the join and foreign query sources, the field on each
 * side that is matched, and the operator between them. Each member marked EntityMember is a
 * persisted column.
 */
using System;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Stored as the TelteraRelationshipKeyJoin entity. Each member marked EntityMember is a
    /// persisted column.
    /// </summary>
    [Entity("TelteraRelationshipKeyJoin")]
    public class ReportRelationshipKeyJoin : Entity
    {
        [EntityMember]
        public Guid RelationshipId { get; set; }

        [EntityMember]
        public Guid JoinQuerySourceId { get; set; }

        [EntityMember]
        public Guid ForeignQuerySourceId { get; set; }

        [EntityMember]
        public Guid JoinFieldId { get; set; }

        [EntityMember]
        public Guid ForeignFieldId { get; set; }

        /// <summary>
        /// Operator is held as free text, and nothing here checks its value.
        /// </summary>
        [EntityMember]
        public string Operator { get; set; }
    }
}
