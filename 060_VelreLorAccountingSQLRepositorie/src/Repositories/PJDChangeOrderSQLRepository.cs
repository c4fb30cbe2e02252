using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using System.Linq;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Repository over the change order list view, filtered by job, statuses, revise contract
    /// amount and keyword.
    /// </summary>
    public class PJDChangeOrderSQLRepository : SQLRepositoryBase, IPJDChangeOrderSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;
        public PJDChangeOrderSQLRepository(ISQLConnection connection, IServer server) : base(connection, server)
        {
            _connection = connection;
            _server = server;
        }

        /// <summary>
        /// Returns a list of PJDChange Order List filtered by the Job, Statuses and Keyword search critera
        /// in a SortOrder and limited by the PageSize and Page and handles pagination.
        /// </summary>
        /// <param name="dto">The search criteria for the PJDChange Order List</param>
        /// <returns>PJDChange Order List</returns>
        public PJDChangeOrderListReturnDTO Search(PJDChangeOrderListSearchDTO dto)
        {
            if(dto == null) { throw new ArgumentNullException(ValidationMessages.NoValuePassed);}
            var whereTems = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.And);
            // Take of 0 or above 1000 becomes 1000, so a page never holds more than 1000 rows;
            // e.g. Take 0 gives 1000 and Take 50 gives 50.
            int take = dto.Take == 0 || dto.Take > 1000 ? 1000 : dto.Take;
            var orderByTems = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.OrderByTerms(dto.Skip, take);
            // Each filter is added only when its value is given, so an empty request returns all
            // change orders, paged.
            if (!string.IsNullOrWhiteSpace(dto.Job))
            {
                whereTems.Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Job, ComparisonOperator.Equals, false, dto.Job);
            }
            // An empty status list adds no filter rather than an IN with no values.
            if (dto.Statuses != null && dto.Statuses.Any())
            {
                whereTems.Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Status, ComparisonOperator.In, false, dto.Statuses.ToArray());
            }
            if (dto.ReviseContractAmount.HasValue)
            {
                whereTems.Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Revise_Contract_Amount, ComparisonOperator.Equals, false, dto.ReviseContractAmount);
            }
            // Keyword search: a row matches when, in at least one search column, that column
            // contains every term.
            if(!string.IsNullOrEmpty(dto.Keyword))
            {
                var innerWhereTerms = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.Or);
                // Splitting on double quotes puts quoted text at odd indexes, kept whole as a
                // phrase, while text outside quotes is split on spaces; e.g. 'roof "north wing"
                // leak' gives roof, north wing, leak.
                var searchResult = dto.Keyword.Split(new[] { '\"' })
                .Select((element, index) => index % 2 == 0 ? element.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[] { element})
                .SelectMany(element => element)
                .ToList();
                var searchColumns = dto.SearchColumns; 
                // With no search columns given, every view column except the change order date and
                // revise contract amount is searched, since a text Contains makes no sense on those.
                if (searchColumns == null || !searchColumns.Any())
                {
                    searchColumns = PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumnNames.Where(column => 
                        !column.Equals(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Date) &&
                        !column.Equals(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Revise_Contract_Amount)).ToList();
                }
                // Terms are ANDed within one column and the columns are ORed together, so all
                // terms must appear in the same column.
                searchColumns.ForEach(column =>
                {
                    var innerTerms = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.And);
                    searchResult.ForEach(term =>
                    {
                        innerTerms.Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.GetSQLColumnNameFromMobilePropertyName(column), ComparisonOperator.Contains, term);
                    });
                    innerWhereTerms.Add(innerTerms);
                });
                whereTems.AddRange(innerWhereTerms);
            }
            // A blank or whitespace sort field adds no ordering, so the view's own order is used.
            if(!string.IsNullOrEmpty(dto.SortField?.Trim()))
            {
                orderByTems.Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
            }
            return SelectList(whereTems, orderByTems);
        }

        /// <summary>
        /// Returns a list of PJDChange Order.
        /// </summary>
        /// <param name="whereTerms">The filter for the PJDChange Order List</param>
        /// <param name="orderByTerms">The sort order and paging for the PJDChange Order List</param>
        /// <returns>PJDChange Order List</returns>
        protected virtual PJDChangeOrderListReturnDTO SelectList(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.WhereTerms whereTerms, PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.OrderByTerms orderByTerms)
        {
            PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.EnhancedList output = null;

            // The delegate may run again after a deadlock; it only assigns output, so the last
            // run's result is returned.
            this._server.UsingWithDeadLockRetryTransaction(this._connection.Database, delegate (Transaction transaction)
            {
                output = PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
            });

            return output.ToDTO();
        }
        
    }
}
