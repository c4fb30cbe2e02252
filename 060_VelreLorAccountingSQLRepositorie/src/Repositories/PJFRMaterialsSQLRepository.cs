/*
 * Fetches a page of material rows with contact data from a generated Sage.ALLAREL.dbo view. The
 * query runs inside a callback passed to Server_Extensions.UsingWithDeadLockRetryTransaction, and
 * the DTO's report index, skip, take and sort are turned into where and order-by terms.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    public class PJFRMaterialsSQLRepository : IPJFRMaterialsSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        public PJFRMaterialsSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }
        /// <summary>
        /// dto must not be null. The result is null if the transaction helper never invokes the
        /// callback.
        /// </summary>
        public PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.WhereTerms(DyadicOperator.And);

                    // A FRID of 0 or below adds no filter, so rows from all reports are paged
                    // together.
                    if (dto.FRID > 0)
                    {
                        where.Add(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                    }

                    // Take 0 becomes int.MaxValue, so Skip 5 and Take 0 return everything after
                    // the fifth row.
                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.OrderByTerms(dto.Skip, take);
                    // SortField is mapped to a SQL column name before it is added.
                    orderByTerms.Add(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.SelectEnhancedList_WithCriteriaOrderBy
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
