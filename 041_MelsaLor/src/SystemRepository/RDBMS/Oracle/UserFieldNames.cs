using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// Criterion keys of the Oracle user list: each names the column it compares and the bind it
    /// reads. AllField searches user name, first name and email at once.
    /// </summary>
    public static class UserFieldNames
    {
        [ColumnName("p.\"UserName\""), Parameter("AllField")]
        public const string AllField = "AllField";

        [ColumnName("p.\"UserName\""), Parameter("UserName")]
        public const string UserName = "UserName";

        [ColumnName("p.\"FirstName\""), Parameter("FirstName")]
        public const string FirstName = "FirstName";

        [ColumnName("p.\"LastName\""), Parameter("LastName")]
        public const string LastName = "LastName";

        [ColumnName("p.\"EmailAddress\""), Parameter("Email")]
        public const string Email = "Email";
    }
}
