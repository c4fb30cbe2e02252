/*
 * Reads work activity rows for field reports, each query running inside a server transaction on
 * the connection's database. GetList pages over the work activities view with contact and JC info
 * and adds a field report filter only for a positive FRID. GetListPreFillPrevious pages over the
 * pre-fill view and always filters on the DTO's field report index. In both methods a Take of 0
 * becomes an unlimited page, the sort field passes through the view's mobile-name lookup before it
 * is added with the DTO's direction, and the selected list leaves the transaction callback through
 * a captured local.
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
    /// Main implementation of <see cref="IPJFRWorkActivitiesSQLRepository"/> interface.
    /// </summary>
    public class PJFRWorkActivitiesSQLRepository : IPJFRWorkActivitiesSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRWorkActivitiesSQLRepository"/> class.
        /// </summary>
        public PJFRWorkActivitiesSQLRepository(ISQLConnection connection, IServer server)
        {
            // Null dependencies are rejected here, so the query methods never test them.
            _connection = connection ?? throw new System.ArgumentNullException(nameof(connection));
            _server = server ?? throw new System.ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="dto">The dto.</param>
        public PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList result = null;

            // The callback cannot return a value, so result is assigned inside it; if the callback
            // runs more than once, the last assignment wins.
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                var where = new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.WhereTerms(DyadicOperator.And);

                // An FRID of 0 or below leaves the AND group empty, which returns work activities
                // of all field reports.
                if (dto.FRID > 0)
                {
                    where.Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                }

                // For example, Skip 50 with Take 0 hands 50 and int.MaxValue to the order-by
                // terms, which leaves the page size unbounded.
                int maxTake = dto.Take == 0 ? int.MaxValue : dto.Take;
                var orderBy = new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.OrderByTerms(dto.Skip, maxTake);
                // Translates the mobile property name into the view's SQL column before sorting,
                // as the pre-fill query does.
                orderBy.Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());

                result = PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, orderBy);
            });

            return result;
        }

        /// <summary>
        /// Gets the List Pre Fill Previous.
        /// </summary>
        /// <param name="dto">The dto.</param>
        public PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList result = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                // Here the field report term is always present, so an FRID of 0 filters to index 0
                // instead of widening the result.
                PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms where = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms(DyadicOperator.And)
                {
                    { PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, dto.FRID }
                };

                // The same Take rule as GetList applies: 0 becomes int.MaxValue and Take 10 stays
                // 10.
                int maxTake = dto.Take == 0 ? int.MaxValue : dto.Take;
                PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.OrderByTerms orderBy = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.OrderByTerms(dto.Skip, maxTake);
                orderBy.Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());

                result = PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, orderBy);
            });

            return result;
        }
    }
}
