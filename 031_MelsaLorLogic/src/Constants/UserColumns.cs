namespace MelsaLor.Logic
{
    /// <summary>
    /// Keys of the user list's search criteria.
    /// </summary>
    public static class UserColumns
    {
        public const string UserName = "UserName";
        public const string FirstName = "FirstName";
        public const string LastName = "LastName";
    }
}
