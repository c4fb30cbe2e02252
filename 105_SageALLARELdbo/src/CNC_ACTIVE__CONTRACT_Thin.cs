using System;
using System.Collections.Generic;
using System.Linq;
using Sage.SQL;
using System.Data;

namespace Sage.ALLAREL.dbo
{
  /// <summary>
  /// Provides data access helper methods and container definitions for the corresponding SQL integrated database object.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode( "Thoth", "1.0.0.0" )]
  public partial class CNC_ACTIVE__CONTRACT_Thin : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the CNC_ACTIVE__CONTRACT_Thin class
    /// <para>System generated constructor</para>
    /// </summary>
    public CNC_ACTIVE__CONTRACT_Thin() : base()
    {

    }

    #endregion

    #region Properties

    private string _Contract;
    private string _Description;
    private string _Status;
    private string _Row_ID;
    private string _Row_Version;

    /// <summary>
    /// SQL column: Contract (maximum length 20)
    /// </summary>
    public string Contract
    {
      get
      {
        return _Contract;
      }
      set
      {
        if (value != null && value.Length > 20)
        {
          throw new ArgumentOutOfRangeException("Contract", "Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin.Contract.Length cannot be greater than 20.");
        }

        _Contract = value;

        _Modified = DateTime.UtcNow;
      }
    }

    /// <summary>
    /// SQL column: Description (maximum length 35)
    /// </summary>
    public string Description
    {
      get
      {
        return _Description;
      }
      set
      {
        if (value != null && value.Length > 35)
        {
          throw new ArgumentOutOfRangeException("Description", "Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin.Description.Length cannot be greater than 35.");
        }

        _Description = value;

        _Modified = DateTime.UtcNow;
      }
    }

    /// <summary>
    /// SQL column: Status (maximum length 25)
    /// </summary>
    public string Status
    {
      get
      {
        return _Status;
      }
      set
      {
        if (value != null && value.Length > 25)
        {
          throw new ArgumentOutOfRangeException("Status", "Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin.Status.Length cannot be greater than 25.");
        }

        _Status = value;

        _Modified = DateTime.UtcNow;
      }
    }

    /// <summary>
    /// SQL column: Row_ID (maximum length 41)
    /// </summary>
    public string Row_ID
    {
      get
      {
        return _Row_ID;
      }
      set
      {
        if (value != null && value.Length > 41)
        {
          throw new ArgumentOutOfRangeException("Row_ID", "Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin.Row_ID.Length cannot be greater than 41.");
        }

        _Row_ID = value;

        _Modified = DateTime.UtcNow;
      }
    }

    /// <summary>
    /// SQL column: Row_Version (maximum length 25)
    /// </summary>
    public string Row_Version
    {
      get
      {
        return _Row_Version;
      }
      set
      {
        if (value != null && value.Length > 25)
        {
          throw new ArgumentOutOfRangeException("Row_Version", "Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin.Row_Version.Length cannot be greater than 25.");
        }

        _Row_Version = value;

        _Modified = DateTime.UtcNow;
      }
    }

    #endregion

    #region Data Access Methods

    /// <summary>
    /// Retrieves all rows into a primary key to element mapping
    /// </summary>
    public static Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
    {
      var result = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKeyContainer();

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_Thin¦S]", null))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }

      result._Dirty = false;

