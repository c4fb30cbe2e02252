/*
 * Reads project change requests, their document contacts, price/cost estimate views and job/number
 * existence checks through a Sage SQL data layer. Each query is built inside a callback passed to
 * the server's UsingWithDeadLockRetryTransaction for the connection's database. The result is
 * written to a local declared outside that callback and returned once the call completes. Filters
 * are WhereTerms groups joined with And or Or. The list filter's Unapproved case and
 * GetUnapprovedCount exclude the same five statuses, so both give the same meaning to
 * "unapproved". Beyond the two injected dependencies the class keeps no state, so its methods can
 * be called in any order.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.BISQL;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Read-only repository: every method queries and none writes rows.
    /// </summary>
    public class PJChangeRequestSQLRepository : IPJChangeRequestSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Both dependencies are required; a null argument throws ArgumentNullException at
        /// construction rather than failing later inside a query.
        /// </summary>
        public PJChangeRequestSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Returns every contact view row whose Document_Index equals the given value. The
        /// OrderByTerms is empty, so no sort column is requested.
        /// </summary>
        public IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> GetContactRecordsByID(double documentIndex)
        {
            var output = new List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>();
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                var where = new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.WhereTerms(DyadicOperator.And);
                where.Add(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.IndexedSQLColumns.Document_Index,
                    ComparisonOperator.Equals, documentIndex);

                var sort = new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.OrderByTerms();

                output = PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.SelectList_WithCriteriaOrderBy(transaction,
                    where, sort);
            });
            return output;
        }

        /// <summary>
        /// Builds an And filter from status, job and free-text search, then pages and sorts the
        /// result with Skip, Take, SortField and SortDirection.
        /// </summary>
        public PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList GetChangeRequests(PJChangeRequestListDTO selectProperties)
        {
            PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList output = null;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                var where = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms(DyadicOperator.And);

                // All adds no status term, and so does any status value the switch below does not
                // name.
                if (selectProperties.Status != PJChangeRequestStatus.All)
                {
                    switch (selectProperties.Status)
                    {
                        // Unapproved is defined by exclusion: any status outside these five,
                        // including ones not listed anywhere, counts as unapproved.
                        case PJChangeRequestStatus.Unapproved:
                            where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Status, ComparisonOperator.NotIn, false,
                                "Apprvd./Not released", "Approved/Released", "Approved", "Denied", "Voided"
                            );
                            break;

                        case PJChangeRequestStatus.Approved:
                            where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Status, ComparisonOperator.In, false,
                                "Approved", "Approved/Released", "Apprvd./Not released"
                            );
                            break;

                        case PJChangeRequestStatus.Denied_Voided:
                            where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Status, ComparisonOperator.In, false,
                                "Denied", "Voided"
                            );
                            break;
                    }
                }

                // A Job of 0 means no job filter. This filters on the numeric Job_Index, while
                // GetUnapprovedCount filters on the Job text column.
                if (selectProperties.Job != 0)
                {
                    where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, false, selectProperties.Job);
                }

                if (!string.IsNullOrEmpty(selectProperties.SearchTerm))
                {
                    var allSearchColumns = new[] {PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Job, PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Description, PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Status };
                    var searchWhere = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms(DyadicOperator.Or);
                    // Text inside double quotes stays one phrase and the rest is split on spaces.
                    // For example, pump "main line" 4 splits on quotes into "pump ", "main line"
                    // and " 4". Even indexes are outside quotes and odd ones inside, so the terms
                    // are pump, main line and 4.
                    var searchTerms = selectProperties.SearchTerm.Split('"').Select((element, index) => index % 2 == 0 ? element.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[] { element }).SelectMany(element => element).ToList();

                    // With no caller-chosen columns the search covers Job, Description and Status;
                    // otherwise only the given columns are searched.
                    if (!selectProperties.Columns.Any())
                    {
                        foreach (var column in allSearchColumns)
                        {
                            // Each column gets an And group requiring every term, and the groups
                            // are Or'ed. A row matches when one single column contains all terms:
                            // for terms a and b, (Job has a and b) or (Description has a and b) or
                            // (Status has a and b).
                            var whereOr = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms(DyadicOperator.And);
                            foreach (var searchTerm in searchTerms)
                            {
                                whereOr.Add(column, ComparisonOperator.Contains, searchTerm);
                            }
                            searchWhere.Add(whereOr);
                        }
                    }
                    else
                    {
                        foreach (var mobileColumn in selectProperties.Columns)
                        {
                            var whereOr = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms(DyadicOperator.And);
                            foreach (var searchTerm in searchTerms)
                            {
                                whereOr.Add(mobileColumn, ComparisonOperator.Contains, searchTerm);
                            }
                            searchWhere.Add(whereOr);
                        }
                    }

                    where.Add(searchWhere);
                }

                // A Take of 0 means no limit, so int.MaxValue rows are allowed after Skip.
                var take = selectProperties.Take == 0 ? int.MaxValue : selectProperties.Take;

                // Without a SortField the default is the element at index 9 of SQLColumnNames.
                var sortfield = selectProperties.SortField ??
                                PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumnNames.ToList()[9];

                var orderBy = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.OrderByTerms(selectProperties.Skip, take);
                // The sort field is treated as a mobile property name and mapped to its SQL
                // column. The enum name of SortDirection is passed as the direction text.
                orderBy.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.GetSQLColumnNameFromMobilePropertyName(sortfield), selectProperties.SortDirection.ToString());

                output = PJD_DOCUMENT__CHANGE_REQUEST_Thin.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, orderBy);
            });

            return output;
        }

        /// <summary>
        /// Counts change requests whose status is outside the approved, denied and voided set. A
        /// null, empty or whitespace job counts across all jobs.
        /// </summary>
        public long GetUnapprovedCount(string job)
        {
            long output = 0;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                var where = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms(DyadicOperator.And);
                var ApprovedStatusList = new Sage.Collections.Generic.List<string>
                    {
                        "Apprvd./Not released",
                        "Approved/Released",
                        "Approved",
                        "Denied",
                        "Voided"
                    };
                if (!string.IsNullOrWhiteSpace(job))
                {
                    where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Job, Sage.SQL.ComparisonOperator.Equals, false, job);
                }

                where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Status, Sage.SQL.ComparisonOperator.NotIn, false, ApprovedStatusList.ToArray());
                output = PJD_DOCUMENT__CHANGE_REQUEST_Thin.SelectCount_WithCriteria(transaction, where);
            });

            return output;
        }

        /// <summary>
        /// Loads every PJVViewDetailsView row, from offset 0 with a limit of int.MaxValue, with no
        /// filter.
        /// </summary>
        public IReadOnlyCollection<PJVViewDetailsView> GetAllPriceCostEstimateViews()
        {
            Sage.Collections.Generic.List<PJVViewDetailsView> views = null;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                views = new Sage.Collections.Generic.List<PJVViewDetailsView>(PJVViewDetailsView.SelectList(transaction, 0, int.MaxValue));
            });
            return views;
        }

        public bool Exists(double crIndex)
        {
            // Indexes below 1 return false without opening a transaction. For example, 0 or 0.5
            // never reaches the database.
            if (crIndex < 1)
            {
                return false;
            }

            PJD_DOCUMENT__CHANGE_REQUEST_Thin pjChangeRequest = null;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                // The double index is converted to decimal for the lookup by Change_Request_Index.
                pjChangeRequest = PJD_DOCUMENT__CHANGE_REQUEST_Thin.SelectOne_By_Change_Request_Index(transaction, (decimal)crIndex);
            });
            return pjChangeRequest != null;
        }

        /// <summary>
        /// True only when at least one change request has this Job_Index, so a job with no change
        /// requests reports false.
        /// </summary>
        public bool CheckIfJobExist(double jobIndex)
        {
            var result = false;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                var where = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms();
                where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, jobIndex);
                result = PJD_DOCUMENT__CHANGE_REQUEST_Thin.RowExists_WithCriteria(transaction, where);
            });

            return result;
        }

        public PJD_DOCUMENT__CHANGE_REQUEST_Thin GetLastChangeRequest(double jobIndex)
        {
            PJD_DOCUMENT__CHANGE_REQUEST_Thin output = null;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                var where = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms();
                where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, jobIndex);
                // No sort terms are given, so the rows are ordered by change request index here and
                // "last" is the request with the highest index, the newest one.
                var changeRequestList = PJD_DOCUMENT__CHANGE_REQUEST_Thin.SelectList_WithCriteriaOrderBy(transaction, where);
                // LastOrDefault returns null when the job has no change requests.
                output = changeRequestList.OrderBy(x => x.Change_Request_Index).LastOrDefault();

            });

            return output;
        }

        /// <summary>
        /// True when the job already has this change request number on a row other than the request
        /// itself.
        /// </summary>
        public bool CheckIfNumberExist(PJChangeRequestExistingNumberDTO request)
        {
            var output = false;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                var where = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms();
                where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Job, ComparisonOperator.Equals, request.Job);
                where.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Number, ComparisonOperator.Equals, request.ChangeRequestNumber);
                var changeOrderList = PJD_DOCUMENT__CHANGE_REQUEST_Thin.SelectList_WithCriteriaOrderBy(transaction, where);

                if (!changeOrderList.Any())
                {
                    output = false;
                    return;
                }

                // A match on the request's own index counts as not existing, so a request checking
                // its own number is not a duplicate. For example, if number 5 on job J belongs to
                // index 12, a request with index 12 gets false and one with index 0 gets true.
                if (changeOrderList.Any(x => x.Change_Request_Index == request.ChangeRequestIndex))
                {
                    output = false;
                    return;
                }

                output = true;
            });

            return output;
        }
    }
}
