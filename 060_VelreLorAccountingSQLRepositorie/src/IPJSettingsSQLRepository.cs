namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the PJ settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IPJSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
