namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// All is 0, Access 1, Schedule 2.
    /// </summary>
    public enum UserModeType
    {
        All = 0,
        Access,
        Schedule
    }
}
