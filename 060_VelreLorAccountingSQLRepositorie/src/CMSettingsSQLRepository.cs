using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// This class represents an CMSettingsSQLRepository that can be
    /// used to retrieve the CM Settings for a corresponding company.
    /// </summary>
    public class CMSettingsSQLRepository : SQLRepositoryBase, ICMSettingsSQLRepository, IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CMSettingsSQLRepository"/> module.
        /// </summary>
        /// <param name="connection">The data of this repository.</param>
        /// <param name="server">The server of this repository.</param>
        public CMSettingsSQLRepository(ISQLConnection connection, IServer server)
            : base(connection, server) { }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public GuidRecord GetSettings()
        {
            // Whatever the select yields is returned unchanged. No check for a missing cash
            // management record is made here, so the caller must handle one.
            return ExecuteInTransaction(transaction =>
            {
                // Use the transaction given to the callback so the cash management settings view
                // is read inside it. The view holds the company-wide cash management settings.
                return CMM_MASTER__CM_SETTINGS_VIEW.SelectHeader(transaction);
            });
        }
    }
}
