namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the PRCMEntry settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IPRCMEntrySettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
