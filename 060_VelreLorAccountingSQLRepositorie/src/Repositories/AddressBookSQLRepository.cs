/*
 * Searches three address book views (companies, person-to-company links and persons), fetches one
 * contact by id, and lists the contacts of one job. Each of the three searches builds where terms
 * from an optional non-empty email filter and a nested OR group of Contains tests over
 * caller-chosen columns. It then builds order-by terms that carry Skip/Take paging and one sort
 * column, runs the select inside the server's deadlock-retry transaction, and copies the rows into
 * a return list with the total row count. Caller-supplied column names pass through ToColumnName
 * before they reach a query. GetContactById and AdvancedSearch use the base class's
 * ExecuteInTransaction instead of calling the server directly.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    public class AddressBookSQLRepository : SQLRepositoryBase, IAddressBookSQLRepository
    {
        /// <summary>
        /// _sqlConnection
        /// </summary>
        private readonly ISQLConnection _sqlConnection;
        /// <summary>
        /// Server whose deadlock-retry transaction runs the three view searches.
        /// </summary>
        private readonly IServer _server;
        /// <summary>
        /// The same connection and server go to the base class and are also kept here, because the
        /// searches call the server directly.
        /// </summary>
        public AddressBookSQLRepository(ISQLConnection connection, IServer server) : base(connection, server)
        {
            this._sqlConnection = connection;
            this._server = server;
        }

        /// <summary>
        /// Resolves a requested column name to the matching column of the view.
        /// </summary>
        private static string ToColumnName<TColumns>(string name) where TColumns : struct
        {
            // Matching is case-insensitive after trimming, and the result is the enum member's
            // declared spelling, so " companyname " becomes "CompanyName" for the company view's
            // column enum.
            TColumns column;
            // Enum.TryParse also accepts numeric text such as "3", so IsDefined rejects any parsed
            // value that is not a declared member.
            if (string.IsNullOrWhiteSpace(name) || !Enum.TryParse(name.Trim(), true, out column) || !Enum.IsDefined(typeof(TColumns), column))
            {
                // A single unknown search column or sort field throws and aborts the whole search
                // before any query runs.
                throw new ArgumentException("Unknown column name: " + name, nameof(name));
            }
            return column.ToString();
        }

        /// <summary>
        /// To Search Company Contacts
        /// </summary>
        /// <returns>CompanyContactReturn</returns>
        public CompanyContactReturn SearchCompanyContacts(AdvancedSearchDTO dto)
        {
            // The list is created up front, so a search with no matching rows returns an empty
            // list rather than null.
            CompanyContactReturn returnVal = new CompanyContactReturn();
            returnVal.CompanyContactList = new List<CompanyContact>();
                
            this._server.UsingWithDeadLockRetryTransaction(this._sqlConnection.Database, delegate (Transaction transaction)
            {
                AddressBookCompanyView.WhereTerms whereTerms = new AddressBookCompanyView.WhereTerms();
                
                // Only a true value adds the email filter; false, or a missing value if the
                // property is nullable, leaves email unrestricted.
                if(dto.EmailRequired ==true)
                {
                    whereTerms.Add(AddressBookCompanyView.IndexedSQLColumns.Email_Address, ComparisonOperator.IsNotNullOrEmpty);
                };
                // A null SearchColumns means no keyword filter at all; otherwise each named column
                // gets a Contains test with the same keyword, which is not checked for empty here.
                if(dto.SearchColumns != null)
                {
                    var globalSearchColumnWhereTerms = new AddressBookCompanyView.WhereTerms(DyadicOperator.Or);
                
                    foreach (string searchColumns in dto.SearchColumns)
                    {
                        globalSearchColumnWhereTerms.Add(ToColumnName<AddressBookCompanyView.IndexedSQLColumns>(searchColumns), ComparisonOperator.Contains, dto.Keyword);
                    }

                    // The OR group is added as one nested term, so any single column matching the
                    // keyword satisfies it.
                    whereTerms.Add(globalSearchColumnWhereTerms);
                }

                // Skip and Take go to the query as given, with no cap or default applied in this
                // method.
                var orderByClause = new AddressBookCompanyView.OrderByTerms(dto.Skip, dto.Take);
                // Only an explicit false sorts descending; true and null both sort ascending.
                var sortOrder =(dto.SortOrder == true || dto.SortOrder == null) ? SortDirection.Ascending : SortDirection.Descending;
                // With no SortBy the companies are ordered by CompanyName; a given SortBy must
                // name a column of this view.
                orderByClause.Add(string.IsNullOrEmpty(dto.SortBy) ? AddressBookCompanyView.IndexedSQLColumns.CompanyName.ToString() :
                    ToColumnName<AddressBookCompanyView.IndexedSQLColumns>(dto.SortBy), sortOrder.ToString());

                var result = AddressBookCompanyView.SelectEnhancedList_WithCriteriaOrderBy(transaction,
                    whereTerms, orderByClause);

                // A null result or zero rows skips the copy loop and leaves the list empty.
                if(result?.Count >0)
                {
                    foreach(AddressBookCompanyView item in result.list)
                    {
                        returnVal.CompanyContactList.Add(new CompanyContact
                        {
                            ContactId = item.Contact_ID,
                            Name = item.CompanyName,
                            PrimaryContact = item.PrimaryContactName,
                            Location = item.Location,
                            Type=item.Type,
                            EmailAddress= item.Email_Address,
                            ContactName=item.Contact_name
                        });
                    }
                }
                // The count is read from the result's TotalRowCount, not from the number of rows
                // copied into the list.
                returnVal.TotalRecordCount = (int)result?.TotalRowCount;
            });
            
            // returnVal is filled inside the delegate, so it is only complete once the transaction
            // call has returned.
            return returnVal;
        }

        /// <summary>
        /// To Search Person Company Contacts
        /// </summary>
        /// <returns>PersonCompanyContactReturn</returns>
        public PersonCompanyContactReturn SearchPersonCompanyContacts(AdvancedSearchDTO dto)
        {
            // Follows the same filter, sort and paging steps as SearchCompanyContacts, but against
            // the person-company view.
            PersonCompanyContactReturn ret = new PersonCompanyContactReturn();
            ret.PersonCompanyContactList = new List<PersonCompanyContact>();
                
            this._server.UsingWithDeadLockRetryTransaction(this._sqlConnection.Database, delegate (Transaction transaction)
            {
                AddressBookPersonCompanyView.WhereTerms whereTerms = new AddressBookPersonCompanyView.WhereTerms();
                
                if(dto.EmailRequired ==true)
                {
                    whereTerms.Add(AddressBookPersonCompanyView.IndexedSQLColumns.Email_Address, ComparisonOperator.IsNotNullOrEmpty);
                };
                if(dto.SearchColumns != null)
                {
                    var globalSearchColumnWhereTerms = new AddressBookPersonCompanyView.WhereTerms(DyadicOperator.Or);
                
                    foreach (string searchColumns in dto.SearchColumns)
                    {
                        globalSearchColumnWhereTerms.Add(ToColumnName<AddressBookPersonCompanyView.IndexedSQLColumns>(searchColumns), ComparisonOperator.Contains, dto.Keyword);
                    }

                    whereTerms.Add(globalSearchColumnWhereTerms);
                }

                var orderByClause = new AddressBookPersonCompanyView.OrderByTerms(dto.Skip, dto.Take);
                var sortOrder =(dto.SortOrder == true || dto.SortOrder == null) ? SortDirection.Ascending : SortDirection.Descending;
                // The default sort column is the name Contact_name, taken as a string from the
                // company view's column enum; only the name string reaches this view's order-by.
                orderByClause.Add(string.IsNullOrEmpty(dto.SortBy) ? AddressBookCompanyView.IndexedSQLColumns.Contact_name.ToString() :
                    ToColumnName<AddressBookPersonCompanyView.IndexedSQLColumns>(dto.SortBy), sortOrder.ToString());

                var result = AddressBookPersonCompanyView.SelectEnhancedList_WithCriteriaOrderBy(transaction,
                    whereTerms, orderByClause);

                if(result?.Count >0)
                {
                    foreach(AddressBookPersonCompanyView item in result.list)
                    {
                        // The view's Company and Person columns map to CompanyName and PersonName.
                        ret.PersonCompanyContactList.Add(new PersonCompanyContact
                        {
                            ContactId = item.Contact_ID,
                            CompanyName = item.Company,
                            PersonName = item.Person,
                            EmailAddress = item.Email_Address,
                            ContactName = item.Contact_name
                        });
                    }
                }
                // As with companies, the total comes from TotalRowCount rather than from the list
                // size.
                ret.TotalRecordCount = (int)result?.TotalRowCount;
            });
            
            return ret;
        }

        /// <summary>
        /// To Search Person Contacts
        /// </summary>
        /// <returns>PersonContactReturn</returns>
        public PersonContactReturn SearchPersonContacts(AdvancedSearchDTO dto)
        {
            // Follows the same filter, sort and paging steps as the other searches, but against
            // the person view.
            PersonContactReturn ret = new PersonContactReturn();
            ret.PersonContactList = new List<PersonContact>();
                
            this._server.UsingWithDeadLockRetryTransaction(this._sqlConnection.Database, delegate (Transaction transaction)
            {
                AddressBookPersonView.WhereTerms whereTerms = new AddressBookPersonView.WhereTerms();
                
                if(dto.EmailRequired ==true)
                {
                    whereTerms.Add(AddressBookPersonView.IndexedSQLColumns.Email_Address, ComparisonOperator.IsNotNullOrEmpty);
                };
                if(dto.SearchColumns != null)
                {
                    var globalSearchColumnWhereTerms = new AddressBookPersonView.WhereTerms(DyadicOperator.Or);
                
                    foreach (string searchColumns in dto.SearchColumns)
                    {
                        globalSearchColumnWhereTerms.Add(ToColumnName<AddressBookPersonView.IndexedSQLColumns>(searchColumns), ComparisonOperator.Contains, dto.Keyword);
                    }

                    whereTerms.Add(globalSearchColumnWhereTerms);
                }

                var orderByClause = new AddressBookPersonView.OrderByTerms(dto.Skip, dto.Take);
                var sortOrder =(dto.SortOrder == true || dto.SortOrder == null) ? SortDirection.Ascending : SortDirection.Descending;
                // With no SortBy, rows are ordered by the column named Contact_name, again taken
                // as a string from the company view's enum.
                orderByClause.Add(string.IsNullOrEmpty(dto.SortBy) ? AddressBookCompanyView.IndexedSQLColumns.Contact_name.ToString() :
                    ToColumnName<AddressBookPersonView.IndexedSQLColumns>(dto.SortBy), sortOrder.ToString());

                var result = AddressBookPersonView.SelectEnhancedList_WithCriteriaOrderBy(transaction,
                    whereTerms, orderByClause);

                if(result?.Count >0)
                {
                    foreach(AddressBookPersonView item in result.list)
                    {
                        // Maps phone, department and job title columns as well as the names and
                        // email.
                        ret.PersonContactList.Add(new PersonContact
                        {
                            ContactId = item.Contact_ID,
                            Name = item.PersonName,
                            BusinessPhone = item.BusinessPhone,
                            CompanyName = item.CompanyName,
                            Department = item.Department,
                            JobTitle = item.JobTitle,
                            MobilePhone = item.MobilePhone,
                            EmailAddress = item.EmailAddress,
                            ContactName = item.Contact_name
                        });
                    }
                }
                // As with the other searches, TotalRecordCount is set from TotalRowCount.
                ret.TotalRecordCount = (int)result?.TotalRowCount;
            });
            
            return ret;
        }

        /// <summary>
        /// To Get a Contact by its Id
        /// </summary>
        /// <returns>ABM_MASTER__CONTACT_VIEW</returns>
        public ABM_MASTER__CONTACT_VIEW GetContactById(string contact_id)
        {
            // Runs the lookup through the base class's ExecuteInTransaction and returns whatever
            // the view's SelectOne_By_Contact_ID yields; contact_id is passed on unchecked.
            return ExecuteInTransaction(transaction =>
            {
                return ABM_MASTER__CONTACT_VIEW.SelectOne_By_Contact_ID(transaction, contact_id);
            });
        }

        /// <summary>
        /// Performs the business logic to retrieve JobContactAdvancedList based on the job id
        /// </summary>
        /// <param name="dto">The search criteria for the JobContactAdvancedList</param>
        /// <returns>EnhancedList of type JobContactAdvancedList</returns>
        public JobContactAdvancedList.EnhancedList AdvancedSearch(JCLAdvancedSearchDTO dto)
        {
            return ExecuteInTransaction(transaction =>
            {
                // Every term here is ANDed, and the job index equality is always added, so results
                // never span jobs.
                var whereClause = new JobContactAdvancedList.WhereTerms(DyadicOperator.And);
                whereClause.Add(JobContactAdvancedList.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, dto.JobIndex);
                
                // An empty or null keyword adds no name filter, so every contact of the job is
                // listed.
                if (!string.IsNullOrEmpty(dto.Keyword))
                {
                    // The keyword is matched only against the contact name column.
                    whereClause.Add(JobContactAdvancedList.IndexedSQLColumns.Contact_Name, ComparisonOperator.Contains, dto.Keyword);
                }
                
                // Skip and Take are passed through unchanged, as in the other searches.
                var orderByClause = new JobContactAdvancedList.OrderByTerms(dto.Skip,dto.Take);
                var sortOrder = (dto.SortOrder == true || dto.SortOrder == null) ? SortDirection.Ascending : SortDirection.Descending;
                // With no SortBy the list is ordered by contact name, and a given SortBy
                // must name a column of this view.
                orderByClause.Add(string.IsNullOrEmpty(dto.SortBy) ? JobContactAdvancedList.IndexedSQLColumns.Contact_Name.ToString() :
                    ToColumnName<JobContactAdvancedList.IndexedSQLColumns>(dto.SortBy), sortOrder.ToString());

                // The enhanced list is returned as the view's own type, without mapping into DTOs.
                return JobContactAdvancedList.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereClause, orderByClause);
                
            });
        }
    
    }
}
