/*
 * Maps user filter keys to query parameters and columns through QueryCondition attributes, and no
 * key sets a data type.
 */
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.RDBMS.Constants
{
    public static class UserFilterKey
    {
        [QueryCondition("", "", "", ParameterName = "KeyWord")]
        public const string All = "All";

        [QueryCondition("", "", "", ParameterName = "UserName", ColumnName = "UserName")]
        public const string UserName = "UserName";

        [QueryCondition("", "", "", ParameterName = "EmailAddress", ColumnName = "EmailAddress")]
        public const string EmailAddress = "EmailAddress";

        /// <summary>
        /// FullName carries no attribute.
        /// </summary>
        public const string FullName = "FullName";

        /// <summary>
        /// Role binds parameter RoleName to a column named Name.
        /// </summary>
        [QueryCondition("", "", "", ParameterName = "RoleName", ColumnName = "Name")]
        public const string Role = "Role";
    }
}
