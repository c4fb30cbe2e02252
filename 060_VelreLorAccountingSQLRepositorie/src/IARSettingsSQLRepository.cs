namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the AR settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IARSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
