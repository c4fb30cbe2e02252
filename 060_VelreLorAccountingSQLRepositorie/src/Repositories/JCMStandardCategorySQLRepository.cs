/*
 * Lists every standard job cost category in one query run through the base class's
 * ExecuteInTransaction, with no filter applied.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the standard job cost categories from the SQL side.
    /// </summary>
    public class JCMStandardCategorySQLRepository : SQLRepositoryBase, IJCMStandardCategorySQLRepository
    {
        public JCMStandardCategorySQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <inheritdoc />
        public List<JCM_MASTER__STANDARD_CATEGORY_Thin> GetList()
        {
            // No filtering or sorting happens here, so the order is whatever SelectList returns.
            return ExecuteInTransaction(transaction => JCM_MASTER__STANDARD_CATEGORY_Thin.SelectList(transaction));
        }
    }
}
