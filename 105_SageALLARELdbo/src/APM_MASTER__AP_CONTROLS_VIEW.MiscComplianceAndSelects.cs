#pragma warning disable

namespace Sage.ALLAREL.dbo
{
  using System;
  using System.CodeDom.Compiler;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using System.Text.RegularExpressions;
  using Newtonsoft.Json;
  using Sage.ExtensionMethods;
  using Sage.PersistentStorage.Interfaces;
  using Sage.SQL;
  using Sage.Threading.Tasks;

  /// <summary>
  /// Provides a data access class for the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table.
  /// </summary>
  public partial class APM_MASTER__AP_CONTROLS_VIEW : GuidRecord, IPOCOCommon
  {
    #region Exposed database columns

    /// <summary>
    ///  Gets or sets the value for the <c>Warn_Misc_At_Inv_Entry</c> column.
    /// </summary>
    [JsonIgnore]
    public System.Nullable<bool> Warn_Misc_At_Inv_Entry {
      get { return this._Warn_Misc_At_Inv_Entry; }
      // Every assignment stamps the UTC modification time, even when the value is unchanged.
      set { this._Warn_Misc_At_Inv_Entry = value; this._Modified = DateTime.UtcNow; }
    }

    /// <summary>
    /// This alias delegates to the column property, so setting it also updates the modification
    /// time. The column property is excluded from JSON, which leaves this name as the serialized
    /// form of the value.
    /// </summary>
    public System.Nullable<bool> WarnMiscAtInvEntry {
      get { return this.Warn_Misc_At_Inv_Entry; }
      set { this.Warn_Misc_At_Inv_Entry = value; }
    }

    /// <summary>
    ///  Gets or sets the value for the <c>Warn_Misc_At_Sel_to_Pay</c> column.
    /// </summary>
    [JsonIgnore]
    public System.Nullable<bool> Warn_Misc_At_Sel_to_Pay {
      get { return this._Warn_Misc_At_Sel_to_Pay; }
      set { this._Warn_Misc_At_Sel_to_Pay = value; this._Modified = DateTime.UtcNow; }
    }

    /// <summary>
    /// This alias delegates to the column property and so shares its modification stamping. It is
    /// the name that JSON serialization uses.
    /// </summary>
    public System.Nullable<bool> WarnMiscAtSeltoPay {
      get { return this.Warn_Misc_At_Sel_to_Pay; }
      set { this.Warn_Misc_At_Sel_to_Pay = value; }
    }

    /// <summary>
    ///  Gets or sets the value for the <c>Error_Misc_At_Payment</c> column.
    /// </summary>
    [JsonIgnore]
    public System.Nullable<bool> Error_Misc_At_Payment {
      get { return this._Error_Misc_At_Payment; }
      set { this._Error_Misc_At_Payment = value; this._Modified = DateTime.UtcNow; }
    }

    /// <summary>
    /// This alias delegates to the column property, keeping a single backing value and a single
    /// modification stamp.
    /// </summary>
    public System.Nullable<bool> ErrorMiscAtPayment {
      get { return this.Error_Misc_At_Payment; }
      set { this.Error_Misc_At_Payment = value; }
    }

    #endregion

    #region Exposed custom stored procedure invocation methods

    #region SelectHeader

    /// <summary>
    /// Selects one record from the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table using a stored procedure.
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <returns>An instance of this class populted with data from the table.</returns>
    public static APM_MASTER__AP_CONTROLS_VIEW SelectHeader(Transaction transaction)
    {
      using (var command = transaction.CreateCommand())
      {
        // Take of 1 limits the procedure to the first record. When the view is empty, null is
        // returned.
        command.SetParameter("_Skip", 0);
        command.SetParameter("_Take", 1);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__AP_CONTROLS_VIEW¦S]"))
        {
          if (reader.HasRows)
          {
            // Only the first row is read. Any further rows are ignored.
            if (reader.Read())
            {
              var exposed = new APM_MASTER__AP_CONTROLS_VIEW();
              Read(reader, exposed);
              return exposed;
            }
          }
          // Null means no row was returned. It does not indicate an error.
          return null;
        }
      }
    }

