using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// This class represents an BLPrintSettingsSQLRepository that can be
    /// used to retrieve the BL Print Settings for a corresponding company.
    /// </summary>
    public class BLPrintSettingsSQLRepository : SQLRepositoryBase, IBLPrintSettingsSQLRepository, IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BLPrintSettingsSQLRepository"/> module.
        /// </summary>
        /// <param name="connection">The data of this repository.</param>
        /// <param name="server">The server of this repository.</param>
        public BLPrintSettingsSQLRepository(ISQLConnection connection, IServer server)
            : base(connection, server) { }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public GuidRecord GetSettings()
        {
            // The value the callback yields is returned as is. Any check for an absent print-time
            // settings record is left to the caller.
            return ExecuteInTransaction(transaction =>
            {
                // Read through the supplied transaction so the query of the billing print-time
                // settings view runs inside it. This is a separate view from the general billing
                // settings one.
                return BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.SelectHeader(transaction);
            });
        }
    }
}
