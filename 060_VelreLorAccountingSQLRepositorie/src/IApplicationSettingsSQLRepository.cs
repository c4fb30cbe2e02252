using SQL = Sage.SQL;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the application settings repository.
    /// </summary>
    public interface IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        SQL.GuidRecord GetSettings();
    }
}
