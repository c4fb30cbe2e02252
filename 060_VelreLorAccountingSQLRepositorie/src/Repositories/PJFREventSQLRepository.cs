/*
 * Fetches a page of event rows with contact data from a generated Sage.ALLAREL.dbo view, inside a
 * transaction that Server_Extensions.UsingWithDeadLockRetryTransaction opens on the injected
 * server and the connection's database. The DTO supplies an optional report filter, skip, take and
 * sort, which become where and order-by terms before the select runs.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using PJF_FIELDREPORTS__EVENT_WITH_CONTACTS = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    public class PJFREventSQLRepository : IPJFREventSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        public PJFREventSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }
        /// <summary>
        /// dto must not be null: its FRID, Skip, Take, SortField and SortDirection are all read
        /// inside the callback.
        /// </summary>
        public PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms(DyadicOperator.And);

                    // Only a positive FRID adds the Field_Report_Index filter. A value of 0 or
                    // below leaves the where terms empty, so the query is not narrowed to one
                    // report.
                    if (dto.FRID > 0)
                    {
                        where.Add(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                    }
                    // Take 0 is widened to int.MaxValue. For example, Skip 0 and Take 0 return
                    // every matching row.
                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.OrderByTerms(dto.Skip, take);
                    // The mobile property name in SortField is translated to the SQL column before
                    // it reaches the ORDER BY.
                    orderByTerms.Add(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.SelectEnhancedList_WithCriteriaOrderBy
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
