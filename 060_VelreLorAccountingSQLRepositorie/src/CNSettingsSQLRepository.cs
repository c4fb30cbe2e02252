using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// This class represents an CNSettingsSQLRepository that can be
    /// used to retrieve the CN Settings for a corresponding company.
    /// </summary>
    public class CNSettingsSQLRepository : SQLRepositoryBase, ICNSettingsSQLRepository, IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CNSettingsSQLRepository"/> module.
        /// </summary>
        /// <param name="connection">The data of this repository.</param>
        /// <param name="server">The server of this repository.</param>
        public CNSettingsSQLRepository(ISQLConnection connection, IServer server)
            : base(connection, server) { }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public GuidRecord GetSettings()
        {
            // The callback's result is returned directly. Handling of an absent contracts settings
            // record is left entirely to the caller.
            return ExecuteInTransaction(transaction =>
            {
                // Read through the supplied transaction so the query of the contracts settings
                // view runs within it. Unlike the other modules, this view is not under a MASTER
                // prefix.
                return CNS_SETTINGS__CN_SETTINGS_VIEW.SelectHeader(transaction);
            });
        }
    }
}
