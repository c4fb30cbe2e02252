/*
 * Searches distribution list contacts in the address book view and returns them with a total row
 * count. GetListOfDLsByJob builds an AND filter from the optional job index, contact type and
 * keyword, sorts by the mapped sort field and selects inside a server transaction.
 * BuildDistributionSearchReturn then copies each row into a DistributionListContact.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.BISQL;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using static Sage.ALLAREL.dbo.AddressBookDistributionListView;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Main implementation of the <see cref= "IPJJobDistributionListSQLRepository"/> interface.
    /// </summary>
    public class PJJobDistributionListSQLRepository : IPJJobDistributionListSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJJobDistributionListSQLRepository"/> class.
        /// </summary>
        public PJJobDistributionListSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new System.ArgumentNullException(nameof(connection));
            _server = server ?? throw new System.ArgumentNullException(nameof(server));
        }

        /// <inheritdoc />
        public DistributionListContactReturn GetListOfDLsByJob(PJJobDistributionListDTO dto)
        {
            EnhancedList result = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                var where = new WhereTerms(DyadicOperator.And);
                // A job index of 0 or below adds no condition, so the lists of all jobs are
                // searched.
                if (dto.JobIndex > 0)
                {
                    where.Add(IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, false, dto.JobIndex);
                }

                if (dto.ContactTypeView != null)
                {
                    // The contact type is compared as its ToString text against the Type column.
                    string contactTypeViewDto = dto.ContactTypeView.ToString();
                    where.Add(IndexedSQLColumns.Type, ComparisonOperator.Equals, contactTypeViewDto);
                }

                if (!string.IsNullOrEmpty(dto.Keyword))
                {
                    // The keyword has to match at least one search column, so its terms are OR-ed
                    // in a nested group under the AND filter. SearchColumns must be non-null
                    // whenever Keyword is set, because foreach over null throws.
                    var searchTerms = new WhereTerms(DyadicOperator.Or);
                    foreach (var column in dto.SearchColumns)
                    {
                        searchTerms.Add(column, ComparisonOperator.Contains, false, dto.Keyword);
                    }

                    where.Add(searchTerms);
                }

                // No skip or take is passed here, so this method does not page the query.
                var sort = new OrderByTerms();
                sort.Add(GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());

                result = AddressBookDistributionListView.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, sort);
            });

            return BuildDistributionSearchReturn(result);
        }

        private DistributionListContactReturn BuildDistributionSearchReturn(EnhancedList result)
        {
            var output = new DistributionListContactReturn();
            // The total comes from the enhanced list's row count, not from the number of rows
            // copied below.
            output.TotalRecordCount = (Int32)result.TotalRowCount;

            foreach (var item in result.list)
            {
                // Each row maps to one contact, and the view's DL_Name becomes Name.
                output.DistributionListContactList.Add(new DistributionListContact
                {
                    JobIndex = item.Job_Index,
                    ContactId = item.Contact_ID,
                    ContactName = item.Contact_Name,
                    Name = item.DL_Name,
                    Type = item.Type
                });
            }

            return output;
        }
    }
}
