using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Repository for EQ Settings via SQL.
    /// </summary>
    public class EQSettingsSQLRepository : SQLRepositoryBase, IEQSettingsSQLRepository, IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Constructor for EQSettingsSQLRepository.
        /// </summary>
        /// <param name="connection">Sage SQL connection</param>
        /// <param name="server">Sage persistent storage server.</param>
        public EQSettingsSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <summary>
        /// Get the EQ settings via SQL.
        /// </summary>                        
        public GuidRecord GetSettings()
        {
            // Settings are a single row. The whole view is read from offset 0 with no row limit
            // and only the first row is returned, so the view must hold at least one row.
            return ExecuteInTransaction(
                transaction =>
                {
                    var result = Sage.ALLAREL.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.SelectList(transaction, 0, int.MaxValue);
                    return result[0];
                });
        }
    }
}
