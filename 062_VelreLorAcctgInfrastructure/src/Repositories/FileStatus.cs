namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Status of a file operation; its Success value (0) is the primary key number that PRXStatusRepository fetches by.
    /// </summary>
    public enum FileStatus
    {
        Success = 0
    }
}
