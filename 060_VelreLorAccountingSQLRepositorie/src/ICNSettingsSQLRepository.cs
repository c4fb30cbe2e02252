namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the CN settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface ICNSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
