/*
 * Lists every standard cost code in one query run through the base class's ExecuteInTransaction,
 * with no filter applied.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the standard cost codes from the SQL side.
    /// </summary>
    public class JCMStandardCostCodeSQLRepository : SQLRepositoryBase, IJCMStandardCostCodeSQLRepository
    {
        public JCMStandardCostCodeSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <inheritdoc />
        public List<JCM_MASTER__STANDARD_COST_CODE_Thin> GetList()
        {
            // No filtering or sorting happens here, so the order is whatever SelectList returns.
            return ExecuteInTransaction(transaction => JCM_MASTER__STANDARD_COST_CODE_Thin.SelectList(transaction));
        }
    }
}
