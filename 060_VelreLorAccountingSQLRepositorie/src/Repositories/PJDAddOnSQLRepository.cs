/*
 * Reads the add-on rows of one change request from a list view, filtered by its change request
 * index and sorted by a caller-chosen column. The query runs inside a server transaction that is
 * retried on deadlock, and the raw enhanced list is returned without mapping to a DTO.
 */
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using static Sage.BISQL.Server_Extensions;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Repository class for handling PJD Add Ons.
    /// </summary>
    /// <seealso cref="VelreLor.AccountingSQLRepositories.Repositories.SQLRepositoryBase" />
    /// <seealso cref="VelreLor.AccountingSQLRepositories.Repositories.IPJDAddOnSQLRepository" />
    public class PJDAddOnSQLRepository : SQLRepositoryBase, IPJDAddOnSQLRepository
    {
        /// <summary>
        /// Kept alongside the base class copy so this class can open transactions itself, while the
        /// database name comes from the base class Connection property.
        /// </summary>
        private readonly IServer _server;

        public PJDAddOnSQLRepository(ISQLConnection connection, IServer server) : base(connection, server)
        {
            _server = server;
        }

        public PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList GetChangeRequestAddOns(PJCRPriceCostEstimateListDTO selectProperties)
        {
            PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList output = null;
            _server.UsingWithDeadLockRetryTransaction(Connection.Database, transaction =>
            {
                var whereTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms();
                whereTerms.Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns.Change_Request_Index, ComparisonOperator.Equals, false, selectProperties.ChangeRequestIndex);
                if (string.IsNullOrEmpty(selectProperties.SortField))
                {
                    // The default sort by Sequence is written back into the caller's DTO, so the
                    // caller sees SortField filled in after the call.
                    selectProperties.SortField = PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Sequence.ToString();
                }
                var sortField = selectProperties.SortField;
                var orderBy = new PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerms();
                // The sort field is a mobile property name, mapped here to its SQL column.
                orderBy.Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.GetSQLColumnNameFromMobilePropertyName(sortField), selectProperties.SortDirection.ToString());
                output = PJD_DOCUMENT__ADDON_ChangeRequestListView.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
            });
            // Output is assigned inside the transaction callback and read only after the
            // transaction call has returned.
            return output;
        }
    }
}
