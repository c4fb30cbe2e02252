/*
 * Result of saving relationships that starts with Success true and empty RelationshipErrors and
 * Messages. Success stays true until a caller sets it, whatever the lists hold.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    public class SaveRelationshipStatus
    {
        #region Constructors 

        public SaveRelationshipStatus()
        {
            Success = true;
            RelationshipErrors = new List<ItemError>();
            Messages = new List<string>();
        }

        #endregion

        #region Properties

        public bool Success { get; set; }
        public List<ItemError> RelationshipErrors { get; set; }
        public List<string> Messages { get; set; }

        #endregion
    }
}
