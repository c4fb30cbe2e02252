/*
 * Fetches pages of equipment rows from two generated Sage.ALLAREL.dbo view types, one with contact
 * data and one used to pre-fill from a previous report. Both methods run the same way: open a
 * transaction through Server_Extensions.UsingWithDeadLockRetryTransaction, build AND-joined where
 * terms on Field_Report_Index, build order-by terms from the DTO's skip, take and sort, and run
 * SelectEnhancedList_WithCriteriaOrderBy. The injected connection and server are the only shared
 * state and never change, so the methods can be called in any order.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT;
using PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    public class PJFREquipmentSQLRepository : IPJFREquipmentSQLRepository
    {
        /// <summary>
        /// Only its Database is read, once per query, to choose where the transaction runs.
        /// </summary>
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// A null dependency fails here, at construction, instead of at the first query.
        /// </summary>
        public PJFREquipmentSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }
        /// <summary>
        /// A FRID of 0 or below means no report filter, so every row can be returned before paging.
        /// </summary>
        public PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // This is set only inside the callback, so the method returns null if the helper never
            // runs it.
            PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.WhereTerms(DyadicOperator.And);

                    if (dto.FRID > 0)
                    {
                        where.Add(PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                    }
                    // A Take of 0 means no limit. For example, Skip 20 and Take 0 become
                    // OrderByTerms(20, 2147483647). A negative Take is passed through unchanged.
                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.OrderByTerms(dto.Skip, take);
                    // The mobile property name in SortField is translated to the SQL column before
                    // it reaches the ORDER BY.
                    orderByTerms.Add(PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.SelectEnhancedList_WithCriteriaOrderBy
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
        /// Unlike GetList, this method always filters on FRID, even when FRID is 0 or negative. It
        /// also uses the Add overload without the extra false argument.
        /// </summary>
        public PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.WhereTerms(DyadicOperator.And);

                    where.Add(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, dto.FRID);

                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.OrderByTerms(dto.Skip, take);
                    orderByTerms.Add(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SelectEnhancedList_WithCriteriaOrderBy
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