    #endregion

    #region Select

    /// <summary>
    /// Selects one or more records from the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table using a stored procedure and returns a <see cref="PrimaryKeyContainer"/>.
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <param name="skip">Optional. The number of matching records to ommit before storing the results. Defaults to <c>0</c>, i.e. don't omit any records.</param>
    /// <param name="take">Optonal. The number of matching records to store the results for. Defaults to <see cref="Int32.MaxValue"/>, i.e. store everything.</param>
    /// <returns>A <see cref="PrimaryKeyContainer"/> populated with Primary Key values.</returns>
    public static APM_MASTER__AP_CONTROLS_VIEW.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
    {
      var container = new APM_MASTER__AP_CONTROLS_VIEW.PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__AP_CONTROLS_VIEW¦S]"))
        {
          if (reader.HasRows)
          {
            Read(reader, container);
          }
        }
      }
      // A freshly loaded container is marked not dirty, because it matches the stored data.
      container._Dirty = false;
      return container;
    }

    #endregion

    #region SelectList

    /// <summary>
    /// Selects one or more records from the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table using a stored procedure and returns a <see cref="System.Collections.Generic.List&lt;&gt;"/>.
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <param name="skip">Optional. The number of matching records to ommit before storing the results. Defaults to <c>0</c>, i.e. don't omit any records.</param>
    /// <param name="take">Optonal. The number of matching records to store the results for. Defaults to <see cref="Int32.MaxValue"/>, i.e. store everything.</param>
    /// <returns>A <see cref="System.Collections.Generic.List&lt;&gt;"/> populated with data from the matching records.</returns>
    public static List<APM_MASTER__AP_CONTROLS_VIEW> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
    {
      var listing = new List<APM_MASTER__AP_CONTROLS_VIEW>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__AP_CONTROLS_VIEW¦S]"))
        {
          if (reader.HasRows)
          {
            Read(reader, listing);
          }
        }
      }
      return listing;
    }

    #endregion

    #region SelectOne_By_Id

    /// <summary>
    /// Selects a single record from the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table using a stored procedure, returning it as a new instance of this POCO class.
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <param name="id">Input transported to the stored procedure's parameter <c>@_Id</c>.</param>
    /// <returns>An instance of this class populted with data from the table.</returns>
    public static APM_MASTER__AP_CONTROLS_VIEW SelectOne_By_Id(Transaction transaction, global::System.Guid id)
    {
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("_Id", id);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__AP_CONTROLS_VIEW¦B¦_Id]"))
        {
          if (reader.HasRows)
          {
            // Only the first row is used. When no record has the given id, null is returned.
            if (reader.Read())
            {
              var exposed = new APM_MASTER__AP_CONTROLS_VIEW();
              Read(reader, exposed);
              return exposed;
            }
          }
          return null;
        }
      }
    }

    #endregion

    #region Select_WithCriteriaOrderBy

    /// <summary>
    /// Selects matching records from the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table, returning them as <see cref="PrimaryKeyContainer"/>. 
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <param name="whereTerms">Conditions used to select data.</param>
    /// <param name="orderBy">Results ordering and pagination terms.</param>
    /// <returns>A <see cref="PrimaryKeyContainer"/> populated with Primary Key values.</returns>
    public static APM_MASTER__AP_CONTROLS_VIEW.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, APM_MASTER__AP_CONTROLS_VIEW.WhereTerms whereTerms, APM_MASTER__AP_CONTROLS_VIEW.OrderByTerms orderBy)
    {
      var container = new APM_MASTER__AP_CONTROLS_VIEW.PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        // A missing filter becomes an empty WhereTerms, so every row in the view is selected.
        whereTerms = whereTerms ?? new APM_MASTER__AP_CONTROLS_VIEW.WhereTerms();
        
        // Without ordering terms, results are sorted by _Id and nothing is skipped or limited.
        // This keeps the id list deterministic.
        if (orderBy == null)
        {
          orderBy = new APM_MASTER__AP_CONTROLS_VIEW.OrderByTerms(0, Int32.MaxValue);
          orderBy.Add("_Id");
        }

        // Paging counts as required when Skip is not 0 or Take is not Int32.MaxValue. The default
        // OrderByTerms(0, Int32.MaxValue) therefore skips the separate count query, e.g. Skip=20,
        // Take=10 runs it and Skip=0, Take=MaxValue does not.
        var pagingRequired = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

        whereTerms.BindParameters(command);

        var dateDeclare = string.Empty;
        // @Now and @NowDate are declared once at the start of the batch. Every date condition in
        // this query then compares against the same instant.
        if (whereTerms.NeedsDateNow())
          dateDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

        var totalCount = string.Empty;
        // The count uses the same where clause as the id selection but has no ordering or paging,
        // so TotalRowCount reports every match rather than just the current page.
        if (pagingRequired)
          totalCount = $@"SELECT COUNT_BIG(*) FROM [dbo].[APM_MASTER__AP_CONTROLS_VIEW] {whereTerms};";

        // The statement order fixes the order of the result sets. The optional count comes first,
        // then the record rows from the id-list procedure. The reader below depends on this order,
        // so reordering these lines would break it.
        var sql = $@"{dateDeclare}
{totalCount}
DECLARE @_Ids [dbo].[APM_MASTER__AP_CONTROLS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[APM_MASTER__AP_CONTROLS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[APM_MASTER__AP_CONTROLS_VIEW¦B¦_Ids] @_Ids;";
        // The collation adjustment runs on the fully assembled text, so it covers the count query,
        // the id selection and the procedure call alike.
        sql = transaction.Connection.Database.AdjustCollation(sql);

        using (var reader = command.ExecuteQuery(sql))
        {
          // With paging, the first result set is the single COUNT_BIG value. The records follow in
          // the next set.
          if (pagingRequired)
          {
            if (reader.HasRows)
            {
              if (reader.Read())
              {
                orderBy.TotalRowCount = reader.GetInt64(0);
              }
            }

            // If there is no second result set, the container is returned empty. TotalRowCount may
            // already hold the count at this point.
            if (!reader.NextResult())
              return container;

            if (reader.HasRows)
            {
              Read(reader, container);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              Read(reader, container);
            }

            // Without paging, every match was read, so the number read is the total.
            orderBy.TotalRowCount = container.Count;
          }
        }
      }
      return container;
    }

    #endregion

    #region SelectList_WithCriteriaOrderBy

    /// <summary>
    /// Selects matching records from the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table, returning the results as a <see cref="System.Collections.Generic.List&lt;&gt;"/>.
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <param name="whereTerms">Conditions used to select data.</param>
    /// <param name="orderBy">Results ordering and pagination terms.</param>
    /// <returns>A strongly-typed <see cref="System.Collections.Generic.List&lt;&gt;"/> containing the results.</returns>
    public static List<APM_MASTER__AP_CONTROLS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, APM_MASTER__AP_CONTROLS_VIEW.WhereTerms whereTerms, APM_MASTER__AP_CONTROLS_VIEW.OrderByTerms orderBy)
    {
      var listing = new List<APM_MASTER__AP_CONTROLS_VIEW>();
      using (var command = transaction.CreateCommand())
      {
        whereTerms = whereTerms ?? new APM_MASTER__AP_CONTROLS_VIEW.WhereTerms();
        
        if (orderBy == null)
        {
          orderBy = new APM_MASTER__AP_CONTROLS_VIEW.OrderByTerms(0, Int32.MaxValue);
          orderBy.Add("_Id");
        }

        // Paging counts as required when Skip is not 0 or Take is not Int32.MaxValue. For example,
        // Skip=0 with Take=50 still runs the count query.
        var pagingRequired = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

        whereTerms.BindParameters(command);

        var dateDeclare = string.Empty;
        if (whereTerms.NeedsDateNow())
          dateDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

        var totalCount = string.Empty;
        if (pagingRequired)
          totalCount = $@"SELECT COUNT_BIG(*) FROM [dbo].[APM_MASTER__AP_CONTROLS_VIEW] {whereTerms};";

        var sql = $@"{dateDeclare}
{totalCount}
DECLARE @_Ids [dbo].[APM_MASTER__AP_CONTROLS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[APM_MASTER__AP_CONTROLS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[APM_MASTER__AP_CONTROLS_VIEW¦B¦_Ids] @_Ids;";
        sql = transaction.Connection.Database.AdjustCollation(sql);

        using (var reader = command.ExecuteQuery(sql))
        {
          // With paging, the first result set holds only the count. The rows are read from the
          // next set.
          if (pagingRequired)
          {
            if (reader.HasRows)
            {
              if (reader.Read())
              {
                orderBy.TotalRowCount = reader.GetInt64(0);
              }
            }

            // If no row result set follows the count, an empty list is returned.
            if (!reader.NextResult())
              return listing;

            if (reader.HasRows)
            {
              Read(reader, listing);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              Read(reader, listing);
            }

            // Without paging, the list holds every match, so its size is the total row count.
            orderBy.TotalRowCount = listing.Count;
          }
        }
      }
      return listing;
    }

    #endregion

    #region SelectEnhancedList_WithCriteriaOrderBy

    /// <summary>
    /// Selects matching records from the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table, returning the results as an <see cref="APM_MASTER__AP_CONTROLS_VIEW.EnhancedList"/>.
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <param name="whereTerms">Conditions used to select data.</param>
    /// <param name="orderBy">Results ordering and pagination terms.</param>
    /// <returns>An <see cref="APM_MASTER__AP_CONTROLS_VIEW.EnhancedList"/> containing the results.</returns>
    public static APM_MASTER__AP_CONTROLS_VIEW.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, APM_MASTER__AP_CONTROLS_VIEW.WhereTerms whereTerms, APM_MASTER__AP_CONTROLS_VIEW.OrderByTerms orderBy)
    {
      // The default here orders by _Id ascending and keeps the skip and take defaults of
      // OrderByTerms. Skip and take stay defaults even when the caller leaves orderBy null. That
      // way TotalRowCount can still be read back from the same instance afterwards.
      if (orderBy == null)
      {
        orderBy = new APM_MASTER__AP_CONTROLS_VIEW.OrderByTerms();
        orderBy.Add(APM_MASTER__AP_CONTROLS_VIEW.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
      }
      // TotalRowCount is copied after the list call, because that call sets it on the orderBy
      // passed in.
      return new APM_MASTER__AP_CONTROLS_VIEW.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
    }

    #endregion

    #region GridSearch

    /// <summary>
    /// Performs a GridView search for matching records from the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table, returning the results as an <see cref="APM_MASTER__AP_CONTROLS_VIEW.EnhancedList"/>.
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <param name="whereTerms">Conditions used to select data.</param>
    /// <param name="orderBy">Results ordering and pagination terms.</param>
    /// <param name="searchColumns">The indexed SQL columns involved in the search.</param>
    /// <param name="criteria">The text for which to search across the columns.</param>
    /// <returns>An <see cref="APM_MASTER__AP_CONTROLS_VIEW.EnhancedList"/> containing the results.</returns>
    public static APM_MASTER__AP_CONTROLS_VIEW.EnhancedList GridSearch(Transaction transaction, APM_MASTER__AP_CONTROLS_VIEW.WhereTerms whereTerms, APM_MASTER__AP_CONTROLS_VIEW.OrderByTerms orderBy, List<APM_MASTER__AP_CONTROLS_VIEW.IndexedSQLColumns> searchColumns, string criteria)
    {
      // A term is either an unquoted run of characters with no whitespace and no quote marks, or
      // the text between a pair of double quotes. For example, abc "d e" gives the terms abc and d
      // e. A pair of empty quotes yields an empty term, which is skipped below.
      var quotedPhraseOrInDividual = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
      var searchTerms = quotedPhraseOrInDividual.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

      WhereTerms whereDynamic = new WhereTerms(DyadicOperator.Or);
      
      // Within one column every term must match (AND). Across columns, any column may match (OR).
      // So the search a b finds rows where some single column contains both a and b.
      foreach (var column in searchColumns)
      {
        WhereTerms specificColumn = new WhereTerms(DyadicOperator.And);
        // Empty terms are dropped so that a Contains condition on an empty string is never added.
        foreach(var term in searchTerms.Where(x=>!string.IsNullOrEmpty(x)))
        {
           specificColumn.Add(column, ComparisonOperator.Contains, term);
        }
        whereDynamic.Add(specificColumn);
      }
      
      WhereTerms whereFinal = new WhereTerms(DyadicOperator.And);
      
      // Caller filters are combined with AND, so they narrow the text search and never widen it.
      if (whereTerms != null && whereTerms.ToString().Length > 0)
        whereFinal.Add(whereTerms);
      
      if (searchColumns.Count > 0 && searchTerms.Any(x=>!string.IsNullOrEmpty(x)))
        whereFinal.Add(whereDynamic);
      return SelectEnhancedList_WithCriteriaOrderBy(transaction, whereFinal, orderBy);
    }

    #endregion

    #region SelectCount_WithCriteria

    /// <summary>
    /// Selects <c>COUNT_BIG(*)</c> matching records from the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table, returning the results as a <see cref="System.Int64"/>.
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <param name="whereTerms">Conditions used to select data.</param>
    /// <returns>A <c>System.Int64</c> containing the  results.</returns>
    public static long SelectCount_WithCriteria(Transaction transaction, APM_MASTER__AP_CONTROLS_VIEW.WhereTerms whereTerms)
    {
      using (var command = transaction.CreateCommand())
      {
        whereTerms = whereTerms ?? new APM_MASTER__AP_CONTROLS_VIEW.WhereTerms();
        whereTerms.BindParameters(command);

        var sql = $@"SELECT COUNT_BIG(*) FROM [dbo].[APM_MASTER__AP_CONTROLS_VIEW] {whereTerms};";
        if (whereTerms.NeedsDateNow())
          sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
        sql = transaction.Connection.Database.AdjustCollation(sql);

        // COUNT_BIG returns bigint, so the scalar is unboxed as long.
        return (long) command.ExecuteScalar(sql);
      }
    }

    #endregion

    #region RowExists_WithCriteria

    /// <summary>
    /// Checks whether any matching records exist in the <c>[APM_MASTER__AP_CONTROLS_VIEW]</c> table, returning the results as a <see cref="System.Boolean"/>.
    /// </summary>
    /// <param name="transaction">The current transaction.</param>
    /// <param name="whereTerms">Conditions used to select data.</param>
    /// <returns>A <c>System.Boolean</c> containing the  results.</returns>
    public static bool RowExists_WithCriteria(Transaction transaction, APM_MASTER__AP_CONTROLS_VIEW.WhereTerms whereTerms)
    {
      using (var command = transaction.CreateCommand())
      {
        whereTerms = whereTerms ?? new APM_MASTER__AP_CONTROLS_VIEW.WhereTerms();
        whereTerms.BindParameters(command);

        // The query always returns exactly one bit value, 1 or 0, so the scalar can be cast
        // straight to bool.
        var sql = $@"IF (EXISTS(SELECT * FROM [dbo].[APM_MASTER__AP_CONTROLS_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
        if (whereTerms.NeedsDateNow())
          sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
        sql = transaction.Connection.Database.AdjustCollation(sql);

        return (bool) command.ExecuteScalar(sql);
      }
    }

    #endregion

    #endregion
      /// <summary>
      /// Gets a collection of the names of the exposed table columns.
      /// </summary>
      public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

  }
}

#pragma warning restore
