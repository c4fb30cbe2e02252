/*
 * Pairs a success flag with the saved role's details.
 */
using MelsaLor.Framework.Models.DBStructure;


namespace Dashboard.Core.Models
{
    public class SavedRoleResult
    {
        public bool success { get; set; }
        public RoleDetail role { get; set; }
    }
}
