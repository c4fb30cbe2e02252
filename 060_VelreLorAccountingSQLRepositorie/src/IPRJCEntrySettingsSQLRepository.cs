namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the PRJCEntry settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IPRJCEntrySettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
