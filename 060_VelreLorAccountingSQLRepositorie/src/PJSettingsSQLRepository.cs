using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Repository for PJ Settings via SQL.
    /// </summary>
    public class PJSettingsSQLRepository : SQLRepositoryBase, IPJSettingsSQLRepository, IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Constructor for PJSettingsSQLRepository.
        /// </summary>
        /// <param name="connection">Sage SQL connection</param>
        /// <param name="server">Sage persistent storage server.</param>
        public PJSettingsSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <summary>
        /// Get the PJ settings.
        /// </summary>
        /// <returns>PJ settings.</returns>
        public GuidRecord GetSettings()
        {
            return ExecuteInTransaction(
                transaction =>
                {
                    // This reads the header record with SelectHeader rather than listing rows and
                    // taking the first, as the other settings repositories do.
                    var result = Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.SelectHeader(transaction);
                    return result;
                });
        }
    }
}
