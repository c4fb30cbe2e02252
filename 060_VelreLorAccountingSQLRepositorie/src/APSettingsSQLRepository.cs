using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// This class represents an APSettingsSQLRepository that can be
    /// used to retrieve the AP Settings for a corresponding company.
    /// </summary>
    public class APSettingsSQLRepository : SQLRepositoryBase, IAPSettingsSQLRepository, IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="APSettingsSQLRepository"/> module.
        /// </summary>
        /// <param name="connection">The data of this repository.</param>
        /// <param name="server">The server of this repository.</param>
        public APSettingsSQLRepository(ISQLConnection connection, IServer server)
            : base(connection, server) { }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public GuidRecord GetSettings()
        {
            // Whatever the callback yields is handed straight back to the caller. Nothing here
            // checks for a missing record or converts the result, so callers must handle an empty
            // read themselves.
            return ExecuteInTransaction(transaction =>
            {
                // Pass the supplied transaction so this read of the payables controls view runs
                // inside it. The view holds the company-wide payables settings.
                return APM_MASTER__AP_CONTROLS_VIEW.SelectHeader(transaction);
            });
        }
    }
}
