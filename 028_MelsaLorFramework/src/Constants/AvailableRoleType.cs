namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The access right of list role.
    /// </summary>
    public enum AvailableRoleType
    {
        /// <summary>
        /// The accessible role
        /// </summary>
        Access = 0,

        /// <summary>
        /// The scheduling role
        /// </summary>
        Scheduling = 1,

        // Roles whose users may manage others' access rights.
        ManageUserAccessRights = 2
    }
}
