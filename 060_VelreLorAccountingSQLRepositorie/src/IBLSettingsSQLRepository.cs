namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the BL settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IBLSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
