/*
 * Reads one page of journal entry rows for field reports inside a server transaction on the
 * connection's database. GetList builds an AND filter on the field report index, turns the DTO's
 * skip, take and sort field into order-by terms, and returns the view's enhanced list as selected
 * within that transaction.
 */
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
    /// Main implementation of <see cref="IPJFRJournalEntrySQLRepository"/> interface.
    /// </summary>
    public class PJFRJournalEntrySQLRepository : IPJFRJournalEntrySQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRJournalEntrySQLRepository"/> class.
        /// </summary>
        public PJFRJournalEntrySQLRepository(ISQLConnection connection, IServer server)
        {
            // Both dependencies are required, so a null fails at construction rather than at the
            // first query.
            _connection = connection ?? throw new System.ArgumentNullException(nameof(connection));
            _server = server ?? throw new System.ArgumentNullException(nameof(server));
        }

        /// <inheritdoc />
        public PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList result = null;

            // The lambda returns nothing, so the selected list leaves it through result, and each
            // run of the callback overwrites that value.
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                var where = new PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.WhereTerms(DyadicOperator.And);

                // An FRID of 0 or below adds no condition, so entries from every field report are
                // returned.
                if (dto.FRID > 0)
                {
                    where.Add(PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                }

                // A Take of 0 means no page limit: Take 0 passes int.MaxValue (2147483647), while
                // Take 25 passes 25.
                int maxTake = dto.Take == 0 ? int.MaxValue : dto.Take;
                var orderBy = new PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.OrderByTerms(dto.Skip, maxTake);
                orderBy.Add(PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());

                result = PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, orderBy);
            });

            return result;
        }
    }
}
