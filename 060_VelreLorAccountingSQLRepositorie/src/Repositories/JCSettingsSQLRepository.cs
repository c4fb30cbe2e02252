/*
 * Reads the job cost control settings header through ExecuteInTransaction. GetSettings returns the
 * same record as a GuidRecord for the generic settings call.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the job cost settings (cost controls) from the SQL side.
    /// </summary>
    public class JCSettingsSQLRepository : SQLRepositoryBase, IJCSettingsSQLRepository
    {
        public JCSettingsSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <inheritdoc />
        public JCM_MASTER__JC_COST_CONTROLS_VIEW GetJCSettings()
        {
            return ExecuteInTransaction(transaction => JCM_MASTER__JC_COST_CONTROLS_VIEW.SelectHeader(transaction));
        }

        /// <inheritdoc />
        public GuidRecord GetSettings()
        {
            // Hands on to GetJCSettings, so each call runs a fresh query, and the view row is
            // returned as a GuidRecord.
            return GetJCSettings();
        }
    }
}
