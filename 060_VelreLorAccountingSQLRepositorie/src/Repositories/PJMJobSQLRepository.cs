/*
 * Reads PJ job settings records and job advanced-search rows from SQL. Single-job lookups,
 * existence checks and Search each open a deadlock-retry transaction on the connection's database
 * through _server and copy the result out through a captured local. JobAdvancedSearch instead
 * builds its terms first and runs the select through the base class's ExecuteInTransaction.
 * BuildWhereTerms turns a JobAdvancedSearchDTO into an And group made of optional setting flags,
 * an Or group of keyword matches and an Or group of allowed statuses. The static import of
 * PJJobAdvancedSearch makes the unqualified OrderByTerms and IndexedSQLColumns refer to that
 * view's types.
 */
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Properties;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using static Sage.ALLAREL.dbo.PJJobAdvancedSearch;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
  /// <inheritdoc/>
  public class PJMJobSQLRepository : SQLRepositoryBase, IPJMJobSQLRepository
  {
    /// <summary>
    /// Both fields are also passed to the base class; they are kept here for the deadlock-retry
    /// calls, which need _connection.Database.
    /// </summary>
    private readonly ISQLConnection _connection;
    private readonly IServer _server;

    /// <summary>
    /// No null checks are made here; both arguments go straight to the base constructor and the
    /// fields.
    /// </summary>
    public PJMJobSQLRepository(ISQLConnection connection, IServer server)
        : base(connection, server)
    {
      _connection = connection;
      _server = server;
    }

    /// <inheritdoc/>
    public PJM_MASTER__JOB_SETTINGS GetJob(string jobId)
    {
      List<PJM_MASTER__JOB_SETTINGS> pjmJobs = null;
      PJM_MASTER__JOB_SETTINGS pjmJob = null;

      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction => {
        pjmJobs = PJM_MASTER__JOB_SETTINGS.SelectList_By_Job(transaction, jobId);
      });

      // Returns the first row when one or more match, and null when the list is null or empty.
      if (pjmJobs != null && pjmJobs.Count >= 1)
      {
        pjmJob = pjmJobs[0];
      }

      return pjmJob;
    }

    /// <inheritdoc/>
    public bool CheckIfJobExist(double jobIndex)
    {
      // Builds one equality term on Job_Index and asks whether any settings row matches; false
      // stays the result unless the query reports a row.
      bool exists = false;
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        var whereTerms = new PJM_MASTER__JOB_SETTINGS.WhereTerms();
        whereTerms.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, jobIndex);
        exists = PJM_MASTER__JOB_SETTINGS.RowExists_WithCriteria(transaction, whereTerms);

      });

      return exists;
    }
    
    /// <inheritdoc/>
    public bool CheckIfJobExist(string job)
    {
      // Same check as the index overload, but matched on the Job text column.
      bool exists = false;
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        var whereTerms = new PJM_MASTER__JOB_SETTINGS.WhereTerms();
        whereTerms.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job, ComparisonOperator.Equals, job);
        exists = PJM_MASTER__JOB_SETTINGS.RowExists_WithCriteria(transaction, whereTerms);

      });

      return exists;
    }


    /// <inheritdoc/>
    public bool CheckIfJobSettingsExist(double jobIndex)
    {
      // Runs the same Job_Index existence query as CheckIfJobExist(double).
      bool exists = false;
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        var whereTerms = new PJM_MASTER__JOB_SETTINGS.WhereTerms();
        whereTerms.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, jobIndex);
        exists = PJM_MASTER__JOB_SETTINGS.RowExists_WithCriteria(transaction, whereTerms);

      });

      return exists;
    }

    /// <inheritdoc/>
    public bool CheckIfJobSettingsExist(string job)
    {
      // Runs the same Job existence query as CheckIfJobExist(string).
      bool exists = false;
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        var whereTerms = new PJM_MASTER__JOB_SETTINGS.WhereTerms();
        whereTerms.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job, ComparisonOperator.Equals, job);
        exists = PJM_MASTER__JOB_SETTINGS.RowExists_WithCriteria(transaction, whereTerms);

      });

      return exists;
    }

    /// <inheritdoc/>
    public PJM_MASTER__JOB_SETTINGS GetJobSettings(double jobIndex)
    {
      PJM_MASTER__JOB_SETTINGS result = null;
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        // The double index is cast to decimal for the lookup, for example 42.0 becomes 42m, and
        // the first returned row is taken.
        result = PJM_MASTER__JOB_SETTINGS.SelectList_By_Job_Index(transaction, (decimal)jobIndex)[0];

      });
      
      return result;
    }

    /// <inheritdoc/>
    public PJM_MASTER__JOB_SETTINGS GetJobSettings(string job)
    {
      PJM_MASTER__JOB_SETTINGS result = null;
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        // SelectList_By_Job returns a List, as GetJob shows, so indexing [0] on an empty result
        // throws ArgumentOutOfRangeException instead of returning null as GetJob does.
        result = PJM_MASTER__JOB_SETTINGS.SelectList_By_Job(transaction, job)[0];

      });

      return result;
    }

    public PJM_MASTER__JOB_SETTINGS.EnhancedList Search(JobSearchDTO criteria)
    {
      PJM_MASTER__JOB_SETTINGS.EnhancedList jobs = null;
      
        _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
        {
        var whereTerms = new PJM_MASTER__JOB_SETTINGS.WhereTerms(DyadicOperator.And);

        // The Dual_Job term is added only when the flag is true, so false means no restriction
        // rather than non-dual jobs only.
        if (criteria.IncludeDualJobsOnly)
        {
          whereTerms.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Dual_Job, 
            ComparisonOperator.Equals, 
            true, 
            criteria.IncludeDualJobsOnly);
        }
        if (criteria.IncludeJobsWithUsePJChangeManagementSettingOnly)
        {
          whereTerms.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Use_PJ_Change_Management, 
            ComparisonOperator.Equals, 
            true, 
            criteria.IncludeJobsWithUsePJChangeManagementSettingOnly);
        }

        // Starts as the enum name text, which the final branch uses as the stored status value.
        var statusVal = criteria.JobStatus.ToString();
        // Open excludes only Closed, so jobs with any other status text match; Any adds
        // no status term at all.
        if (criteria.JobStatus == PJJobStatus.Open)
        {
          whereTerms.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Status,
            ComparisonOperator.NotEquals,
            PJJobStatus.Closed.ToString());
        }
        else if (criteria.JobStatus == PJJobStatus.InProgress)
        {
          // The stored text has a space, so the enum name "InProgress" would not match it.
          statusVal = "In Progress";
          whereTerms.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Status, 
            ComparisonOperator.Equals, 
            statusVal);
        }
        else if (criteria.JobStatus != PJJobStatus.Any)
        {
          whereTerms.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Status, 
            ComparisonOperator.Equals, 
            statusVal);
        }

        // An Or group matching the text in either Job or Job_Name; it is added to the And terms
        // even when Criteria is null, and an empty string still produces Contains terms.
        var innerWhere = new PJM_MASTER__JOB_SETTINGS.WhereTerms(DyadicOperator.Or);
        if (criteria.Criteria != null)
        {
          innerWhere.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job, 
              ComparisonOperator.Contains, 
              criteria.Criteria);
          innerWhere.Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job_Name, 
              ComparisonOperator.Contains, 
              criteria.Criteria);
        }

        whereTerms.Add(innerWhere);

        // Take 0 means no page limit (int.MaxValue); any other value, negative included, is used
        // as given.
        var take = criteria.Take == 0 ? int.MaxValue : criteria.Take;
        var order = new PJM_MASTER__JOB_SETTINGS.OrderByTerms(criteria.Skip, take);
        string sortDir = criteria.SortDirection.ToString();
        // SortField is always mapped from a mobile property name, with no default when it is
        // empty.
        order.Add(PJM_MASTER__JOB_SETTINGS.GetSQLColumnNameFromMobilePropertyName(criteria.SortField), sortDir);

        jobs = PJM_MASTER__JOB_SETTINGS.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, order);

      });

      return jobs;
    }

    public PJJobAdvancedSearch.EnhancedList JobAdvancedSearch(JobAdvancedSearchDTO searchDTO)
    {

      // Skip and Take are used exactly as the caller sent them, with no cap.
      var orderbyTerms = new OrderByTerms(searchDTO.Skip, searchDTO.Take);
      // SortBy names one column and SortOrder its direction (false is descending); without
      // SortBy the default is job name descending.
      if (!string.IsNullOrEmpty(searchDTO.SortBy))
      {
        // SortBy is passed as a raw column name without mapping; a false SortOrder gives DESC, and
        // anything else gives ASC.
        orderbyTerms.Add(searchDTO.SortBy, searchDTO.SortOrder == false ? "DESC" : "ASC");
      }
      else
      {
        orderbyTerms.Add("Job_Name", "DESC");
      }
      var whereTerms = BuildWhereTerms(searchDTO);
      return ExecuteInTransaction(transaction =>
      {
        return PJJobAdvancedSearch.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderbyTerms);
      });
    }

    /// <summary>
    /// Multi-select values in each of the DTO are concatenated using OR operator and groupted into a Where
    /// other DTO parameters such as, Keyword and Status are concatenated using AND operator
    /// </summary>
    /// <param name="searchDTO"></param> PJ Job Advanced Search DTO
    /// <returns></returns> Constructed Where statement on the DTO
    private PJJobAdvancedSearch.WhereTerms BuildWhereTerms(JobAdvancedSearchDTO searchDTO)
    {
      var topGroup = new PJJobAdvancedSearch.WhereTerms(DyadicOperator.And);
      var keywordGroup = new PJJobAdvancedSearch.WhereTerms(DyadicOperator.Or);
      var statusGroup = new PJJobAdvancedSearch.WhereTerms(DyadicOperator.Or);
      // When both restriction flags are set, both terms go into this one group and the group is
      // added to topGroup twice.
      var optionalCriteria = new PJJobAdvancedSearch.WhereTerms();

      if (searchDTO.RestrictToDualJobs)
      {
        // Dual-job restriction is expressed through the AllowTandMTimeCardEntry column equal to
        // true.
        optionalCriteria.Add(IndexedSQLColumns.AllowTandMTimeCardEntry, ComparisonOperator.Equals, false, true);
        topGroup.Add(optionalCriteria);
      }

      if (searchDTO.RestrictToJobsWithUsePJChangeManagementSetting)
      {
        optionalCriteria.Add(IndexedSQLColumns.UsePJChangeManagementSettings, ComparisonOperator.Equals, false, true);
        topGroup.Add(optionalCriteria);
      }

      // This is dymanically constructing the Keyword Where with contains
      if (!string.IsNullOrWhiteSpace(searchDTO.Keyword))
      {
        // Splitting with no separator splits on whitespace, so "main street" becomes two keywords;
        // empty entries from consecutive or trailing spaces are dropped.
        var keywords = searchDTO.Keyword.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

        // SearchColumns must be non-null here, because foreach over null throws. Every column is
        // paired with every keyword, so "main street" over Job and Job_Name gives four Contains
        // terms, and any one match is enough.
        foreach (var column in searchDTO.SearchColumns)
        {
          for (int i = 0; i < keywords.Length; i++)
          {
            keywordGroup.Add(column, ComparisonOperator.Contains, keywords[i]);

          }
        }
      }
      else
      {
        // Without a keyword, the group holds a single term that matches every row whose _Id is not
        // null.
        keywordGroup.Add("_Id", ComparisonOperator.IsNotNull);
      }

      //multi-select statuses: In progress OR Unstarted OR Closed all in 1 DTO 
      switch (searchDTO.Status)
      {
        // Status text here uses "In progress" with a lowercase p, matched by In against the listed
        // values.
        case JobAdvancedSearchStatus.Any:
          statusGroup.Add(IndexedSQLColumns.Status, ComparisonOperator.In, "In progress", "Unstarted", "Closed");
          break;
        case JobAdvancedSearchStatus.Closed:
          statusGroup.Add(IndexedSQLColumns.Status, ComparisonOperator.In, "Closed");
          break;
        case JobAdvancedSearchStatus.InProgress:
          statusGroup.Add(IndexedSQLColumns.Status, ComparisonOperator.In, "In progress");
          break;
        case JobAdvancedSearchStatus.InProgressClosed:
          statusGroup.Add(IndexedSQLColumns.Status, ComparisonOperator.In, "In progress", "Closed");
          break;
        case JobAdvancedSearchStatus.Unstarted:
          statusGroup.Add(IndexedSQLColumns.Status, ComparisonOperator.In, "Unstarted");
          break;
        case JobAdvancedSearchStatus.UnstartedClosed:
          statusGroup.Add(IndexedSQLColumns.Status, ComparisonOperator.In, "Unstarted", "Closed");
          break;
        // Any other status value allows In progress and Unstarted.
        default:
          statusGroup.Add(IndexedSQLColumns.Status, ComparisonOperator.In, "In progress", "Unstarted");
          break;
      }

      // The final filter is the optional flags AND the keyword group AND the status group.
      topGroup.Add(keywordGroup);
      topGroup.Add(statusGroup);

      return topGroup;
    }
  }
}
