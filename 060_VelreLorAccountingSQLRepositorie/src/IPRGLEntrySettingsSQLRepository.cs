namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the PRGLEntry settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IPRGLEntrySettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
