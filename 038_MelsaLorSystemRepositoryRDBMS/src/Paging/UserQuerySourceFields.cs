using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    /// <summary>
    /// Criteria keys of the user list; each field names the IZ_User column and the parameter it binds.
    /// </summary>
    public static class UserQuerySourceFields
    {
        [ColumnName("A.[UserName]"), Parameter("Keyword")]
        public const string KeyWord = "KeyWord";
        [ColumnName("A.[IsUserAdmin]"), Parameter("IsUserAdmin")]
        public const string IsUserAdmin = "IsUserAdmin";
        [ColumnName("A.[UserGroup]"), Parameter("IsUserInGroupAdmin")]
        public const string IsUserInGroupAdmin = "IsUserInGroupAdmin";
        [ColumnName("A.[UserGroup]"), Parameter("IsUserInGroupOther")]
        public const string IsUserInGroupOther = "IsUserInGroupOther";
    }
}
