using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using Sage.BISQL;
using System;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Repository over the commitment change order detail list view; every query runs inside a
    /// transaction that is retried on deadlock.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailSQLRepository : SQLRepositoryBase, IPJDCommitmentChangeOrderDetailSQLRepository
    {
        /// <summary>
        /// _sqlConnection
        /// </summary>
        private readonly ISQLConnection _sqlConnection;
        private readonly IServer _server;
        public PJDCommitmentChangeOrderDetailSQLRepository(ISQLConnection connection, IServer server) : base(connection, server)
        {
            _sqlConnection = connection;
            _server = server;
        }

        /// <summary>
        /// Returns a list of PJDChange Order Detail List filtered by the commitmentCOIndex
        /// in a SortOrder and limited by the PageSize and Page and handles pagination.
        /// </summary>
        /// <param name="dto">The search criteria for the PJDChange Order Detail List</param>
        /// <returns>PJDChange Order Detail List</returns>
        public PJDCommitmentChangeOrderDetailListReturnDTO Search(PJDCommitmentChangeOrderDetailListSearchDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }
            var whereTems = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms(DyadicOperator.And);
            // A Take of 0 means "no page size given" and is capped like an oversized one, so a
            // request never reads more than 1000 rows; e.g. Take 0 or 5000 gives 1000, Take 25
            // gives 25.
            int take = dto.Take == 0 || dto.Take > 1000 ? 1000 : dto.Take;
            var orderByTems = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.OrderByTerms(dto.Skip, take);
            // The commitment change order index filter is always applied, so results are limited
            // to one commitment change order.
            whereTems.Add(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.IndexedSQLColumns.Commitment_CO_Index, ComparisonOperator.Equals, false, dto.commitmentCOIndex);
            // With no sort field the list is ordered by detail index, which keeps
            // paging by Skip and Take in a fixed order.
            string sortField = string.IsNullOrEmpty(dto.SortField) ? COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.IndexedSQLColumns.Commitment_CO_Detail_Index.ToString() : dto.SortField;
            // The sort field is a mobile property name and is mapped to the view's SQL column name
            // before it is used.
            orderByTems.Add(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.GetSQLColumnNameFromMobilePropertyName(sortField), dto.SortDirection.ToString());
            return SelectList(whereTems, orderByTems);
        }

        /// <summary>
        /// Returns a list of PJDChange Order Detail List.
        /// </summary>
        /// <param name="whereTerms">The filter for the PJDChange Order Detail List</param>
        /// <param name="orderByTerms">The sort order and paging for the PJDChange Order Detail List</param>
        /// <returns>PJDChange Order Detail List</returns>
        protected virtual PJDCommitmentChangeOrderDetailListReturnDTO SelectList(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms whereTerms, COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.OrderByTerms orderByTerms)
        {
            COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.EnhancedList output = null;

            // The delegate may run again on a deadlock retry; it only assigns output, so a retry
            // replaces the earlier result.
            this._server.UsingWithDeadLockRetryTransaction(this._sqlConnection.Database, delegate (Transaction transaction)
            {
                output = COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
            });

            return output.ToDTO();
        }
    }
}
