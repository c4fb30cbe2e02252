using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// This class represents an BLSettingsSQLRepository that can be
    /// used to retrieve the BL Settings for a corresponding company.
    /// </summary>
    public class BLSettingsSQLRepository : SQLRepositoryBase, IBLSettingsSQLRepository, IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BLSettingsSQLRepository"/> module.
        /// </summary>
        /// <param name="connection">The data of this repository.</param>
        /// <param name="server">The server of this repository.</param>
        public BLSettingsSQLRepository(ISQLConnection connection, IServer server)
            : base(connection, server) { }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public GuidRecord GetSettings()
        {
            // The callback's result passes straight through to the caller. Nothing here guards
            // against the billing settings record being absent.
            return ExecuteInTransaction(transaction =>
            {
                // Pass the supplied transaction so this read of the billing settings view runs
                // within it. Print-time settings come from a different view in another repository.
                return BLM_MASTER__BL_SETTINGS_VIEW.SelectHeader(transaction);
            });
        }
    }
}
