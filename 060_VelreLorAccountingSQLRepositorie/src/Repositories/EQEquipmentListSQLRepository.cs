using System.Collections.Generic;
using Sage.BISQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Implementation of the equipment's list in the SQL side.
    /// </summary>
    public class EQEquipmentListSQLRepository : IEQEquipmentListSQLRepository
    {
        /// <summary>
        /// Returns every equipment row, without filtering, paging or sorting.
        /// </summary>
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="EQEquipmentListSQLRepository"/> class.
        /// </summary>
        /// <param name="connect">The connect.</param>
        /// <param name="server">The server.</param>
        public EQEquipmentListSQLRepository(ISQLConnection connect, IServer server)
        {
            // Neither argument is checked for null, so a null value fails only when GetList runs.
            _connection = connect;
            _server = server;
        }
 
        /// <inheritdoc />
        public IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> GetList()
        {
            List<EQM_MASTER__EQUIPMENT_FORLIST> output = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                // Each deadlock retry replaces output with a fresh list, so only the list from the
                // successful attempt is returned.
                output = EQM_MASTER__EQUIPMENT_FORLIST.SelectList(transaction);
            });

            return output;
        }
    }
}
