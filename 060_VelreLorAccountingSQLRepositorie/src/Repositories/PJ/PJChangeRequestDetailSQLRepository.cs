/*
 * Reads change request detail rows from three SQL views. The lump-sum view and the
 * time-and-materials view are filtered on one change request index. The list view takes optional
 * filters, a keyword search and paging. The two view reads build their where and order terms
 * inside a deadlock-retry transaction on the connection's database and pass the result out through
 * a captured local. The list read builds its terms first and runs them through the overridable
 * SelectList, which uses the base class's ExecuteInTransaction. The static import of the list view
 * makes the unqualified WhereTerms, IndexedSQLColumns and select helpers refer to that view.
 */
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ;
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using VelreLor.AccountingSQLRepositories.Properties;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using VelreLor.AccountingCore.Properties;
using static Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW;

namespace VelreLor.AccountingSQLRepositories.Repositories.PJ
{
  /// <summary>
  /// Provides PJ Change Request Detail Repository on SQL database.
  /// </summary>
  public class PJChangeRequestDetailSQLRepository : SQLRepositoryBase, IPJChangeRequestDetailSQLRepository
  {
    /// <summary>
    /// Both fields are also handed to the base class; they are kept here so the view reads can pass
    /// _connection.Database to _server's deadlock-retry transaction.
    /// </summary>
    private readonly ISQLConnection _connection;
    private readonly IServer _server;
    /// <summary>
    /// Initializes an instance of the PJChangeRequestDetailSQLRepository.
    /// </summary>
    public PJChangeRequestDetailSQLRepository(ISQLConnection connection, IServer server)
        : base(connection, server)
    {
      _connection = connection;
      _server = server;
    }
    public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GetChangeRequestDetailLumpSumView(PJCRPriceCostEstimateListDTO selectProperties)
    {
      // Stays null until the transaction body assigns it; the lambda writes this local so the
      // value is still there after the callback returns.
      PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList output = null;
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        // The only filter is equality on Change_Request_Index, so just the rows of the requested
        // change request come back.
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms
            {
              { PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.IndexedSQLColumns.Change_Request_Index, ComparisonOperator.Equals,
                    false, selectProperties.ChangeRequestIndex }
            };
        // An empty sort field is replaced with Cost_Code, and the caller's DTO is modified as a side
        // effect.
        if (string.IsNullOrEmpty(selectProperties.SortField))
        {
          selectProperties.SortField = PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.SQLColumns.Cost_Code.ToString();
        }
        var sortFieldText = selectProperties.SortField;

        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.OrderByTerms orderByTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.OrderByTerms();
        // The sort field is treated as a mobile property name and mapped to its SQL column, and
        // the direction enum's name text is passed as the direction; with an empty field, the
        // Cost_Code column name itself goes through the mapping.
        orderByTerms.Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.GetSQLColumnNameFromMobilePropertyName(sortFieldText), selectProperties.SortDirection.ToString());
        output = PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
      });
      return output;
    }
    /// <summary>
    /// Same flow as the lump-sum read, run against the time-and-materials view.
    /// </summary>
    public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(PJCRPriceCostEstimateListDTO selectProperties)
    {
      PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList output = null;
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms
            {
              { PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns.Change_Request_Index, ComparisonOperator.Equals,
                    false, selectProperties.ChangeRequestIndex }
            };
        // As in the lump-sum view, an empty sort field defaults to Cost_Code and is written back into
        // the caller's DTO.
        if (string.IsNullOrEmpty(selectProperties.SortField))
        {
          selectProperties.SortField = PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cost_Code.ToString();
        }
        var sortFieldText = selectProperties.SortField;
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms orderByTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms();
        orderByTerms.Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.GetSQLColumnNameFromMobilePropertyName(sortFieldText), selectProperties.SortDirection.ToString());
        output = PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
      });
      return output;
    }

    /// <summary>
    /// Gets a list of change request head and descriptions based on search criteria.
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.EnhancedList GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO dto)
    {
      // A null DTO is rejected before any terms are built.
      if (dto == null)
        throw new ArgumentNullException(VelreLor.AccountingCore.Properties.ValidationMessages.NoValuePassed);

      PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.WhereTerms whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.WhereTerms(DyadicOperator.And);
      // Page size is capped: Take 0 or Take 1500 becomes 1000, and Take 250 stays 250; a negative
      // Take matches neither test and passes through unchanged.
      int take = dto.Take == 0 || dto.Take > 1000 ? 1000 : dto.Take;
      // Paging lives in the order-by terms, with Skip as the offset and the capped take as the row
      // count.
      PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.OrderByTerms orderByTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.OrderByTerms(dto.Skip, take);

      // Job and Commitment filters are added only when they hold non-space text; whitespace-only
      // values count as absent.
      if (!string.IsNullOrWhiteSpace(dto.Job))
      {
        whereTerms.Add(IndexedSQLColumns.Job, ComparisonOperator.Equals,  false, dto.Job);
      }

      if (!string.IsNullOrWhiteSpace(dto.Commitment))
      {
        whereTerms.Add(IndexedSQLColumns.Commitment, ComparisonOperator.Equals, false, dto.Commitment);
      }

      // The index filters are added only when a value is present, and they join the other filters
      // with And.
      if (dto.ChangeRequestIndex.HasValue)
      {
        if (dto.ChangeRequestIndex.HasValue)
        {
          whereTerms.Add(IndexedSQLColumns.Change_Request_Index, ComparisonOperator.Equals,  false, dto.ChangeRequestIndex);
        }
      }

      if (dto.ChangeOrderIndex.HasValue)
      {
        if (dto.ChangeOrderIndex.HasValue)
        {
          whereTerms.Add(IndexedSQLColumns.Change_Order_Index, ComparisonOperator.Equals, false, dto.ChangeOrderIndex);
        }
      }

      // A keyword is used only when at least one search column is named; each column gets a
      // Contains term for the whole keyword in an Or-joined group, which AddRange then merges into
      // the And terms.
      if (!string.IsNullOrEmpty(dto.Keyword) && dto.SearchColumns != null && dto.SearchColumns.Any())
      {
        WhereTerms searchFields = new WhereTerms(DyadicOperator.Or);
        dto.SearchColumns.ForEach
          (col =>
          {
            searchFields.Add(col, ComparisonOperator.Contains,  dto.Keyword);
          });

        whereTerms.AddRange(searchFields);
      }

      // The sort is added only when the field has non-space text, and the untrimmed value is what
      // gets mapped; unlike the two view reads, there is no Cost_Code default here.
      if (!string.IsNullOrEmpty(dto.SortField?.Trim()))
      {
        orderByTerms.Add(GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
      }

      return this.SelectList(whereTerms, orderByTerms);
    }

    /// <summary>
    /// Virtual so a subclass can replace the query step; it runs the select inside the base class's
    /// ExecuteInTransaction and returns its result.
    /// </summary>
    protected virtual PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.EnhancedList SelectList(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.WhereTerms whereTerms,
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.OrderByTerms orderByTerms)
    {
      return ExecuteInTransaction(transaction =>
      {
        return SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
      });
    }
  }

}
