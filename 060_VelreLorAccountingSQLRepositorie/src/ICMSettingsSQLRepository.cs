namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the CM settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface ICMSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
