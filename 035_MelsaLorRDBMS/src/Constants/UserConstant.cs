namespace MelsaLor.RDBMS.Constants
{
    /// <summary>
    /// Filter keys of the SQL Server user list. Each field's first attribute names its column and
    /// placeholder; "tags" searches the Admin, Creator and System columns at once.
    /// </summary>
    public static class UserConstant
    {
        [DbDataParameterProperty("[UserName]", "tags")]
        public const string Tags = "tags";

        [DbDataParameterProperty("[UserName]", "admin")]
        public const string Admin = "Admin";

        [DbDataParameterProperty("[CreatedBy]", "creator")]
        public const string Creator = "Creator";

        [DbDataParameterProperty("[EmailAddress]", "system")]
        public const string System = "System";
    }
}
