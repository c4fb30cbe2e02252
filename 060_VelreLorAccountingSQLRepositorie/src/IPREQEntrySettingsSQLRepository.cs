namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the PREQEntry settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IPREQEntrySettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
