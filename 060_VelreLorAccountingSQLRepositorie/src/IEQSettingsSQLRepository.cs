namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the EQ settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IEQSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