      return result;
    }

    /// <summary>
    /// Retrieves all rows into a list
    /// </summary>
    public static System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
    {
      var result = new System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin>();

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_Thin¦S]", null))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Retrieves a single row by its unique identifier, or null if none exists
    /// </summary>
    public static Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
    {
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("_Id", id);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_Thin¦B¦_Id]", null))
        {
          if (reader.HasRows && reader.Read())
          {
            var item = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin();
            Read(reader, item);
            return item;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Retrieves the rows with the specified Use_PJ_Change_Management value into a primary key to element mapping
    /// </summary>
    public static Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKeyContainer Select_By_Use_PJ_Change_Management(Sage.SQL.Transaction transaction, bool? Use_PJ_Change_Management, int skip = 0, int take = Int32.MaxValue)
    {
      var result = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKeyContainer();

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Use_PJ_Change_Management", Use_PJ_Change_Management);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_Thin¦B¦Use_PJ_Change_Management]", null))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Retrieves a single row by its Row_ID value, or null if none exists
    /// </summary>
    public static Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
    {
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Row_ID", Row_ID);
        command.SetParameter("_Skip", 0);
        command.SetParameter("_Take", 1);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_Thin¦B¦Row_ID]", null))
        {
          if (reader.HasRows && reader.Read())
          {
            var item = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin();
            Read(reader, item);
            return item;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Retrieves a single row by its Contract value, or null if none exists
    /// </summary>
    public static Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin SelectOne_By_Contract(Sage.SQL.Transaction transaction, string Contract)
    {
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Contract", Contract);
        command.SetParameter("_Skip", 0);
        command.SetParameter("_Take", 1);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_Thin¦B¦Contract]", null))
        {
          if (reader.HasRows && reader.Read())
          {
            var item = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin();
            Read(reader, item);
            return item;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Retrieves the rows with the specified Use_PJ_Change_Management value into a list
    /// </summary>
    public static System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> SelectList_By_Use_PJ_Change_Management(Sage.SQL.Transaction transaction, bool? Use_PJ_Change_Management, int skip = 0, int take = Int32.MaxValue)
    {
      var result = new System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin>();

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Use_PJ_Change_Management", Use_PJ_Change_Management);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_Thin¦B¦Use_PJ_Change_Management]", null))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Retrieves the rows matching the where clause, sorted and limited by the order by clause, into a primary key to element mapping
    /// </summary>
    public static Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms whereTerms, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerms orderBy)
    {
      var result = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKeyContainer();

      using (var command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms();
        }

        if (orderBy == null)
        {
          orderBy = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerms(0, Int32.MaxValue);
          orderBy.Add("_Id");
        }

        bool isPaged = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

        whereTerms.BindParameters(command);

        string dateNowDeclaration = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }

        string countQuery = string.Empty;
        if (isPaged)
        {
          countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNC_ACTIVE__CONTRACT_Thin] {0};", whereTerms);
        }

        string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[CNC_ACTIVE__CONTRACT_Thin.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CNC_ACTIVE__CONTRACT_Thin] {0} {1};\r\nEXEC [dbo].[CNC_ACTIVE__CONTRACT_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclaration, countQuery);
        query = transaction.Connection.Database.AdjustCollation(query);

        using (var reader = command.ExecuteQuery(query, null))
        {
          if (isPaged)
          {
            if (reader.HasRows && reader.Read())
            {
              orderBy.TotalRowCount = reader.GetInt64(0);
            }

            if (reader.NextResult() && reader.HasRows)
            {
              Read(reader, result);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              Read(reader, result);
            }

            orderBy.TotalRowCount = result.Count;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Retrieves the rows matching the where clause, sorted and limited by the order by clause, into a list
    /// </summary>
    public static System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms whereTerms, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerms orderBy)
    {
      var result = new System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin>();

      using (var command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms();
        }

        if (orderBy == null)
        {
          orderBy = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerms(0, Int32.MaxValue);
          orderBy.Add("_Id");
        }

        bool isPaged = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

        whereTerms.BindParameters(command);

        string dateNowDeclaration = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }

        string countQuery = string.Empty;
        if (isPaged)
        {
          countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNC_ACTIVE__CONTRACT_Thin] {0};", whereTerms);
        }

        string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[CNC_ACTIVE__CONTRACT_Thin.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CNC_ACTIVE__CONTRACT_Thin] {0} {1};\r\nEXEC [dbo].[CNC_ACTIVE__CONTRACT_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclaration, countQuery);
        query = transaction.Connection.Database.AdjustCollation(query);

        using (var reader = command.ExecuteQuery(query, null))
        {
          if (isPaged)
          {
            if (reader.HasRows && reader.Read())
            {
              orderBy.TotalRowCount = reader.GetInt64(0);
            }

            if (reader.NextResult() && reader.HasRows)
            {
              Read(reader, result);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              Read(reader, result);
            }

            orderBy.TotalRowCount = result.Count;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Retrieves the rows matching the where clause into an <see cref="Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin.EnhancedList"/> holding the total row count
    /// </summary>
    public static Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms whereTerms, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerms orderBy)
    {
      if (orderBy == null)
      {
        orderBy = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerms();
        orderBy.Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
      }

      return new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
    }

    /// <summary>
    /// Searches the specified columns for every word (or quoted phrase) of the criteria, combined with the optional where clause
    /// </summary>
    public static Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.EnhancedList GridSearch(Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms whereTerms, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerms orderBy, System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns> searchColumns, string criteria)
    {
      var tokenizer = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", System.Text.RegularExpressions.RegexOptions.None);

      var searchWords = tokenizer.Matches(criteria)
        .Cast<System.Text.RegularExpressions.Match>()
        .Where(m => m.Groups["match"].Success)
        .Select(m => m.Groups["match"].Value)
        .ToList();

      var anyColumn = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms(Sage.SQL.DyadicOperator.Or);

      foreach (var column in searchColumns)
      {
        var allWords = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms(Sage.SQL.DyadicOperator.And);

        foreach (var word in searchWords.Where(x => !string.IsNullOrEmpty(x)))
        {
          allWords.Add(column, Sage.SQL.ComparisonOperator.Contains, word);
        }

        anyColumn.Add(allWords);
      }

      var combined = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms(Sage.SQL.DyadicOperator.And);

      if (whereTerms != null && whereTerms.ToString().Length > 0)
      {
        combined.Add(whereTerms);
      }

      if (searchColumns.Count > 0 && searchWords.Any(x => !string.IsNullOrEmpty(x)))
      {
        combined.Add(anyColumn);
      }

      return SelectEnhancedList_WithCriteriaOrderBy(transaction, combined, orderBy);
    }

    /// <summary>
    /// Returns the unique identifier of the row with the specified Row_ID
    /// </summary>
    public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
    {
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Row_ID", rowId);

        return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[CNC_ACTIVE__CONTRACT_Thin] WHERE [Row_ID] = @Row_ID;", null);
      }
    }

    /// <summary>
    /// Returns the number of rows matching the where clause
    /// </summary>
    public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms whereTerms)
    {
      using (var command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms();
        }

        whereTerms.BindParameters(command);

        string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNC_ACTIVE__CONTRACT_Thin] {0};", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
        }
        query = transaction.Connection.Database.AdjustCollation(query);

        return (long)command.ExecuteScalar(query, null);
      }
    }

    /// <summary>
    /// Determines if any row matches the where clause
    /// </summary>
    public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms whereTerms)
    {
      using (var command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms();
        }

        whereTerms.BindParameters(command);

        string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[CNC_ACTIVE__CONTRACT_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
        }
        query = transaction.Connection.Database.AdjustCollation(query);

        return (bool)command.ExecuteScalar(query, null);
      }
    }

    #endregion

    #region Data Containers

    /// <summary>
    /// Unique values for <see cref="Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin"/> instances
    /// </summary>
    public new partial class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
    {
      #region Constructors

      /// <summary>
      /// Initializes a new instance of the PrimaryKey class from another instance
      /// <para>System generated constructor</para>
      /// </summary>
      public PrimaryKey(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKey other ) :
        base( other )
      {
      }

      /// <summary>
      /// Initializes a new instance of the PrimaryKey class based on a <see cref="Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin"/> instance
      /// <para>System generated constructor</para>
      /// </summary>
      public PrimaryKey(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item ) :
        base( item )
      {
      }

      /// <summary>
      /// Key constructor
      /// <para>System generated constructor</para>
      /// </summary>
      public PrimaryKey(System.Guid id) : base(id)
      {

      }

      #endregion

      #region Conversion Operators

      /// <summary>
      /// Implicit cast to this class from ...
      /// <para>System generated implicit operator</para>
      /// </summary>
      public static implicit operator CNC_ACTIVE__CONTRACT_Thin.PrimaryKey(System.Guid id)
      {
        return new CNC_ACTIVE__CONTRACT_Thin.PrimaryKey( id );
      }

      /// <summary>
      /// Implicit cast from this class to ...
      /// <para>System generated implicit operator</para>
      /// </summary>
      public static implicit operator System.Guid(CNC_ACTIVE__CONTRACT_Thin.PrimaryKey key)
      {
        return key.Id;
      }

      /// <summary>
      /// Implicit cast to this class from <see cref="Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin"/> instance
      /// <para>System generated implicit operator</para>
      /// </summary>
      public static implicit operator CNC_ACTIVE__CONTRACT_Thin.PrimaryKey( CNC_ACTIVE__CONTRACT_Thin item )
      {
        return new CNC_ACTIVE__CONTRACT_Thin.PrimaryKey( item._Id );
      }

      #endregion
    }

    /// <summary>
    /// Enforces uniqueness with a dictionary of <see cref="Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKey"/> to <see cref="Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin"/>
    /// </summary>
    public new partial class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKey, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin>
    {
      /// <summary>
      /// Represents the total count of items in the database at the time the specific data set was retrieved if when retreiving limited result data sets by specifying a maximum result count and skipping a specified number of results in lazy fetch queries. Otherwise, this value is null.
      /// </summary>
      public new int? TotalCount { get; set; }

      /// <summary>
      /// Initializes a new instance of the PrimaryKeyContainer class
      /// <para>System generated constructor</para>
      /// </summary>
      public PrimaryKeyContainer()
      {
      }

      /// <summary>
      /// Returns the values as a generic System.Collections.Generic.List<Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin>
      /// </summary>
      public new System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_Thin> ToList()
      {
        return this.Values.ToList<CNC_ACTIVE__CONTRACT_Thin>();
      }

      private bool _dirty;
      /// <summary>
      /// Determines if there are any items that are dirty, or require saving. This property is equal to true whenever any records have been completely removed from the set with the Remove or Clear method, or if any items from the original set are dirty, new, or deleted.
      /// </summary>
      public bool _Dirty
      {
        get
        {
          foreach (var item in this.Values)
          {
            if (item._Dirty)
            {
              return true;
            }
          }

          return this._dirty;
        }
        set
        {
          this._dirty = value;
        }
      }

      private System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> _deleted = new System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin>();

      /// <summary>
      /// Enrolls the items of the set in the provided transaction.
      /// </summary>
      public void EnrollInTransaction(Sage.SQL.Transaction transaction)
      {
        foreach (var item in this.Values)
        {
          transaction.EnrollRecord(item);
        }
      }

      /// <summary>
      /// Adds an item and marks the set as dirty
      /// </summary>
      public new void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKey key, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item)
      {
        base.Add(key, item);
        this._dirty = true;
      }

      /// <summary>
      /// Adds the item to the set and marks the container as dirty
      /// </summary>
      /// <param name="item"></param>
      public void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item)
      {
        base.Add(new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKey(item), item);
        this._dirty = true;
      }

      /// <summary>
      /// Removes all items from the set and marks the container as dirty
      /// </summary>
      public new void Clear()
      {
        _deleted.AddRange(this.Values);
        _dirty = true;
        base.Clear();
      }

      /// <summary>
      /// Removes an item from the set and marks the container as dirty
      /// </summary>
      public new bool Remove(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKey key)
      {
        if (!ContainsKey(key)) return false;
        _deleted.Add(this[key]);
        _dirty = true;
        return base.Remove(key);
      }
    }

    /// <summary>
    /// Container for the <see cref="Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin"/> class with a SQL query skip and take limitation
    /// <para>System generated helper definition class</para>
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
    public partial class EnhancedList
    {
      /// <summary>
      /// List that holds the stuff
      /// <para>System generated list</para>
      /// </summary>
      public readonly System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> list = new System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_Thin>();

      /// <summary>
      /// Initializes a new instance of the list class
      /// <para>System generated constructor</para>
      /// </summary>
      public EnhancedList()
      {

      }

      /// <summary>
      /// Initializes a new instance of the list class with a capacity
      /// <para>System generated constructor</para>
      /// </summary>
      public EnhancedList(int capacity)
      {
        list.Capacity = capacity;
      }

      /// <summary>
      /// Initializes a new instance of the list class wrapping an existing list
      /// <para>System generated constructor</para>
      /// </summary>
      public EnhancedList(System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> other)
      {
        this.list = other;
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Adds an object to the end of the System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="item">The object to be added to the end of the System.Collections.Generic.List`1. The
      ///             value can be null for reference types.</param>
      public void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item)
      {
        list.Add(item);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Adds the elements of the specified collection to the end of the System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="items">The collection whose elements should be added to the end of the System.Collections.Generic.List`1.
      ///             The collection itself cannot be null, but it can contain elements that
      ///             are null, if type Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin is a reference type.</param>
      public void AddRange(System.Collections.Generic.IEnumerable<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> items)
      {
        list.AddRange(items);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches the entire sorted System.Collections.Generic.List`1 for an element using the default comparer and returns the zero-based index of the element.</para>
      /// </summary>
      /// <param name="item">The object to locate. The value can be null for reference types.</param>
      public int BinarySearch(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item)
      {
        return list.BinarySearch(item);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches the entire sorted System.Collections.Generic.List`1 for an element using the specified comparer and returns the zero-based index of the element.</para>
      /// </summary>
      /// <param name="item">The object to locate. The value can be null for reference types.</param>
      /// <param name="comparer">The System.Collections.IComparer`1 implementation to use when comparing elements, or null to use the default comparer System.Collections.Generic.Comparer`1.Default.-or-
      ///             comparer is a null reference and type T does not implement the System.IComparable`1
      ///             generic interface.</param>
      public int BinarySearch(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item, System.Collections.Generic.IComparer<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> comparer)
      {
        return list.BinarySearch(item, comparer);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches a range of elements in the sorted System.Collections.Generic.List`1 for an element using the specified comparer and returns the zero-based
      ///             index of the element.</para>
      /// </summary>
      /// <param name="index">The zero-based starting index of the range to search.</param>
      /// <param name="count">The length of the range to search.</param>
      /// <param name="item">The object to locate. The value can be null for reference types.</param>
      /// <param name="comparer">The System.Collections.IComparer`1 implementation to use when comparing elements, or null to use the default comparer System.Collections.Generic.Comparer`1.Default.-or-
      ///             comparer is a null reference and type T does not implement the System.IComparable`1
      ///             generic interface.</param>
      public int BinarySearch(int index, int count, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item, System.Collections.Generic.IComparer<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> comparer)
      {
        return list.BinarySearch(index, count, item, comparer);
      }

      /// <summary>
      /// System generated pass through property
      /// <para>Gets and sets the total number of elements the internal data structure can hold without resizing.</para>
      /// </summary>
      public int Capacity
      {
        get
        {
          return list.Capacity;
        }

        set
        {
          list.Capacity = value;
        }
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Removes all elements from the System.Collections.Generic.List`1.</para>
      /// </summary>
      public void Clear()
      {
        list.Clear();
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Determines whether an element is in the System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="item">The object to locate in the System.Collections.Generic.List`1. The value can be
      ///             null for reference types.</param>
      public bool Contains(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item)
      {
        return list.Contains(item);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Copies the entire System.Collections.Generic.List`1 to a compatible one-dimensional array, starting at the beginning of the target array.</para>
      /// </summary>
      /// <param name="array">The one-dimensional System.Array that is the destination of the elements copied
      ///             from System.Collections.Generic.List`1. The System.Array must have zero-based indexing.</param>
      public void CopyTo(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin[] array)
      {
        list.CopyTo(array);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Copies the entire System.Collections.Generic.List`1 to a compatible one-dimensional array, starting at the specified index of the target array.</para>
      /// </summary>
      /// <param name="array">The one-dimensional System.Array that is the destination of the elements copied
      ///             from System.Collections.Generic.List`1. The System.Array must have zero-based indexing.</param>
      /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
      public void CopyTo(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin[] array, int arrayIndex)
      {
        list.CopyTo(array, arrayIndex);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Copies a range of elements from the System.Collections.Generic.List`1 to a compatible one-dimensional array, starting at the specified index of the target array.</para>
      /// </summary>
      /// <param name="index">The zero-based index in the source System.Collections.Generic.List`1 at which copying begins.</param>
      /// <param name="array">The one-dimensional System.Array that is the destination of the elements copied
      ///             from System.Collections.Generic.List`1. The System.Array must have zero-based indexing.</param>
      /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
      /// <param name="count">The number of elements to copy.</param>
      public void CopyTo(int index, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin[] array, int arrayIndex, int count)
      {
        list.CopyTo(index, array, arrayIndex, count);
      }

      /// <summary>
      /// System generated pass through property
      /// <para>Gets the number of elements contained in the System.Collections.Generic.List`1.</para>
      /// </summary>
      public int Count
      {
        get
        {
          return list.Count;
        }
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Determines whether the System.Collections.Generic.List`1 contains elements that match the conditions defined by the specified predicate.</para>
      /// </summary>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the elements to search
      ///             for.</param>
      public bool Exists(System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.Exists(match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for an element that matches the conditions defined by the specified predicate, and returns the first occurrence within the entire System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the element to search
      ///             for.</param>
      public Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin Find(System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.Find(match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Retrieves all the elements that match the conditions defined by the specified predicate.</para>
      /// </summary>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the elements to search
      ///             for.</param>
      public System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> FindAll(System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.FindAll(match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the first occurrence within the entire System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the element to search
      ///             for.</param>
      public int FindIndex(System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.FindIndex(match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the first occurrence within the range of
      ///             elements in the System.Collections.Generic.List`1 that extends from the specified index to the last element.</para>
      /// </summary>
      /// <param name="startIndex">The zero-based starting index of the search.</param>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the element to search
      ///             for.</param>
      public int FindIndex(int startIndex, System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.FindIndex(startIndex, match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the first occurrence within the range of
      ///             elements in the System.Collections.Generic.List`1 that starts at the specified index and contains the specified number of elements.</para>
      /// </summary>
      /// <param name="startIndex">The zero-based starting index of the search.</param>
      /// <param name="count">The number of elements in the section to search.</param>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the element to search
      ///             for.</param>
      public int FindIndex(int startIndex, int count, System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.FindIndex(startIndex, count, match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for an element that matches the conditions defined by the specified predicate, and returns the last occurrence within the entire System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the element to search
      ///             for.</param>
      public Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin FindLast(System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.FindLast(match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the last occurrence within the entire System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the element to search
      ///             for.</param>
      public int FindLastIndex(System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.FindLastIndex(match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the last occurrence within the range of
      ///             elements in the System.Collections.Generic.List`1 that extends from the first element to the specified index.</para>
      /// </summary>
      /// <param name="startIndex">The zero-based starting index of the backward search.</param>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the element to search
      ///             for.</param>
      public int FindLastIndex(int startIndex, System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.FindLastIndex(startIndex, match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the last occurrence within the range of
      ///             elements in the System.Collections.Generic.List`1 that contains the specified number of elements and ends at the specified index.</para>
      /// </summary>
      /// <param name="startIndex">The zero-based starting index of the backward search.</param>
      /// <param name="count">The number of elements in the section to search.</param>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the element to search
      ///             for.</param>
      public int FindLastIndex(int startIndex, int count, System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.FindLastIndex(startIndex, count, match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Performs the specified action on each element of the System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="action">The System.Action`1 delegate to perform on each element of the System.Collections.Generic.List`1.</param>
      public void ForEach(System.Action<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> action)
      {
        list.ForEach(action);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Returns an enumerator that iterates through the System.Collections.Generic.List`1.</para>
      /// </summary>
      public System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin>.Enumerator GetEnumerator()
      {
        return list.GetEnumerator();
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Creates a shallow copy of a range of elements in the source System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="index">The zero-based System.Collections.Generic.List`1 index at which the range starts.</param>
      /// <param name="count">The number of elements in the range.</param>
      public System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> GetRange(int index, int count)
      {
        return list.GetRange(index, count);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for the specified object and returns the zero-based index of the first occurrence within the entire System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="item">The object to locate in the System.Collections.Generic.List`1. The value can be
      ///             null for reference types.</param>
      public int IndexOf(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item)
      {
        return list.IndexOf(item);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for the specified object and returns the zero-based index of the first occurrence within the range of elements in the System.Collections.Generic.List`1 that extends from the specified index to the last element.</para>
      /// </summary>
      /// <param name="item">The object to locate in the System.Collections.Generic.List`1. The value can be
      ///             null for reference types.</param>
      /// <param name="index">The zero-based starting index of the search.</param>
      public int IndexOf(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item, int index)
      {
        return list.IndexOf(item, index);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for the specified object and returns the zero-based index of the first occurrence within the range of elements in the System.Collections.Generic.List`1 that starts at the specified index and contains the specified number of elements.</para>
      /// </summary>
      /// <param name="item">The object to locate in the System.Collections.Generic.List`1. The value can be
      ///             null for reference types.</param>
      /// <param name="index">The zero-based starting index of the search.</param>
      /// <param name="count">The number of elements in the section to search.</param>
      public int IndexOf(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item, int index, int count)
      {
        return list.IndexOf(item, index, count);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Inserts an element into the System.Collections.Generic.List`1 at the specified index.</para>
      /// </summary>
      /// <param name="index">The zero-based index at which item should be inserted.</param>
      /// <param name="item">The object to insert. The value can be null for reference types.</param>
      public void Insert(int index, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item)
      {
        list.Insert(index, item);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Inserts the elements of a collection into the System.Collections.Generic.List`1 at the specified index.</para>
      /// </summary>
      /// <param name="index">The zero-based index at which the new elements should be inserted.</param>
      /// <param name="collection">The collection whose elements should be inserted into the System.Collections.Generic.List`1.
      ///             The collection itself cannot be null, but it can contain elements that
      ///             are null, if type Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin is a reference type.</param>
      public void InsertRange(int index, System.Collections.Generic.IEnumerable<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> collection)
      {
        list.InsertRange(index, collection);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for the specified object and returns the zero-based index of the last occurrence within the entire System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="item">The object to locate in the System.Collections.Generic.List`1. The value can be
      ///             null for reference types.</param>
      public int LastIndexOf(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item)
      {
        return list.LastIndexOf(item);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for the specified object and returns the zero-based index of the last occurrence within the range of elements in the System.Collections.Generic.List`1 that extends from the first element to the specified index.</para>
      /// </summary>
      /// <param name="item">The object to locate in the System.Collections.Generic.List`1. The value can be
      ///             null for reference types.</param>
      /// <param name="index">The zero-based starting index of the backward search.</param>
      public int LastIndexOf(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item, int index)
      {
        return list.LastIndexOf(item, index);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Searches for the specified object and returns the zero-based index of the last occurrence within the range of elements in the System.Collections.Generic.List`1 that contains the specified number of elements and ends at the specified index.</para>
      /// </summary>
      /// <param name="item">The object to locate in the System.Collections.Generic.List`1. The value can be
      ///             null for reference types.</param>
      /// <param name="index">The zero-based starting index of the backward search.</param>
      /// <param name="count">The number of elements in the section to search.</param>
      public int LastIndexOf(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item, int index, int count)
      {
        return list.LastIndexOf(item, index, count);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Removes the first occurrence of a specific object from the System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="item">The object to remove from the System.Collections.Generic.List`1. The value can be
      ///             null for reference types.</param>
      public bool Remove(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item)
      {
        return list.Remove(item);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Removes all the elements that match the conditions defined by the specified predicate.</para>
      /// </summary>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the elements to remove.</param>
      public int RemoveAll(System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.RemoveAll(match);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Removes the element at the specified index of the System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="index">The zero-based index of the element to remove.</param>
      public void RemoveAt(int index)
      {
        list.RemoveAt(index);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Removes a range of elements from the System.Collections.Generic.List`1.</para>
      /// </summary>
      /// <param name="index">The zero-based starting index of the range of elements to remove.</param>
      /// <param name="count">The number of elements to remove.</param>
      public void RemoveRange(int index, int count)
      {
        list.RemoveRange(index, count);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Reverses the order of the elements in the entire System.Collections.Generic.List`1.</para>
      /// </summary>
      public void Reverse()
      {
        list.Reverse();
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Reverses the order of the elements in the specified range.</para>
      /// </summary>
      /// <param name="index">The zero-based starting index of the range to reverse.</param>
      /// <param name="count">The number of elements in the range to reverse.</param>
      public void Reverse(int index, int count)
      {
        list.Reverse(index, count);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Sorts the elements in the entire System.Collections.Generic.List`1 using the default comparer.</para>
      /// </summary>
      public void Sort()
      {
        list.Sort();
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Sorts the elements in the entire System.Collections.Generic.List`1 using the specified System.Comparison`1.</para>
      /// </summary>
      /// <param name="comparison">The System.Comparison`1 to use when comparing elements.</param>
      public void Sort(System.Comparison<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> comparison)
      {
        list.Sort(comparison);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Sorts the elements in the entire System.Collections.Generic.List`1 using the specified comparer.</para>
      /// </summary>
      /// <param name="comparer">The System.Collections.Generic.IComparer`1 implementation to use when comparing
      ///             elements, or null to use the default comparer System.Collections.Generic.Comparer`1.Default.</param>
      public void Sort(System.Collections.Generic.IComparer<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> comparer)
      {
        list.Sort(comparer);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Sorts the elements in a range of elements in System.Collections.Generic.List`1 using the specified comparer.</para>
      /// </summary>
      /// <param name="index">The zero-based starting index of the range to sort.</param>
      /// <param name="count">The length of the range to sort.</param>
      /// <param name="comparer">The System.Collections.Generic.IComparer`1 implementation to use when comparing
      ///             elements, or null to use the default comparer System.Collections.Generic.Comparer`1.Default.</param>
      public void Sort(int index, int count, System.Collections.Generic.IComparer<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> comparer)
      {
        list.Sort(index, count, comparer);
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Copies the elements of the System.Collections.Generic.List`1 to a new array.</para>
      /// </summary>
      public Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin[] ToArray()
      {
        return list.ToArray();
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Sets the capacity to the actual number of elements in the System.Collections.Generic.List`1, if that number is less than a threshold value.</para>
      /// </summary>
      public void TrimExcess()
      {
        list.TrimExcess();
      }

      /// <summary>
      /// System generated pass through method
      /// <para>Determines whether every element in the System.Collections.Generic.List`1 matches the conditions defined by the specified predicate.</para>
      /// </summary>
      /// <param name="match">The System.Predicate`1 delegate that defines the conditions to check against the
      ///             elements.</param>
      public bool TrueForAll(System.Predicate<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> match)
      {
        return list.TrueForAll(match);
      }

      /// <summary>
      /// System generated property
      /// <para>Gets the total number of available results at the time this Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin.EnhancedList was retrieved in a data access query.</para>
      /// </summary>
      public long TotalRowCount { get; set; }

      /// <summary>
      /// System generated cast from the wrapper to the list it holds
      /// <para>System generated cast from the wrapper to the list it holds</para>
      /// </summary>
      public static implicit operator System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin>(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.EnhancedList eList)
      {
        return eList.list;
      }
    }

    /// <summary>
    /// Defines a <see cref="Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin"/> table or composite query SQL column name
    /// </summary>
    public enum SQLColumns
    {
      _Id,

      _RowVersion,

      Contract,

      Description,

      Status,

      Use_PJ_Change_Management,

      Row_ID,

      Row_Version
    }

    /// <summary>
    /// Defines a <see cref="Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin"/> table or composite query SQL column name that supports lazy load querying
    /// </summary>
    public enum IndexedSQLColumns
    {
      _Id,

      Contract,

      Use_PJ_Change_Management,

      Row_ID
    }

    /// <summary>
    /// Container for SQL columns in the Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin class
    /// </summary>
    public partial class ColumnInformation
    {
      /// <summary>
      /// System generated from enum value to Sage.SQL.Column class
      /// </summary>
      public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            
      /// <summary>
      /// System generated from enum value to Sage.SQL.Column class
      /// </summary>
      public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);

      /// <summary>
      /// System generated from enum value to Sage.SQL.Column class
      /// </summary>
      public static readonly Sage.SQL.Column Contract = new Sage.SQL.Column("Contract", Sage.SQL.Datatype.NVarchar, true, 0, 20, null, null, null, null);

      /// <summary>
      /// System generated from enum value to Sage.SQL.Column class
      /// </summary>
      public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true, 0, 35, null, null, null, null);

      /// <summary>
      /// System generated from enum value to Sage.SQL.Column class
      /// </summary>
      public static readonly Sage.SQL.Column Status = new Sage.SQL.Column("Status", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);

      /// <summary>
      /// System generated from enum value to Sage.SQL.Column class
      /// </summary>
      public static readonly Sage.SQL.Column Use_PJ_Change_Management = new Sage.SQL.Column("Use_PJ_Change_Management", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);

      /// <summary>
      /// System generated from enum value to Sage.SQL.Column class
      /// </summary>
      public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41, null, null, null, null);

      /// <summary>
      /// System generated from enum value to Sage.SQL.Column class
      /// </summary>
      public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);

      /// <summary>
      /// Returns a new instance of SQL info that is known compile time by it's name
      /// </summary>
      public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
      {
        return GetFromEnum((Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns)Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns), columnName, ignoreCase) );
      }

      /// <summary>
      /// Returns a new instance of SQL info that is known compile time by it's enumeration value
      /// </summary>
      public static Sage.SQL.Column GetFromEnum(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns column)
      {
        switch (column)
        {
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns._Id :
            return _Id;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns._RowVersion :
            return _RowVersion;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns.Contract :
            return Contract;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns.Description :
            return Description;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns.Status :
            return Status;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns.Use_PJ_Change_Management :
            return Use_PJ_Change_Management;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns.Row_ID :
            return Row_ID;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns.Row_Version :
            return Row_Version;
          default:
            throw new InvalidOperationException( "Unknown SQL column Name" );
        }
      }

      /// <summary>
      /// Returns a new instance of SQL info that is known compile time by it's indexed enumeration value
      /// </summary>
      public static Sage.SQL.Column GetFromIndexedEnum(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns column)
      {
        switch (column)
        {
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns._Id :
            return _Id;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns.Contract :
            return Contract;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns.Use_PJ_Change_Management :
            return Use_PJ_Change_Management;
          case Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns.Row_ID :
            return Row_ID;
          default:
            throw new InvalidOperationException( "Unknown indexed SQL column Name" );
        }
      }
    }

    #endregion

    #region Custom Table/Subquery Class

    /// <summary>
    /// Defines a table within a SQL query
    /// </summary>
    public partial class SubTable : Sage.SQL.Table
    {
      /// <summary>
      /// Initializes a new instance of the SubTable class
      /// </summary>
      /// <param name="name">Name of the table or subquery</param>
      public SubTable(string name) : base(name)
      {
      }

      /// <summary>
      /// Implicit cast to this class from ...
      /// <para>System generated implicit operator</para>
      /// </summary>
      public static implicit operator Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SubTable(string subTableName)
      {
        return new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SubTable(subTableName) ;
      }
    }

    #endregion

    #region Custom WhereTerm/WhereTerms Classes

    /// <summary>
    /// Defines a where clause term for a SQL query and the parameter it uses
    /// </summary>
    public partial class WhereTerm : Sage.SQL.WhereTerm
    {
      /// <summary>
      /// Initializes a new instance of the WhereTerm class
      /// </summary>
      /// <param name="column">SQL column name to use in a where term</param>
      /// <param name="op">Operator to use in a where term</param>
      /// <param name="values">Right hand side of the comparison in a where term</param>
      public WhereTerm(string column, string op, params object[] values) 
        : base(Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns), column).ToString(), op, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.CastColumn((Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns)Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns), column), values))
      {
      }

      /// <summary>
      /// Initializes a new instance of the WhereTerm class
      /// </summary>
      /// <param name="column">An item from the SQLColumns enum with the column name to use in a where term</param>
      /// <param name="op">Operator to use in a where term</param>
      /// <param name="values">Right hand side of the comparison in a where term</param>
      public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
        : base(Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns), column).ToString(), op, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.CastColumn((Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns)Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns), column), values))
      {
      }

      /// <summary>
      /// Initializes a new instance of the WhereTerm class
      /// </summary>
      /// <param name="column">An item from the SQLColumns enum with the column name to use in a where term</param>
      /// <param name="op">Operator to use in a where term</param>
      /// <param name="values">Right hand side of the comparison in a where term</param>
      public WhereTerm(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
        : base(column.ToString(), op, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.CastColumn(column, values))
      {
      }

      /// <summary>
      /// Initializes a new instance of the WhereTerm class
      /// </summary>
      /// <param name="column">Column name to use in a where term</param>
      /// <param name="op">Operator to use in a where term</param>
      /// <param name="values">Right hand side of the comparison in a where term</param>
      public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
        : base(column, op, values)
      {
      }
    }

    /// <summary>
    /// Defines a where clause for a SQL query and the parameters it uses
    /// </summary>
    public partial class WhereTerms : System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerm>
    {
      private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
      private System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms> innerTerms = new List<WhereTerms>();

      /// <summary>
      /// Initializes a new instance of the WhereTerm class
      /// </summary>
      public WhereTerms() : base()
      {
      }

      /// <summary>
      /// Initializes a new instance of the WhereTerm class
      /// </summary>
      /// <param name="dyadicOperator">the dyadic operator that will separate the where terms (e.g. AND or OR)</param>
      public WhereTerms(string dyadicOperator)
      {
        this.dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
      }

      /// <summary>
      /// Initializes a new instance of the WhereTerm class
      /// </summary>
      /// <param name="dyadicOperator">the dyadic operator that will separate the where terms (e.g. AND or OR)</param>
      public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
      {
        this.dyadic = dyadicOperator;
      }

      /// <summary>
      /// Adds a term to the where clause
      /// </summary>
      /// <param name="columnName">The SQL column name from the SQLColumns enumeration to compare</param>
      /// <param name="op">Operator to use in the where term</param>
      /// <param name="values">Right hand side of the comparison statement</param>
      public void Add(string columnName, string op, params object[] values)
      {
        this.Add( (Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns)Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values );
      }

      /// <summary>
      /// Adds a term to the where clause
      /// </summary>
      /// <param name="columnName">The SQL column name from the SQLColumns enumeration to compare</param>
      /// <param name="op">Operator to use in the where term</param>
      /// <param name="values">Right hand side of the comparison statement</param>
      public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
      {
        this.Add( (Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns)Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns), columnName), op, false, values );
      }

      /// <summary>
      /// Adds a term to the where clause
      /// </summary>
      /// <param name="columnName">The SQL column name from the SQLColumns enumeration to compare</param>
      /// <param name="op">Operator to use in the where term</param>
      /// <param name="caseSensitive">flag to specify if comparison of the character data with the specified value should be case sensitive</param>
      /// <param name="values">Right hand side of the comparison statement</param>
      public void Add(string columnName, string op, bool caseSensitive, params object[] values)
      {
        this.Add( (Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns)Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values );
      }

      /// <summary>
      /// Adds a term to the where clause
      /// </summary>
      /// <param name="columnName">The SQL column name from the SQLColumns enumeration to compare</param>
      /// <param name="op">Operator to use in the where term</param>
      /// <param name="caseSensitive">flag to specify if comparison of the character data with the specified value should be case sensitive</param>
      /// <param name="values">Right hand side of the comparison statement</param>
      public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        this.Add( (Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns)Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns), columnName), op, caseSensitive, values );
      }

      /// <summary>
      /// Adds a term to the where clause
      /// </summary>
      /// <param name="column">The column enumeration value to compare</param>
      /// <param name="op">Operator to use in the where term</param>
      /// <param name="values">Right hand side of the comparison statement</param>
      public void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns column, string op, params object[] values)
      {
        this.Add( column, (Sage.SQL.ComparisonOperator)op, false, values );
      }

      /// <summary>
      /// Adds a term to the where clause
      /// </summary>
      /// <param name="column">The column enumeration value to compare</param>
      /// <param name="op">Operator to use in the where term</param>
      /// <param name="values">Right hand side of the comparison statement</param>
      public void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
      {
        this.Add( column, op, false, values );
      }

      /// <summary>
      /// Adds a term to the where clause
      /// </summary>
      /// <param name="column">The column enumeration value to compare</param>
      /// <param name="op">Operator to use in the where term</param>
      /// <param name="caseSensitive">flag to specify if comparison of the character data with the specified value should be case sensitive.This value is ignored for non-character data.</param>
      /// <param name="values">Right hand side of the comparison statement</param>
      public void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
      {
        this.Add( column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values );
      }

      /// <summary>
      /// Adds a term to the where clause
      /// </summary>
      /// <param name="column">The column enumeration value to compare</param>
      /// <param name="op">Operator to use in the where term</param>
      /// <param name="caseSensitive">flag to specify if comparison of the character data with the specified value should be case sensitive.This value is ignored for non-character data.</param>
      /// <param name="values">Right hand side of the comparison statement</param>
      public void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        var term = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
        term.CaseSensitive = caseSensitive;
        this.Add( term );
      }

      /// <summary>
      /// Adds an inner term grouping to the where clause
      /// </summary>
      /// <param name="inner">grouping of where terms used separately in parenthesis</param>
      public void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.WhereTerms inner)
      {
        this.innerTerms.Add(inner);
      }

      /// <summary>
      /// Will add a search term to search for the specified criteria in the specified columns
      /// </summary>
      /// <param name="criteria">The string text to filter shown results on in the included columns</param>
      /// <param name="caseSensitive">flag to specify if comparison of the character data with the specified value should be case sensitive.This value is ignored for non-character data.</param>
      /// <param name="columns">List of columns to search in the database for the criteria</param>
      public void SearchColumns(string criteria, bool caseSensitive, params Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns[] columns)
      {
        var inner = new WhereTerms(Sage.SQL.DyadicOperator.Or);

        foreach (var column in columns)
        {
          inner.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
        }

        this.Add(inner);
      }

      /// <summary>
      /// Will add a search term to search for the specified criteria in the specified columns
      /// </summary>
      /// <param name="criteria">The string text to filter shown results on in the included columns</param>
      /// <param name="caseSensitive">flag to specify if comparison of the character data with the specified value should be case sensitive.This value is ignored for non-character data.</param>
      /// <param name="columns">List of columns to search in the database for the criteria</param>
      public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
      {
        var inner = new WhereTerms(Sage.SQL.DyadicOperator.Or);

        foreach (var column in columns)
        {
          inner.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
        }

        this.Add(inner);
      }

      /// <summary>
      /// Will add a search term to search for the specified criteria in all of the generated columns.
      /// </summary>
      /// <param name="criteria">The string text to filter shown results on in the included columns</param>
      /// <param name="caseSensitive">flag to specify if comparison of the character data with the specified value should be case sensitive.This value is ignored for non-character data.</param>
      public void SearchAllColumns(string criteria, bool caseSensitive)
      {
        var inner = new WhereTerms(Sage.SQL.DyadicOperator.Or);

        foreach (Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns column in Enum.GetValues(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns)))
        {
          inner.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
        }
        Add(inner);
      }

      /// <summary>
      /// Returns the SQL where clause including parenthesis and "WHERE" if any terms have been added to the where clause, otherwise it returns string.Empty
      /// </summary>
      public override string ToString()
      {
        if (this.Count == 0 && this.innerTerms.Count == 0)
        {
          return string.Empty;
        }

        return string.Format( "WHERE (({0}))", CreateClause());
      }

      /// <summary>
      /// Returns the SQL where clause without any parenthesis and without the "WHERE"
      /// </summary>
      public string CreateClause()
      {
        System.Collections.Generic.List<string> innerClauses = new System.Collections.Generic.List<string>();
        
        foreach (var innerTerm in this)
        {
          innerClauses.Add(innerTerm.ToString());
        }

        this.innerTerms.ForEach(x => innerClauses.Add(x.CreateClause()));

        return string.Format( "(({0}))", string.Join( string.Format( ") {0} (", this.dyadic ), innerClauses ) );
      }

      /// <summary>
      /// Applies the where clause parameters to the SQL query command
      /// </summary>
      public void BindParameters(Sage.SQL.Command command)
      {
        foreach (var term in this)
        {
          term.BindParameters(command);
        }

        this.innerTerms.ForEach(x=>x.BindParameters(command));
      }

      /// <summary>
      /// Checks if DATENOW needs declared and assigned
      /// </summary>
      public bool NeedsDateNow()
      {
        foreach( var term in this )
        {
          if( term.NeedsDateNowDeclaration() )
          {
            return true;
          }
        }

        foreach (var term in this.innerTerms)
        {
          if( term.NeedsDateNow() )
          {
            return true;
          }
        }

        return false;
      }
    }

    #endregion

    #region Custom OrderBy Classes

    /// <summary>
    /// Defines an OrderBy expression for SQL queries
    /// </summary>
    public partial class OrderByTerm : Sage.SQL.OrderByTerm
    {
      /// <summary>
      /// Initializes a new instance of the OrderByTerm class
      /// </summary>
      /// <param name="columnName">SQL column name to sort by</param>
      /// <param name="direction">Direction to sort by</param>
      public OrderByTerm(string columnName, string direction)
        : base(Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns), columnName).ToString(), direction)
      {
      }

      /// <summary>
      /// Initializes a new instance of the OrderByTerm class
      /// </summary>
      /// <param name="column">Enum for SQL column name to sort by</param>
      /// <param name="direction">Direction to sort by</param>
      public OrderByTerm(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns column, string direction)
        : base(column.ToString(), direction)
      {
      }

      /// <summary>
      /// Initializes a new instance of the OrderByTerm class
      /// </summary>
      /// <param name="columnName">SQL column name to sort by</param>
      /// <param name="direction">Direction to sort by</param>
      public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
        : base(Enum.Parse(typeof(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns), columnName).ToString(), direction)
      {
      }

      /// <summary>
      /// Initializes a new instance of the OrderByTerm class
      /// </summary>
      /// <param name="column">Enum for SQL column name to sort by</param>
      /// <param name="direction">Direction to sort by</param>
      public OrderByTerm(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns column, Sage.SQL.OrderByDirection direction)
        : base(column.ToString(), direction)
      {
      }
    }

    /// <summary>
    /// Defines an OrderBy clause for SQL queries
    /// </summary>
    public partial class OrderByTerms : System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerm>
    {
      /// <summary>
      /// Initializes a new instance of the OrderByTerm class
      /// </summary>
      public OrderByTerms() : base()
      {
        this.Skip = 0;
        this.Take = Int32.MaxValue;
        this.TotalRowCount = 0;
      }

      /// <summary>
      /// Initializes a new instance of the OrderByTerm class
      /// </summary>
      /// <param name="skip">Value for the OFFSET/fetch next clause</param>
      /// <param name="take">Value for the FETCH NEXT clause</param>
      public OrderByTerms(int skip, int take) : base()
      {
        this.Skip = skip;
        this.Take = take;
      }

      /// <summary>
      /// Defines the number of results to skip in a lazy fetch query
      /// </summary>
      public int Skip { get; set; }

      /// <summary>
      /// Defines the maximum number of results to get in a lazy fetch query
      /// </summary>
      public int Take { get; protected set; }

      /// <summary>
      /// Holds the total number of available results when lazy fetching data
      /// </summary>
      public long TotalRowCount { get; set; }

      /// <summary>
      /// Adds a term to the order by clause
      /// </summary>
      /// <param name="columnName">Name of the column to sort by</param>
      public void Add(string columnName)
      {
        this.Add(new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
      }

      /// <summary>
      /// Adds a term to the order by clause
      /// </summary>
      /// <param name="columnName">Name of the column to sort by</param>
      /// <param name="direction">Direction to sort by</param>
      public void Add(string columnName, string direction)
      {
        this.Add(new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerm(columnName, direction));
      }

      /// <summary>
      /// Adds a term to the order by clause
      /// </summary>
      /// <param name="column">Name of the column to sort by</param>
      /// <param name="direction">Direction to sort by</param>
      public void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns column, string direction = "ASC")
      {
        this.Add(new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerm(column, direction));
      }

      /// <summary>
      /// Adds a term to the order by clause
      /// </summary>
      /// <param name="columnName">Name of the column to sort by</param>
      /// <param name="direction">Direction to sort by</param>
      public void Add(string columnName, Sage.SQL.OrderByDirection direction)
      {
        this.Add(new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerm(columnName, direction));
      }

      /// <summary>
      /// Adds a term to the order by clause
      /// </summary>
      /// <param name="column">Name of the column to sort by</param>
      /// <param name="direction">Direction to sort by</param>
      public void Add(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns column, Sage.SQL.OrderByDirection direction)
      {
        this.Add(new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.OrderByTerm(column, direction));
      }

      /// <summary>
      /// Returns the SQL Order By clause for a query as a string
      /// </summary>
      public override string ToString()
      {
        if (this.Count == 0)
        {
          return string.Empty;
        }

        string orderByClause = string.Format( "ORDER BY {0}", string.Join( ", ", this ) );

        if (this.Skip != 0 || this.Take != Int32.MaxValue)
        {
          orderByClause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
        }

        return orderByClause;
      }
    }

    #endregion
  }
}

namespace Sage.ALLAREL.dbo
{
  public partial class CNC_ACTIVE__CONTRACT_Thin
  {
    /// <summary>
    /// Sets the collation for a declared file string parameter type in a stored procedure
    /// </summary>
    public class FileSQLString : Sage.SQL.FileSQLString
    {
      /// <summary>
      /// Initializes a new instance of the FileSQLString class
      /// </summary>
      public FileSQLString() : base()
      {

      }

      /// <summary>
      /// Initializes a new instance of the FileSQLString class
      /// </summary>
      /// <param name="path">The full path to the file containing string data</param>
      public FileSQLString(string path) : base(path)
      {
      }
    }

    #region Custom DataAccess Methods

    /// <summary>
    /// Names of all SQL columns in column order
    /// </summary>
    public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Contract", "Description", "Status", "Use_PJ_Change_Management", "Row_ID", "Row_Version" };

    /// <summary>
    /// Gets the names of all SQL columns in column order
    /// </summary>
    public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

    /// <summary>
    /// Returns the matching SQL column name for a property name
    /// </summary>
    /// <param name="mobilePropertyName">Name of a mobile property that will be matched to the SQL column name</param>
    public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
    {
      switch( mobilePropertyName )
      {
        case nameof(UsePJChangeManagement):
          return nameof(Use_PJ_Change_Management);
        default:
          return mobilePropertyName;
      }
    }

    /// <summary>
    /// Determines if a property name is indexed in the database
    /// </summary>
    /// <param name="mobilePropertyName">MobileCRM property name</param>
    /// <returns>True if the property is an indexed column in SQL</returns>
    public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
    {
      string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

      switch (sqlColumnName)
      {

        case nameof( Use_PJ_Change_Management ):
          return true;
        case nameof( Row_ID ):
          return true;
        case nameof( Contract ):
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Passes all available SQL columns as objects
    /// </summary>
    public static void Read( Sage.SQL.Reader reader, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item, ref int columnIndex )
    {
            item._Id = reader.GetGuid( columnIndex++ );
            item._RowVersion = reader.GetByteArray( columnIndex++, 8 );
            if (!reader.IsDBNull( columnIndex ))  { item.Contract = reader.GetString( columnIndex ); }   else { item.Contract = null; } columnIndex++;
            if (!reader.IsDBNull( columnIndex ))  { item.Description = reader.GetString( columnIndex ); }   else { item.Description = null; } columnIndex++;
            if (!reader.IsDBNull( columnIndex ))  { item.Status = reader.GetString( columnIndex ); }   else { item.Status = null; } columnIndex++;
            if (!reader.IsDBNull( columnIndex ))  { item.Use_PJ_Change_Management = reader.GetBoolean( columnIndex ); }   else { item.Use_PJ_Change_Management = null; } columnIndex++;
            if (!reader.IsDBNull( columnIndex ))  { item.Row_ID = reader.GetString( columnIndex ); }   else { item.Row_ID = null; } columnIndex++;
            if (!reader.IsDBNull( columnIndex ))  { item.Row_Version = reader.GetString( columnIndex ); }   else { item.Row_Version = null; } columnIndex++;
      reader.Command.Transaction.EnrollRecord( item );
    }
    /// <summary>
    /// Passes all available SQL columns as objects
    /// </summary>
    public static void Read( Sage.SQL.Reader reader, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin item )
    {
      int columnIndex = 0;

      Read(reader, item, ref columnIndex);
    }

    /// <summary>
    /// Passes all available SQL columns as objects into a primary key to element mapping
    /// </summary>
    public static void Read( Sage.SQL.Reader reader, Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.PrimaryKeyContainer result )
    {
      while( reader.Read() )
      {
        int columnIndex = 0;

        var item = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin();
        item.Database = reader.Command.Transaction.Connection.Database;
        
        Read( reader, item, ref columnIndex );
        
        result.Add( item._Id, item );
      }

      result._Dirty = false;
    }

    /// <summary>
    /// Passes all available SQL columns as objects into a list
    /// </summary>
    public static void Read( Sage.SQL.Reader reader, System.Collections.Generic.List<Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin> orderedResult )
    {
      while( reader.Read() )
      {
        int columnIndex = 0;

        var item = new Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin();
        item.Database = reader.Command.Transaction.Connection.Database;
        
        Read( reader, item, ref columnIndex );
        
        orderedResult.Add( item );
      }
    }

    /// <summary>
    /// Casts and array of objects to the specified property data type
    /// </summary>
    private static object[] CastColumn(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns column, object[] values)
    {
      var convertedValues = new System.Collections.Generic.List<object>(values.Length);

      foreach( var value in values )
      {
        switch (column)
        {
          case IndexedSQLColumns.Contract:
            convertedValues.Add(Convert.ToString(value));
            break;

          case IndexedSQLColumns.Use_PJ_Change_Management:
            convertedValues.Add(Convert.ToBoolean(value));
            break;

          case IndexedSQLColumns.Row_ID:
            convertedValues.Add(Convert.ToString(value));
            break;

          default:
            convertedValues.Add(value);
            break;
        }
      }

      return convertedValues.ToArray();
    }

    /// <summary>
    /// Casts and array of objects to the specified property data type
    /// </summary>
    private static object[] CastColumn(Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_Thin.SQLColumns column, object[] values)
    {
      var convertedValues = new System.Collections.Generic.List<object>(values.Length);

      foreach( var value in values )
      {
        switch( column )
        {
          case SQLColumns._Id:
            convertedValues.Add(Guid.Parse(value.ToString()));
            break;

          case SQLColumns.Contract:
            convertedValues.Add(Convert.ToString(value));
            break;

          case SQLColumns.Description:
            convertedValues.Add(Convert.ToString(value));
            break;

          case SQLColumns.Status:
            convertedValues.Add(Convert.ToString(value));
            break;

          case SQLColumns.Use_PJ_Change_Management:
            convertedValues.Add(Convert.ToBoolean(value));
            break;

          case SQLColumns.Row_ID:
            convertedValues.Add(Convert.ToString(value));
            break;

          case SQLColumns.Row_Version:
            convertedValues.Add(Convert.ToString(value));
            break;

          default:
            convertedValues.Add(value);
            break;
        }
      }

      return convertedValues.ToArray();
    }

    #endregion

    #region Custom Properties

    private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.CNC_ACTIVE__CONTRACT_Thin¦UnitTest","MP > Mobile Projects" };

    private bool? _Use_PJ_Change_Management;

    /// <summary>
    /// Mobile CRM property name: Use_PJ_Change_Management
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public bool? Use_PJ_Change_Management
    {
      get
      {
        return _Use_PJ_Change_Management;
      }
      set
      {
        _Use_PJ_Change_Management = value;
        
        _Modified = DateTime.UtcNow;
      }
    }

    /// <summary>
    /// Mobile CRM property name: UsePJChangeManagement
    /// </summary>
    public bool? UsePJChangeManagement
    {
      get
      {
        return this.Use_PJ_Change_Management;
      }
      set
      {
        this.Use_PJ_Change_Management = value;
      }
    }
    #endregion
  }
}
