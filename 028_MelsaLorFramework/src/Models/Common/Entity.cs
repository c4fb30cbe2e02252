using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models.Common
{
    /// <summary>
    /// Base of every model stored in the system repository: its key, who created and changed it and
    /// when, and what the repository is to do with it.
    /// </summary>
    public abstract class Entity
    {
        [EntityKey]
        [EntityMember]
        public Guid Id { get; set; }

        [EntityMember]
        public DateTime? Created { get; set; }

        [EntityMember]
        public string CreatedBy { get; set; }

        [EntityMember]
        public DateTime? Modified { get; set; }

        [EntityMember]
        public string ModifiedBy { get; set; }

        public EntityState State { get; set; }

        /// <summary>
        /// Clears the key, so the entity is stored as a new one (used when copying).
        /// </summary>
        public virtual void ResetId()
        {
            Id = Guid.Empty;
        }

        /// <summary>
        /// Clears the change state, so a copied entity carries no pending change of its source.
        /// </summary>
        public virtual void ResetState()
        {
            State = default(EntityState);
        }
    }
}
