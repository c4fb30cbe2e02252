namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the PRAutoOvertime settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IPRAutoOvertimeSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
    }
}
