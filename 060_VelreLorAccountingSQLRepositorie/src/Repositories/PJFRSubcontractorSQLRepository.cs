/*
 * Reads subcontractor rows for field reports in two shapes, each through a query run inside a
 * server transaction on the connection's database. GetList pages over the subcontractor list view,
 * filters by field report only when one is given, and selects the view's dynamic fields along with
 * its rows. GetListPreFillPrevious queries the pre-fill view and always filters by the DTO's field
 * report index. Both map the DTO's skip, take, sort field and sort direction onto order-by terms
 * in the same way.
 */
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
    public class PJFRSubcontractorSQLRepository : IPJFRSubcontractorSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRSubcontractorSQLRepository"/> class.
        /// </summary>
        public PJFRSubcontractorSQLRepository(ISQLConnection connection, IServer server)
        {
            // A null connection or server throws here, so neither method has to check them.
            _connection = connection ?? throw new System.ArgumentNullException(nameof(connection));
            _server = server ?? throw new System.ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="dto">The dto.</param>
        public PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList result = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                var where = new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.WhereTerms(DyadicOperator.And);

                // With an FRID of 0 or below the filter stays empty, and rows of every field
                // report are returned.
                if (dto.FRID > 0)
                {
                    where.Add(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                }

                // A Take of 0 is read as no limit and becomes int.MaxValue; any other value,
                // including a negative one, passes through unchanged.
                int maxTake = dto.Take == 0 ? int.MaxValue : dto.Take;
                var orderBy = new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.OrderByTerms(dto.Skip, maxTake);
                orderBy.Add(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());

                // Unlike the pre-fill query, this select also loads the view's dynamic fields.
                result = PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.SelectEnhancedListAndDynamicFields_WithCriteriaOrderBy(transaction, where, orderBy);
            });

            return result;
        }

        /// <summary>
        /// Gets the List pre fill previous.
        /// </summary>
        /// <param name="dto">The dto.</param>
        public PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList result = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                // The field report condition is added without checking FRID, so an FRID of 0 is
                // compared as 0 instead of dropping the filter.
                PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms where = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms(DyadicOperator.And)
                {
                    { PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, dto.FRID }
                };

                int maxTake = dto.Take == 0 ? int.MaxValue : dto.Take;
                PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerms orderBy = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerms(dto.Skip, maxTake);
                // The sort field goes through the pre-fill view's own mobile-name lookup, not the
                // list view's.
                orderBy.Add(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());

                result = PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, orderBy);
            });

            return result;
        }
    }
}
