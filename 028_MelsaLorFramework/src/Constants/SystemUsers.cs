namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Built-in user names; User.IsSystemAdmin recognises AdminName.
    /// </summary>
    public static class SystemUsers
    {
        public const string AdminName = "SysAdmin";
    }
}
