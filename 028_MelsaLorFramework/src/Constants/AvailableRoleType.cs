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
        ManageUserAccessRights = 2,

        // The names the API's role lists pass: the tenant form's access and scheduling lists,
        // and the role-setup and user-setup lists of available roles (access limits).
        AccessFormPermits = Access,
        ScheduledReportFormPermits = Scheduling,
        Role = 3,
        User = 4
    }
}
