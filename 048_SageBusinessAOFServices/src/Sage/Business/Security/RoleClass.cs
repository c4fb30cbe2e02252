/*
 * Maps one row of the role entity to a plain object and back. Text goes through
 * SecurityEntities.Text and the Displayed and SystemRole flags through Flag. GetIdFromName
 * resolves a role name to its id. RoleServices holds the loaded object and passes StoreValues to
 * the base Write on save.
 */
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// A security role.
    /// </summary>
    public class RoleClass
    {
        public const string RoleIdColumn = "SecurityRoleId";
        /// <summary>The role's name column, in the roles table and in the relation rows that name a role.</summary>
        public const string RoleIdentifierName = "RoleName";
        public const string DescriptionColumn = "Description";
        public const string DisplayedColumn = "Displayed";
        public const string SystemRoleColumn = "SystemRole";
        public const string RoleGuidColumn = "RoleGUID";

        public string SecurityRoleId { get; set; }
        public string RoleName { get; set; }
        public string Description { get; set; }
        public bool Displayed { get; set; }
        public bool SystemRole { get; set; }
        public string RoleGUID { get; set; }

        /// <summary>
        /// A null or DBNull cell gives a null string or false. A row that lacks any listed column
        /// makes the indexer throw.
        /// </summary>
        public void LoadValues(DataRow row)
        {
            SecurityRoleId = SecurityEntities.Text(row[RoleIdColumn]);
            RoleName = SecurityEntities.Text(row[RoleIdentifierName]);
            Description = SecurityEntities.Text(row[DescriptionColumn]);
            Displayed = SecurityEntities.Flag(row[DisplayedColumn]);
            SystemRole = SecurityEntities.Flag(row[SystemRoleColumn]);
            RoleGUID = SecurityEntities.Text(row[RoleGuidColumn]);
        }

        internal void StoreValues(DataRow row)
        {
            row[RoleIdColumn] = SecurityRoleId;
            row[RoleIdentifierName] = RoleName;
            row[DescriptionColumn] = Description;
            row[DisplayedColumn] = Displayed;
            row[SystemRoleColumn] = SystemRole;
            row[RoleGuidColumn] = RoleGUID;
        }

        /// <summary>
        /// Null for a null name or when no role has it; when several rows match, the first row's id
        /// is returned. SecurityServices uses this to turn role names into ids for membership
        /// checks.
        /// </summary>
        public static string GetIdFromName(IEntityService entityService, string roleName)
        {
            return SecurityEntities.Lookup(entityService, SecurityEntities.Role, RoleIdentifierName, roleName, RoleIdColumn);
        }
    }
}
