using MelsaLor.Framework.Constants;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Values of UserPermission.AssignedType that InsertAccessRights tells apart.
    /// </summary>
    public static class AccessRightConstants
    {
        public const int USER_ROLE_ATTACHED_VALUE = (int)AssignedType.Role;
    }
}
