namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the PRBLDist settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IPRBLDistSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
