/*
 * Fetches a page of visitor rows with contact data from a generated Sage.ALLAREL.dbo view. It runs
 * SelectEnhancedList_WithCriteriaOrderBy inside a callback given to
 * Server_Extensions.UsingWithDeadLockRetryTransaction, after turning the DTO's report index, skip,
 * take and sort into where and order-by terms.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    public class PJFRVisitorSQLRepository : IPJFRVisitorSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        public PJFRVisitorSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }
        /// <summary>
        /// dto is read inside the callback and must not be null. A null result means the callback
        /// never assigned one.
        /// </summary>
        public PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms(DyadicOperator.And);

                    // Without a positive FRID, no Field_Report_Index term is added and visitors
                    // from every report qualify.
                    if (dto.FRID > 0)
                    {
                        where.Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                    }

                    // Take 0 becomes int.MaxValue, so Skip 0 and Take 0 return all matching rows.
                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.OrderByTerms(dto.Skip, take);
                    // The sort column is resolved from the mobile property name in SortField.
                    orderByTerms.Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.SelectEnhancedList_WithCriteriaOrderBy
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
