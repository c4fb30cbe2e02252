using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingSQLRepositories.DTO;

using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using System.Linq;
using static Sage.BISQL.Server_Extensions;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Job Cost commitment list view data repository.
    /// </summary>
    public class JCMCommitmentListViewSQLRepository : IJCMCommitmentListViewSQLRepository
    {
        #region Variables
        ///<summary>
        ///Connection details
        ///</summary>
        private readonly ISQLConnection _connection;
        private readonly IServer _server;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JCMCommitmentListViewSQLRepository"/> class.
        /// </summary>
        /// <param name="connect">The connect.</param>
        /// <param name="server">The server.</param>

        public JCMCommitmentListViewSQLRepository(ISQLConnection connect, IServer server)
        {
            _connection = connect;
            _server = server;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets all the JCM commitment data based on set advanced filter properties.
        /// </summary>
        /// <param name="dto">The advanced search parameters.</param>
        /// <returns>
        /// All the JCM commitment data for the job based on set advanced filter properties
        /// </returns>
        public JCMCommitmentListReturnDTO AdvancedSearch(JCMCommitmentAdvancedSearchDTO dto)
        {
            // A null search object is rejected before any terms are built, so no query is ever
            // sent for it.
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            //-------------------------------------------
            // Create the WHERE filter
            //-------------------------------------------
            var whereTerms = new JCM_MASTER__COMMITMENT_ListView.WhereTerms(DyadicOperator.And);

            // Create the Pagination
            // If Take is zero or above 1000, get 1000 max
            var take = dto.Take == 0 || dto.Take > 1000 ? 1000 : dto.Take;
            // Skip and the clamped take go into the order-by terms, so paging and sorting travel
            // together. For example, Skip 50 with Take 0 returns rows 51 to 1050 in sort order.
            var orderByTerms = new JCM_MASTER__COMMITMENT_ListView.OrderByTerms(dto.Skip, take);

            // Start applying filter from advanced search items
            //-------------------------------------------
            // Apply the search filter from advanced search for JOB
            //-------------------------------------------
            if (!string.IsNullOrWhiteSpace(dto.Job))
            {
                // Job must match exactly. Blank or whitespace-only values add no filter, so every
                // job is searched.
                whereTerms.Add(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns.Job, ComparisonOperator.Equals, dto.Job);
            }

            //-------------------------------------------
            // Apply the search filter from advanced search for Vendor
            //-------------------------------------------
            if (!string.IsNullOrWhiteSpace(dto.Vendor))
            {
                // Vendor is matched as a substring, unlike Job, so a partial vendor name still
                // finds rows.
                whereTerms.Add(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns.Vendor, ComparisonOperator.Contains, dto.Vendor);
            }

            //-------------------------------------------
            // Apply the search filter from advanced search for Commitment Type
            //-------------------------------------------
            if (!string.IsNullOrEmpty(dto.CommitmentType))
            {
                // Only a null or empty type is skipped here. A whitespace-only type is still added
                // as an exact match.
                whereTerms.Add(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns.Commitment_Type, ComparisonOperator.Equals, dto.CommitmentType);
            }

            //-------------------------------------------
            // Apply the search filter from advanced search for Is Closed
            //-------------------------------------------
            if (dto.Closed.HasValue)
            {
                // Only true adds a status filter. Null and false both leave status unfiltered, so
                // "not closed" is never filtered for here.
                if (dto.Closed.Value && true)
                {
                    // Closed rows are selected by Status 1. If Committed is also true, a second
                    // Status term is ANDed with this one.
                    whereTerms.Add(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns.Status, ComparisonOperator.Equals, 1);
                }
            }

            //-------------------------------------------
            // Apply the search filter from advanced search for Is Committed
            //-------------------------------------------
            if (dto.Committed.HasValue)
            {
                if (dto.Committed.Value && true)
                {
                    // Committed rows are selected by Status 2.
                    whereTerms.Add(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns.Status, ComparisonOperator.Equals, 2);
                }
            }

            //-------------------------------------------
            // Apply the search filter from advanced search for keyword
            //-------------------------------------------
            if (!string.IsNullOrEmpty(dto.Keyword))
            {
                // With no columns given, the keyword searches the commitment column alone. An
                // empty, non-null list takes the other branch.
                if(dto.SearchColumns == null)
                {
                    //Keyword is searched in commitment only
                    whereTerms.Add(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns.Commitment, ComparisonOperator.Contains, dto.Keyword);
                }
                else
                {
                    // The per-column matches are ORed together and then added as one nested group
                    // under the outer AND. This way the keyword narrows the other filters instead
                    // of widening past them.
                    var searchFields = new JCM_MASTER__COMMITMENT_ListView.WhereTerms(DyadicOperator.Or);

                    foreach (var col in dto.SearchColumns)
                    {
                        // Column names arrive as mobile property names and are mapped to SQL
                        // column names before use.
                        searchFields.Add(JCM_MASTER__COMMITMENT_ListView.GetSQLColumnNameFromMobilePropertyName(col), ComparisonOperator.Contains, dto.Keyword);
                    }

                    whereTerms.Add(searchFields);
                }
            }

            //-------------------------------------------
            // Start applying sort
            //-------------------------------------------
            var sortField = string.IsNullOrEmpty(dto.SortField) ? JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns.Job.ToString() : dto.SortField;
            // Without a sort field, rows are ordered by Job. A stable order is needed for Skip and
            // Take to page consistently.
            orderByTerms.Add(JCM_MASTER__COMMITMENT_ListView.GetSQLColumnNameFromMobilePropertyName(sortField), dto.SortDirection.ToString());

            // Nothing is queried until every filter and sort term has been collected.
            return SelectList(whereTerms, orderByTerms);
        }

        /// <summary>
        /// Lists commitment line items with the same paging cap, job filter, keyword grouping and
        /// default Job sort as the commitment search.
        /// </summary>
        public JCMCommitmentItemListReturnDTO CommitmentItemSearch(JCMCommitmentItemSearchDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            //-------------------------------------------
            // Create the WHERE filter
            //-------------------------------------------
            var whereTerms = new JCM_MASTER__COMMITMENT_ITEM_ListView.WhereTerms(DyadicOperator.And);

            // Create the Pagination
            // If Take is zero or above 1000, get 1000 max
            var take = dto.Take == 0 || dto.Take > 1000 ? 1000 : dto.Take;
            var orderByTerms = new JCM_MASTER__COMMITMENT_ITEM_ListView.OrderByTerms(dto.Skip, take);

            //-------------------------------------------
            // Start applying filter
            //-------------------------------------------
            if (!string.IsNullOrWhiteSpace(dto.Job))
            {
                whereTerms.Add(JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns.Job, ComparisonOperator.Equals, dto.Job);
            }

            // The commitment filter is a substring match, so one value can match several
            // commitments within a job.
            if(!string.IsNullOrWhiteSpace(dto.Commitment))
            {
                whereTerms.Add(JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns.Commitment, ComparisonOperator.Contains, dto.Commitment);
            }

            // Here the keyword is ignored unless at least one search column is supplied. There is
            // no single-column fallback.
            if (!string.IsNullOrEmpty(dto.Keyword) && dto.SearchColumns != null && dto.SearchColumns.Any())
            {
                var searchFields = new JCM_MASTER__COMMITMENT_ITEM_ListView.WhereTerms(DyadicOperator.Or);
                dto.SearchColumns.ForEach(col => 
                {
                    // Column names are passed to the filter without mapping to SQL column names.
                    searchFields.Add(col, ComparisonOperator.Contains, dto.Keyword);
                });
                whereTerms.Add(searchFields);
            }

            //-------------------------------------------
            // Start applying sort
            //-------------------------------------------
            var sortField = string.IsNullOrEmpty(dto.SortField) ? JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns.Job.ToString() : dto.SortField;
            // The sort name is mapped through the commitment list view's name lookup.
            orderByTerms.Add(JCM_MASTER__COMMITMENT_ListView.GetSQLColumnNameFromMobilePropertyName(sortField), dto.SortDirection.ToString());

            return SelectCommitmentItemList(whereTerms, orderByTerms);
        }
        #endregion

        #region Protected Method

        /// <summary>
        /// Execute Select Query.
        /// </summary>
        /// <param name="whereTerms">The custom filter.</param>
        /// <param name="orderByTerms">The orderByTerms.</param>
        /// <returns>
        /// JCM commitment data
        /// </returns>

        protected virtual JCMCommitmentListReturnDTO SelectList(JCM_MASTER__COMMITMENT_ListView.WhereTerms whereTerms, JCM_MASTER__COMMITMENT_ListView.OrderByTerms orderByTerms)
        {
            // Assigned inside the transaction callback. The callback may run more than once on
            // deadlock, and the last run's result is kept.
            JCM_MASTER__COMMITMENT_ListView.EnhancedList output = null;
            // The select runs in a transaction that is retried on deadlock, so the callback must
            // have no side effects beyond setting the output.
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                output = JCM_MASTER__COMMITMENT_ListView.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
            });

            //now process the DTO and return it
            return output.ToDTO();
        }

        /// <summary>
        /// Runs the line item query the same way SelectList runs the commitment query. Being
        /// virtual, either can be overridden to bypass the database.
        /// </summary>
        protected virtual JCMCommitmentItemListReturnDTO SelectCommitmentItemList(JCM_MASTER__COMMITMENT_ITEM_ListView.WhereTerms whereTerms, JCM_MASTER__COMMITMENT_ITEM_ListView.OrderByTerms orderByTerms)
        {
            JCM_MASTER__COMMITMENT_ITEM_ListView.EnhancedList output = null;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                output = JCM_MASTER__COMMITMENT_ITEM_ListView.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
            });

            return output.ToDTO();
        }

        #endregion
    }
}
