/*
 * Runs job contact queries inside transactions opened by the server's deadlock-retry helper on the
 * connection's database. The search joins filters on job index, type set and an optional name
 * substring with AND, orders by row version with skip/take, and maps each row to a JobContact. The
 * lookup by id returns the stored record unchanged. Both methods fill locals captured by the
 * callback and return them after the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.BISQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.Mobile.JobContactListService
{
    public sealed class JobContactListService : IJobContactListService
    {
        private readonly IServer _server;
        private readonly ISQLConnection _sqlConnection;
        public JobContactListService(
            ISQLConnection sqlConnection,
            IServer server)
        {
            _sqlConnection = sqlConnection;
            _server = server;
        }

        public JobContactList GetContactById(string contact_id)
        {
            var contact = new JobContactList();
            // The callback overwrites the outer local, so the fresh instance above is returned
            // only if the callback never assigns it.
            _server.UsingWithDeadLockRetryTransaction(_sqlConnection.Database, transaction =>
            {
                contact = JobContactList.SelectOne_By_Contact_ID(transaction, contact_id);
            });

            return contact;
        }
        public IList<JobContact> SearchJobContactList(
            string keyWord,
            int jobIndex,
            string[] types,
            int skip,
            int take)
        {
            var jobContacts = new List<JobContact>();
            _server.UsingWithDeadLockRetryTransaction(_sqlConnection.Database, transaction =>
            {
                var wt_JobContactList = new JobContactList.WhereTerms(DyadicOperator.And);
                wt_JobContactList.Add(JobContactList.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, jobIndex);
                // Only rows whose Type matches one of the given types pass this filter.
                wt_JobContactList.Add(JobContactList.IndexedSQLColumns.Type, ComparisonOperator.In, types);
                // A null or empty keyword adds no name filter, so every contact of the job with a
                // listed type matches.
                if (!string.IsNullOrEmpty(keyWord))
                {
                    wt_JobContactList.Add(JobContactList.IndexedSQLColumns.Contact_Name, ComparisonOperator.Contains, keyWord);
                }
                var ob_JobContactList = new JobContactList.OrderByTerms(skip, take);
                // Sorting ascending by row version gives skip and take a fixed order to page
                // through.
                ob_JobContactList.Add(JobContactList.SQLColumns._RowVersion, "ASC");
                var jobContactList = JobContactList.SelectList_WithCriteriaOrderBy(transaction, wt_JobContactList, ob_JobContactList);
                // A null or empty result leaves the list empty, so callers get an empty list, not
                // null.
                if (jobContactList != null && jobContactList.Count > 0)
                {
                    foreach (var jContact in jobContactList)
                    {
                        // Guid.Parse throws if Contact_ID is null or not a GUID string, so one
                        // such row ends the search with an exception.
                        jobContacts.Add(new JobContact
                        {
                            ContactId = Guid.Parse(jContact.Contact_ID),
                            ContactName = jContact.Contact_Name,
                            Type = jContact.Type
                        });
                    }
                }
            });
            return jobContacts;
        }
    }
}
