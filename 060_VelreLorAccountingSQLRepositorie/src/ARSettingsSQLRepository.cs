using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// This class represents an ARSettingsSQLRepository that can be
    /// used to retrieve the AR Settings for a corresponding company.
    /// </summary>
    public class ARSettingsSQLRepository : SQLRepositoryBase, IARSettingsSQLRepository, IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ARSettingsSQLRepository"/> module.
        /// </summary>
        /// <param name="connection">The data of this repository.</param>
        /// <param name="server">The server of this repository.</param>
        public ARSettingsSQLRepository(ISQLConnection connection, IServer server)
            : base(connection, server) { }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public GuidRecord GetSettings()
        {
            // The callback's result is returned unchanged. No check is made here for a missing
            // settings record, so callers see exactly what the select produced.
            return ExecuteInTransaction(transaction =>
            {
                // Use the transaction handed to the callback so this read of the receivables
                // settings view runs within it. The view holds the company-wide receivables
                // settings.
                return ARM_MASTER__AR_SETTINGS_VIEW.SelectHeader(transaction);
            });
        }
    }
}
