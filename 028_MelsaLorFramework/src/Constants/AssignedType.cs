namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Starts at one, so default(AssignedType) is 0, which matches no named member.
    /// </summary>
    public enum AssignedType
    {
        /// <summary>Label of a permission that is neither role nor user bound.</summary>
        All = Everyone,

        Everyone = 1,
        Role = 2,
        User = 3,
        UsersOrRolesWithTheseRights = 4,
        UsersExceptTheseUsers = 5,
        Tenant = 6,
        CreatedByUser = 7,
        ShareEveryone = Everyone,
        Role_And_User = UsersOrRolesWithTheseRights,
    }
}
