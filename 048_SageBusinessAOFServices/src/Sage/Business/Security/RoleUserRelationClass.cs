/*
 * Answers membership questions straight from the role-user entity. Each call queries one role's
 * rows through the entity service given by SetEntityService, which must be set first.
 * AssociationExists scans those rows for the user id.
 */
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// The users that belong to a role.
    /// </summary>
    public class RoleUserRelationClass
    {
        private IEntityService _entityService;

        public void SetEntityService(IEntityService entityService)
        {
            _entityService = entityService;
        }

        /// <summary>The role's members, one row per user.</summary>
        public DataTable GetAssociations(string roleId)
        {
            return SecurityEntities.Rows(_entityService, SecurityEntities.RoleUser, RoleClass.RoleIdColumn, roleId ?? string.Empty);
        }

        public string ChildColumnName()
        {
            return UserClass.UserIdColumn;
        }

        public bool AssociationExists(string roleId, string userId)
        {
            foreach (DataRow row in GetAssociations(roleId).Rows)
            {
                // The == comparison is ordinal. A null userId matches a row whose user cell is
                // empty.
                if (SecurityEntities.Text(row[UserClass.UserIdColumn]) == userId)
                    return true;
            }
            return false;
        }
    }
}
