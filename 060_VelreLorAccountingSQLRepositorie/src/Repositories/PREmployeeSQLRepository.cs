using System.Collections.Generic;
using System.Linq;
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Main implementation of the <see cref="IPREmployeeSQLRepository"/> interface.
    /// </summary>
    public class PREmployeeSQLRepository : IPREmployeeSQLRepository
    {
        /// <summary>
        /// Employee lookup for field reports that leaves out terminated employees.
        /// </summary>
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="PREmployeeSQLRepository"/> class.
        /// </summary>
        public PREmployeeSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new System.ArgumentNullException(nameof(connection));
            _server = server ?? throw new System.ArgumentNullException(nameof(server));
        }

        /// <inheritdoc/>
        public IEnumerable<PRM_MASTER__EMPLOYEE_Thin> GetListExcludingTerminatedEmployeesWithSearch(string keyword)
        {
            List<PRM_MASTER__EMPLOYEE_Thin> output = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                var where = new PRM_MASTER__EMPLOYEE_Thin.WhereTerms(DyadicOperator.And);
                // An employee counts as active when the termination date is null (the view holds no
                // last pay date to compare with it).
                var whereTerminationDateEmpty = new PRM_MASTER__EMPLOYEE_Thin.WhereTerms(DyadicOperator.Or);
                whereTerminationDateEmpty.Add(PRM_MASTER__EMPLOYEE_Thin.IndexedSQLColumns.Termination_Date, ComparisonOperator.IsNull);

                where.Add(PRM_MASTER__EMPLOYEE_Thin.IndexedSQLColumns.Employee_Name, ComparisonOperator.Contains, keyword);
                where.Add(whereTerminationDateEmpty);

                var sort = new PRM_MASTER__EMPLOYEE_Thin.OrderByTerms();
                // The cast assumes the enhanced list is a List of the thin type; any other type
                // throws InvalidCastException.
                output = (List<PRM_MASTER__EMPLOYEE_Thin>)PRM_MASTER__EMPLOYEE_Thin.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, sort);
            });

            return output;
        }
    }
}
