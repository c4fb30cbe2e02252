namespace MelsaLor.Logic
{
    /// <summary>
    /// Labels the user logic shows.
    /// </summary>
    public static class CommonUIConstants
    {
        public const string Role = "Role";
        public const string Administrator = "Administrator";
    }
}
