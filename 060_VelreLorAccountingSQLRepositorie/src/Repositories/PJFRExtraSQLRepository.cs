using System;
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
    /// Main implementation of the <see cref="IPJFRExtraSQLRepository"/> interface.
    /// </summary>
    public class PJFRExtraSQLRepository : IPJFRExtraSQLRepository
    {
        /// <summary>
        /// Reads extra entries of field reports, with contact details, using paging and sorting.
        /// </summary>
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRExtraSQLRepository"/> class.
        /// </summary>
        /// <param name="connection">the connection.</param>
        /// <param name="server">the server.</param>
        public PJFRExtraSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new System.ArgumentNullException(nameof(connection));
            _server = server ?? throw new System.ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="dto">the dto.</param>
        public PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList result = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                var where = new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.WhereTerms(DyadicOperator.And);

                // An FRID of zero or less applies no report filter, so extras from every field
                // report are returned.
                if (dto.FRID > 0)
                {
                    where.Add(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                }

                // A Take of zero means no page limit; for example Skip 0 with Take 0 returns all
                // matching rows.
                int maxTake = dto.Take == 0 ? int.MaxValue : dto.Take;
                var orderBy = new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.OrderByTerms(dto.Skip, maxTake);
                // The sort field is mapped from its mobile property name to a column of the view.
                orderBy.Add(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());

                result = PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, orderBy);
            });

            return result;
        }
    }
}
