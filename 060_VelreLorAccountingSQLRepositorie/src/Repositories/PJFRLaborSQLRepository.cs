/*
 * Fetches pages of labor rows from two generated Sage.ALLAREL.dbo view types: one with contact
 * data, and one for pre-filling from a previous report. Each method passes a callback to
 * Server_Extensions.UsingWithDeadLockRetryTransaction, using the injected server and the
 * connection's database. The callback builds AND-joined where terms on Field_Report_Index and
 * order-by terms that carry paging and sort, then stores the select's result in a local that the
 * method returns. No fields change after construction, so calls need no set order.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using PJF_FIELDREPORTS__LABOR_WITH_CONTACT = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__LABOR_WITH_CONTACT;
using PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    public class PJFRLaborSQLRepository : IPJFRLaborSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Both arguments are required; a null throws ArgumentNullException before any query can
        /// run.
        /// </summary>
        public PJFRLaborSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }
        /// <summary>
        /// Paging and sort come from the DTO. The report filter applies only when FRID is positive.
        /// </summary>
        public PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // Stays null unless the callback runs to completion and assigns it.
            PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__LABOR_WITH_CONTACT.WhereTerms(DyadicOperator.And);

                    if (dto.FRID > 0)
                    {
                        where.Add(PJF_FIELDREPORTS__LABOR_WITH_CONTACT.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                    }
                    // 0 is treated as "no limit". For example, Skip 10 and Take 0 give
                    // OrderByTerms(10, 2147483647), while Take 25 stays 25.
                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__LABOR_WITH_CONTACT.OrderByTerms(dto.Skip, take);
                    // The mobile property name in SortField is translated to the SQL column before
                    // it reaches the ORDER BY, as in the pre-fill query below.
                    orderByTerms.Add(PJF_FIELDREPORTS__LABOR_WITH_CONTACT.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__LABOR_WITH_CONTACT.SelectEnhancedList_WithCriteriaOrderBy
                    (
                        transaction,
                        where,
                        orderByTerms
                    );
                }
            );

            return resultList;
        }
        /// <summary>
        /// The pre-fill query filters on FRID unconditionally, so FRID 0 is compared as a real
        /// value rather than dropped. It uses the three-argument Add, not the form with false.
        /// </summary>
        public PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.WhereTerms(DyadicOperator.And);

                    where.Add(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, dto.FRID);

                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.OrderByTerms(dto.Skip, take);
                    // SortDirection reaches the ORDER BY as its enum name text, produced by
                    // ToString.
                    orderByTerms.Add(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.SelectEnhancedList_WithCriteriaOrderBy
                    (
                        transaction,
                        where,
                        orderByTerms
                    );
                }
            );

            return resultList;
        }
    }
}
