namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the AP settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IAPSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
