namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the BLPrint settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IBLPrintSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
