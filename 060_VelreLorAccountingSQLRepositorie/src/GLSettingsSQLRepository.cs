using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Repository for GL Settings via SQL.
    /// </summary>
    public class GLSettingsSQLRepository : SQLRepositoryBase, IGLSettingsSQLRepository, IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Constructor for GLSettingsSQLRepository.
        /// </summary>
        /// <param name="connection">Sage SQL connection</param>
        /// <param name="server">Sage persistent storage server.</param>
        public GLSettingsSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <summary>
        /// Get the GL settings.
        /// </summary>
        /// <returns>GL settings.</returns>
        public GuidRecord GetSettings()
        {
            return ExecuteInTransaction(
                transaction =>
                {
                    // Same single-row read as the other settings: skip 0, take int.MaxValue,
                    // return the first row. The fiscal controls view must not be empty.
                    var result = Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.SelectList(transaction, 0, int.MaxValue);
                    return result[0];
                });
        }

        /// <summary>
        /// Get the GL Derived Fields settings.
        /// </summary>
        /// <returns>GL Derived Field settings.</returns>
        public GuidRecord GetDerviedFLDSFSSettings()
        {
            return ExecuteInTransaction(
                transaction =>
                {
                    // Only the first row of the derived fields view is used, and the view must
                    // hold at least one row.
                    var result = Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW.SelectList(transaction, 0, int.MaxValue);
                    return result[0];
                });
        }

        /// <summary>
        /// Gets the GL Account Format settings.
        /// </summary>
        /// <returns>Account Format Settings</returns>
        public GuidRecord GetAccountFormatSettings()
        {
            return ExecuteInTransaction(
                transaction =>
                {
                    // Only the first row of the account format view is used, and the view must
                    // hold at least one row.
                    var result = Sage.ALLAREL.dbo.GLM_MASTER__ACCOUNT_FORMAT_VIEW.SelectList(transaction, 0, int.MaxValue);
                    return result[0];
                });
        }


        /// <summary>
        /// Gets the GL Ledger Settings
        /// </summary>
        /// <returns>Ledger Settings</returns>
        public GuidRecord GetLedgerSettings()
        {
            return ExecuteInTransaction(
                transaction =>
                {
                    // Only the first row of the ledger settings view is used, and the view must
                    // hold at least one row.
                    var result = Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.SelectList(transaction, 0, int.MaxValue);
                    return result[0];
                });
        }

    }
}
