using Newtonsoft.Json;
using Sage.SQL;
using Sage.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sage.ALLAREL.dbo
{
  [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
  public class PRS_SYSTEM__CM_SETTINGS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
  {
    // Private Fields (3) 

    private bool? _Reuse_voided_check_number;
    private static readonly string[] metaDataTaskPermissions = new string[] { @"Sage.ALLAREL.dbo.PRS_SYSTEM__CM_SETTINGS_VIEW¦UnitTest", @"MP > Mobile Projects" };
    private bool? _Manuals_set_CM_check_num;

    // Public Properties (4) 

    [JsonIgnore]
    public bool? Reuse_voided_check_number
    {
      get
      {
        return _Reuse_voided_check_number;
      }
      set
      {
        _Reuse_voided_check_number = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public bool? Reusevoidedchecknumber
    {
      get
      {
        return Reuse_voided_check_number;
      }
      set
      {
        Reuse_voided_check_number = value;
      }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
    [JsonIgnore]
    public bool? Manuals_set_CM_check_num
    {
      get
      {
        return _Manuals_set_CM_check_num;
      }
      set
      {
        _Manuals_set_CM_check_num = value;
        _Modified = DateTime.UtcNow;
      }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
    public bool? ManualssetCMchecknum
    {
      get
      {
        return Manuals_set_CM_check_num;
      }
      set
      {
        Manuals_set_CM_check_num = value;
      }
    }

    // Public Methods (27) 

    #region SELECT-Header Methods
    /// <summary>
    /// Select the first instance of PRS_SYSTEM__CM_SETTINGS_VIEW. The
    /// result may be null if a row is not returned from the database.
    /// </summary>
    /// <param name="transaction"> The database context. </param>
    public static PRS_SYSTEM__CM_SETTINGS_VIEW SelectHeader(Sage.SQL.Transaction transaction)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", 0);
        command.SetParameter("_Take", 1);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW¦S]"))
        {
          if (reader.HasRows)
          {
            if (reader.Read())
            {
              PRS_SYSTEM__CM_SETTINGS_VIEW result = new PRS_SYSTEM__CM_SETTINGS_VIEW();
              Read(reader, result);
              return result;
            }
          }
        }
      }
      return null;
    }
    #endregion

    #region SELECT Methods
    /// <summary>
    /// Selects an unordered list of instances of PRS_SYSTEM__CM_SETTINGS_VIEW by its primary key(s).
    /// </summary>
    /// <param name="transaction"> The database context. </param>
    /// <param name="skip">The number of rows to skip when fetching pagenated results.</param>
    /// <param name="take">The number of rows to take when fetching pagenated results.</param>
    public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW¦S]"))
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
    /// Selects a ordered list of instances of PRS_SYSTEM__CM_SETTINGS_VIEW by its primary key(s).
    /// </summary>
    /// <param name="transaction"> The database context. </param>
    /// <param name="skip">The number of rows to skip when fetching pagenated results.</param>
    /// <param name="take">The number of rows to take when fetching pagenated results.</param>
    public static List<PRS_SYSTEM__CM_SETTINGS_VIEW> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
    {
      List<PRS_SYSTEM__CM_SETTINGS_VIEW> result = new List<PRS_SYSTEM__CM_SETTINGS_VIEW>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW¦S]"))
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
    /// Select a single instance of PRS_SYSTEM__CM_SETTINGS_VIEW by the primary key _Id. The
    /// result may be null if a row is not returned from the database.
    /// </summary>
    /// <param name="transaction"> The database context. </param>
    ///<param name="id"> The primary key value of the unique _Id value to select. </param>
    public static PRS_SYSTEM__CM_SETTINGS_VIEW SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("_Id", id);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW¦B¦_Id]"))
        {
          if (reader.HasRows)
          {
            if (reader.Read())
            {
              PRS_SYSTEM__CM_SETTINGS_VIEW result = new PRS_SYSTEM__CM_SETTINGS_VIEW();
              Read(reader, result);
              return result;
            }
          }
        }
      }
      return null;
    }
    #endregion

    #region WHERE-CLAUSE Selects
    #region No Paging MAX
    /// <summary>
    /// Selects an unordered list of instances of PRS_SYSTEM__CM_SETTINGS_VIEW selecting via dynamic
    /// WHERE-CLAUSE.
    /// </summary>
    /// <param name="transaction"> The database context. </param>
    /// <param name="whereTerms"> The WHERE clause text (if empty, translates to a select all). </param>
    /// <param name="orderBy"> The ORDER BY clause text. </param>
    public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
    {
      var result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new WhereTerms();
        }
        if (orderBy == null)
        {
          orderBy = new OrderByTerms(0, int.MaxValue);
          orderBy.Add("_Id");
        }
        bool doTaking = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
        whereTerms.BindParameters(command);
        string prefix = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          prefix = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string postFix = string.Empty;
        if (doTaking)
        {
          postFix = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW] {0};", whereTerms);
        }
        string preSql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW¦B¦_Ids] @_Ids;",
            whereTerms, orderBy, prefix, postFix);
        preSql = transaction.Connection.Database.AdjustCollation(preSql);
        using (Sage.SQL.Reader reader = command.ExecuteQuery(preSql))
        {
          if (doTaking)
          {
            if (reader.HasRows)
            {
              if (reader.Read())
              {
                orderBy.TotalRowCount = reader.GetInt64(0);
              }
            }
            if (reader.NextResult())
            {
              if (reader.HasRows)
              {
                Read(reader, result);
              }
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

    public static List<PRS_SYSTEM__CM_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
    {
      var result = new List<PRS_SYSTEM__CM_SETTINGS_VIEW>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new WhereTerms();
        }
        if (orderBy == null)
        {
          orderBy = new OrderByTerms(0, int.MaxValue);
          orderBy.Add("_Id");
        }
        bool doTaking = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
        whereTerms.BindParameters(command);
        string prefix = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          prefix = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string postFix = string.Empty;
        if (doTaking)
        {
          postFix = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW] {0};", whereTerms);
        }
        string preSql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW¦B¦_Ids] @_Ids;",
             whereTerms, orderBy, prefix, postFix);
        preSql = transaction.Connection.Database.AdjustCollation(preSql);
        using (Sage.SQL.Reader reader = command.ExecuteQuery(preSql))
        {
          if (doTaking)
          {
            if (reader.HasRows)
            {
              if (reader.Read())
              {
                orderBy.TotalRowCount = reader.GetInt64(0);
              }
            }
            if (reader.NextResult())
            {
              if (reader.HasRows)
              {
                Read(reader, result);
              }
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
    /// Selects an enhanced list of instances of PRS_SYSTEM__CM_SETTINGS_VIEW selecting via dynamic
    /// WHERE-CLAUSE. Note the TotalRowCount.
    /// </summary>
    /// <param name="transaction"> The database context. </param>
    /// <param name="whereTerms"> The WHERE clause text (if empty, translates to a select all). </param>
    /// <param name="orderBy"> The ORDER BY clause text. </param>
    public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
    {
      if (orderBy == null)
      {
        orderBy = new OrderByTerms();
        orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
      }

      return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
      {
        TotalRowCount = orderBy.TotalRowCount
      };
    }

    /// <summary>
    /// Selects an enhanced list of instances of PRS_SYSTEM__CM_SETTINGS_VIEW selecting via dynamic
    /// For grid searches, a list of criteria to search.
    /// </summary>
    /// <param name="transaction"> The database context. </param>
    /// <param name="whereTerms"> The WHERE clause text (if empty, translates to a select all). </param>
    /// <param name="orderBy"> The ORDER BY clause text. </param>
    /// <param name="searchColumns"> The columns to to the search on. </param>
    /// <param name="criteria"> The search criteria to search by. </param>
    public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
    {
      Regex regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
      List<string> ProcessedSearch = regex.Matches(criteria)
        .Cast<Match>()
        .Where(m => m.Groups["match"].Success)
        .Select(m => m.Groups["match"].Value).ToList();
      WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
      foreach (IndexedSQLColumns column in searchColumns)
      {
        WhereTerms terms = new WhereTerms(DyadicOperator.And);
        foreach (string term in ProcessedSearch.Where(x => !string.IsNullOrEmpty(x)))
        {
          terms.Add(column, ComparisonOperator.Contains, term);
        }

        searchTerms.Add(terms);
      }
      WhereTerms searchWhere = new WhereTerms(DyadicOperator.And);
      if (whereTerms != null && whereTerms.ToString().Length > 0)
      {
        searchWhere.Add(whereTerms);
      }
      if (searchColumns.Count > 0 && ProcessedSearch.Any(x => !string.IsNullOrEmpty(x)))
      {
        searchWhere.Add(searchTerms);
      }

      return SelectEnhancedList_WithCriteriaOrderBy(transaction, searchWhere, orderBy);
    }

    /// <summary>
    /// Selects the count of instances of PRS_SYSTEM__CM_SETTINGS_VIEW selecting via dynamic
    /// WHERE-CLAUSE.
    /// </summary>
    /// <param name="transaction"> The database context. </param>
    /// <param name="whereTerms"> The WHERE clause terms (if empty, translates to all). </param>
    public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new WhereTerms();
        }
        whereTerms.BindParameters(command);
        string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW] {0};", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
        }
        sql = transaction.Connection.Database.AdjustCollation(sql);
        return (long)command.ExecuteScalar(sql);
      }
    }

    /// <summary>
    /// Determines whether a row exists for any instances of PRS_SYSTEM__CM_SETTINGS_VIEW selecting via
    /// dynamic WHERE-CLAUSE.
    /// </summary>
    /// <param name="transaction"> The database context. </param>
    /// <param name="whereTerms"> The WHERE clause text (if empty, translates to all). </param>
    public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new WhereTerms();
        }
        whereTerms.BindParameters(command);
        string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PRS_SYSTEM__CM_SETTINGS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
        }
        sql = transaction.Connection.Database.AdjustCollation(sql);
        return (bool)command.ExecuteScalar(sql);
      }
    }
    #endregion

    #endregion

    /// <summary>
    /// Gets an array of all SQL columns for this instance.
    /// </summary>
    public string[] SQLColumnNamesList
    {
      get { return SQLColumnNames; }
    }

    /// <summary>
    /// Gets an array of all SQL columns for this class.
    /// </summary>
    public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Reuse_voided_check_number", "Manuals_set_CM_check_num" };

    // Public Methods (4) 

    /// <summary>
    /// Get SQL column name based on the corresponding mobile property name.
    /// If the mobile property name does not exists, it returns the name that was passed.
    /// </summary>
    public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
    {
      if (mobilePropertyName == @"Reusevoidedchecknumber") { return "Reuse_voided_check_number"; }
      if (mobilePropertyName == @"ManualssetCMchecknum") { return "Manuals_set_CM_check_num"; }
      return mobilePropertyName;
    }

    public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
    {
      switch (mobilePropertyName)
      {
        default: return false;
      }
    }

    public static void Read(Sage.SQL.Reader reader, PRS_SYSTEM__CM_SETTINGS_VIEW item, ref int columnIndex)
    {
      item._Id = reader.GetGuid(columnIndex++);
      item._RowVersion = reader.GetByteArray(columnIndex++, 8);
      if (!reader.IsDBNull(columnIndex))
      {
        item.Reuse_voided_check_number = reader.GetBoolean(columnIndex);
      }
      else
      {
        item.Reuse_voided_check_number = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Manuals_set_CM_check_num = reader.GetBoolean(columnIndex);
      }
      else
      {
        item.Manuals_set_CM_check_num = null;
      }
      ++columnIndex;
      reader.Command.Transaction.EnrollRecord(item);
    }

    // Public Methods (3) 

    public static void Read(Sage.SQL.Reader reader, PRS_SYSTEM__CM_SETTINGS_VIEW item)
    {
      int columnIndex = 0;
      Read(reader, item, ref columnIndex);
    }

    public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
    {
      while (reader.Read())
      {
        int columnIndex = 0;
        PRS_SYSTEM__CM_SETTINGS_VIEW item = new PRS_SYSTEM__CM_SETTINGS_VIEW();
        item.Database = reader.Command.Transaction.Connection.Database;
        Read(reader, item, ref columnIndex);
        result.Add(item._Id, item);
      }
      result._Dirty = false;
    }

    public static void Read(Sage.SQL.Reader reader, List<PRS_SYSTEM__CM_SETTINGS_VIEW> orderedResult)
    {
      while (reader.Read())
      {
        int columnIndex = 0;
        PRS_SYSTEM__CM_SETTINGS_VIEW item = new PRS_SYSTEM__CM_SETTINGS_VIEW();
        item.Database = reader.Command.Transaction.Connection.Database;
        Read(reader, item, ref columnIndex);
        orderedResult.Add(item);
      }
    }

    private static object[] CastColumn(IndexedSQLColumns column, params object[] values)
    {
      List<object> retVal = new List<object>(values.Length);
      foreach (object value in values)
      {
        switch (column)
        {
          default:
            retVal.Add(value);
            continue;
        }
      }
      return retVal.ToArray();
    }

    private static object[] CastColumn(SQLColumns column, params object[] values)
    {
      List<object> retVal = new List<object>(values.Length);
      foreach (object value in values)
      {
        switch (column)
        {
          case SQLColumns._Id:
            retVal.Add(System.Guid.Parse(value.ToString()));
            continue;
          case SQLColumns.Reuse_voided_check_number:
            retVal.Add(System.Convert.ToBoolean(value));
            continue;
          case SQLColumns.Manuals_set_CM_check_num:
            retVal.Add(System.Convert.ToBoolean(value));
            continue;
          default:
            retVal.Add(value);
            continue;
        }
      }
      return retVal.ToArray();
    }

    // Public Constructors (1) 

    public PRS_SYSTEM__CM_SETTINGS_VIEW()
    {
    }
    #region Primary Key Collection
    /// <summary>
    /// Class for tracking a list of PRS_SYSTEM__CM_SETTINGS_VIEW database keys without requiring an entire
    /// collection of objects.
    /// </summary>
    public class PrimaryKey : GuidRecord.PrimaryKey
    {
      public PrimaryKey(PRS_SYSTEM__CM_SETTINGS_VIEW.PrimaryKey other)
        : base(other)
      {
      }

      public PrimaryKey(PRS_SYSTEM__CM_SETTINGS_VIEW item)
        : base(item)
      {
      }

      public PrimaryKey(System.Guid id)
        : base(id)
      { }

      public static implicit operator PrimaryKey(System.Guid id)
      {
        return new PrimaryKey(id);
      }

      public static implicit operator System.Guid(PRS_SYSTEM__CM_SETTINGS_VIEW.PrimaryKey key)
      {
        return key.Id;
      }

      public static implicit operator PrimaryKey(PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        return new PrimaryKey(item._Id);
      }
    }
    /// <summary>
    /// Class for containing a list of PRS_SYSTEM__CM_SETTINGS_VIEW objects that use the following
    /// primary key(s) for uniqueness: Id.
    /// </summary>
    public class PrimaryKeyContainer : SortedDictionary<PRS_SYSTEM__CM_SETTINGS_VIEW.PrimaryKey, PRS_SYSTEM__CM_SETTINGS_VIEW>
    {
      // Private Fields (2) 

      private bool _dirty = false;
      private List<PRS_SYSTEM__CM_SETTINGS_VIEW> _deleted = new List<PRS_SYSTEM__CM_SETTINGS_VIEW>();

      // Public Constructors (1) 

      public PrimaryKeyContainer()
        : base()
      {
      }

      // Public Methods (9) 

      public List<PRS_SYSTEM__CM_SETTINGS_VIEW> ToList()
      {
        return this.Values.ToList();
      }

      public int? TotalCount { get; set; }

      /// <summary>
      /// Gets a value indicating whether this instance or any of its records are dirty/not persisted.
      /// </summary>
      public bool _Dirty
      {
        get
        {
          foreach (var value in Values)
          {
            if (value._Dirty)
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

      public void EnrollInTransaction(Sage.SQL.Transaction transaction)
      {
        foreach (var item in this.Values)
        {
          transaction.EnrollRecord(item);
        }
      }


      public void Add(PrimaryKey key, PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        base.Add(key, item);
        this._dirty = true;
      }

      public void Add(PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        this.Add(new PrimaryKey(item), item);
        this._dirty = true;
      }

      public void Clear()
      {
        this._deleted.AddRange(this.Values);
        this._dirty = true;
        base.Clear();
      }

      public bool Remove(PrimaryKey key)
      {
        if (!this.ContainsKey(key)) return false;
        this._deleted.Add(this[key]);
        this._dirty = true;
        return base.Remove(key);
      }
    }
    #endregion

    /// <summary>
    /// Represents tabular results with enhanced functionality such as paging and Total
    /// Row count.
    /// </summary>
    [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
    public class EnhancedList
    {
      // Public Fields (1) 

      public readonly List<PRS_SYSTEM__CM_SETTINGS_VIEW> list = new List<PRS_SYSTEM__CM_SETTINGS_VIEW>();

      // Public Constructors (3) 

      /// <summary>
      /// In some cases returned data may be too large for a grid to display eitherdue to a low
      /// system memory or the browser is unable to handle the load.  Tabularinformation includes
      /// the total number of rows and supports here the ability to page throughthe result.  Using
      /// this technique no more than 100 or so rows are shown at a time likewith a google search
      /// result.
      /// </summary>
      public EnhancedList()
      {
        // Do nothing
      }

      public EnhancedList(int capacity)
      {
        this.list.Capacity = capacity;
      }

      public EnhancedList(List<PRS_SYSTEM__CM_SETTINGS_VIEW> other)
      {
        this.list = other;
      }

      // Public Methods (37) 

      public void Add(PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        this.list.Add(item);
      }

      public void AddRange(IEnumerable<PRS_SYSTEM__CM_SETTINGS_VIEW> items)
      {
        this.list.AddRange(items);
      }

      public int BinarySearch(PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        return this.list.BinarySearch(item);
      }

      public int BinarySearch(PRS_SYSTEM__CM_SETTINGS_VIEW item, IComparer<PRS_SYSTEM__CM_SETTINGS_VIEW> comparer)
      {
        return this.list.BinarySearch(item, comparer);
      }

      public int BinarySearch(int index, int count, PRS_SYSTEM__CM_SETTINGS_VIEW item, IComparer<PRS_SYSTEM__CM_SETTINGS_VIEW> comparer)
      {
        return this.list.BinarySearch(index, count, item, comparer);
      }

      public int Capacity
      {
        get { return this.list.Capacity; }
        set { this.list.Capacity = value; }
      }

      public void Clear()
      {
        this.list.Clear();
      }

      public bool Contains(PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        return this.list.Contains(item);
      }

      public void CopyTo(PRS_SYSTEM__CM_SETTINGS_VIEW[] array)
      {
        this.list.CopyTo(array);
      }

      public void CopyTo(PRS_SYSTEM__CM_SETTINGS_VIEW[] array, int arrayIndex)
      {
        this.list.CopyTo(array, arrayIndex);
      }

      public void CopyTo(int index, PRS_SYSTEM__CM_SETTINGS_VIEW[] array, int arrayIndex, int count)
      {
        this.list.CopyTo(index, array, arrayIndex, count);
      }

      public int Count
      {
        get { return this.list.Count; }
      }

      public bool Exists(Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.Exists(match);
      }

      public PRS_SYSTEM__CM_SETTINGS_VIEW Find(Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.Find(match);
      }

      public List<PRS_SYSTEM__CM_SETTINGS_VIEW> FindAll(Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.FindAll(match);
      }

      public int FindIndex(Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.FindIndex(match);
      }

      public int FindIndex(int startIndex, Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.FindIndex(startIndex, match);
      }

      public int FindIndex(int startIndex, int count, Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.FindIndex(startIndex, count, match);
      }

      public PRS_SYSTEM__CM_SETTINGS_VIEW FindLast(Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.FindLast(match);
      }

      public int FindLastIndex(Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.FindLastIndex(match);
      }

      public int FindLastIndex(int startIndex, Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.FindLastIndex(startIndex, match);
      }

      public int FindLastIndex(int startIndex, int count, Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.FindLastIndex(startIndex, count, match);
      }

      public void ForEach(Action<PRS_SYSTEM__CM_SETTINGS_VIEW> action)
      {
        this.list.ForEach(action);
      }

      public List<PRS_SYSTEM__CM_SETTINGS_VIEW>.Enumerator GetEnumerator()
      {
        return this.list.GetEnumerator();
      }

      public List<PRS_SYSTEM__CM_SETTINGS_VIEW> GetRange(int index, int count)
      {
        return this.list.GetRange(index, count);
      }

      public int IndexOf(PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        return this.list.IndexOf(item);
      }

      public int IndexOf(PRS_SYSTEM__CM_SETTINGS_VIEW item, int index)
      {
        return this.list.IndexOf(item, index);
      }

      public int IndexOf(PRS_SYSTEM__CM_SETTINGS_VIEW item, int index, int count)
      {
        return this.list.IndexOf(item, index, count);
      }

      public void Insert(int index, PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        this.list.Insert(index, item);
      }

      public void InsertRange(int index, IEnumerable<PRS_SYSTEM__CM_SETTINGS_VIEW> collection)
      {
        this.list.InsertRange(index, collection);
      }

      public int LastIndexOf(PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        return this.list.LastIndexOf(item);
      }

      public int LastIndexOf(PRS_SYSTEM__CM_SETTINGS_VIEW item, int index)
      {
        return this.list.LastIndexOf(item, index);
      }

      public int LastIndexOf(PRS_SYSTEM__CM_SETTINGS_VIEW item, int index, int count)
      {
        return this.list.LastIndexOf(item, index, count);
      }

      public bool Remove(PRS_SYSTEM__CM_SETTINGS_VIEW item)
      {
        return this.list.Remove(item);
      }

      public int RemoveAll(Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.RemoveAll(match);
      }

      public void RemoveAt(int index)
      {
        this.list.RemoveAt(index);
      }

      public void RemoveRange(int index, int count)
      {
        this.list.RemoveRange(index, count);
      }

      public void Reverse()
      {
        this.list.Reverse();
      }

      public void Reverse(int index, int count)
      {
        this.list.Reverse(index, count);
      }

      public void Sort()
      {
        this.list.Sort();
      }

      public void Sort(Comparison<PRS_SYSTEM__CM_SETTINGS_VIEW> comparison)
      {
        this.list.Sort(comparison);
      }

      public void Sort(IComparer<PRS_SYSTEM__CM_SETTINGS_VIEW> comparer)
      {
        this.list.Sort(comparer);
      }

      public void Sort(int index, int count, IComparer<PRS_SYSTEM__CM_SETTINGS_VIEW> comparer)
      {
        this.list.Sort(index, count, comparer);
      }

      public PRS_SYSTEM__CM_SETTINGS_VIEW[] ToArray()
      {
        return this.list.ToArray();
      }

      public void TrimExcess()
      {
        this.list.TrimExcess();
      }

      public bool TrueForAll(Predicate<PRS_SYSTEM__CM_SETTINGS_VIEW> match)
      {
        return this.list.TrueForAll(match);
      }

      // Public Operators (1) 

      public static implicit operator List<PRS_SYSTEM__CM_SETTINGS_VIEW>(EnhancedList eList)
      {
        return eList.list;
      }

      public long TotalRowCount
      {
        get;
        set;
      }
    }
    /// <summary>
    /// Utility for ALLAREL.dbo.PRS_SYSTEM__CM_SETTINGS_VIEW table definition.
    /// </summary>
    public class ColumnInformation
    {
      // Public Fields (4) 

      public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
      public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
      public static readonly Column Reuse_voided_check_number = new Column("Reuse_voided_check_number", Datatype.Bit, true, null, null, null, null, null, null);
      public static readonly Column Manuals_set_CM_check_num = new Column("Manuals_set_CM_check_num", Datatype.Bit, true, null, null, null, null, null, null);

      // Public Methods (3) 

      public static Column GetFromName(string columnName, bool ignoreCase = false)
      {
        return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
      }

      public static Column GetFromEnum(SQLColumns column)
      {
        switch (column)
        {
          case SQLColumns._Id:
            return _Id;
          case SQLColumns._RowVersion:
            return _RowVersion;
          case SQLColumns.Reuse_voided_check_number:
            return Reuse_voided_check_number;
          case SQLColumns.Manuals_set_CM_check_num:
            return Manuals_set_CM_check_num;
          default:
            throw new InvalidOperationException("Unknown SQL column Name");
        }
      }

      public static Column GetFromIndexedEnum(IndexedSQLColumns column)
      {
        switch (column)
        {
          case IndexedSQLColumns._Id:
            return _Id;
        }
        throw new InvalidOperationException("Unknown indexed SQL column Name");
      }
    }
    /// <summary>
    /// Represents a where term.
    /// </summary>
    public class WhereTerm : Sage.SQL.WhereTerm
    {
      // Public Constructors (4) 

      public WhereTerm(string column, string op, params object[] values)
        : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PRS_SYSTEM__CM_SETTINGS_VIEW.CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
      {
      }

      public WhereTerm(string column, ComparisonOperator op, params object[] values)
        : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PRS_SYSTEM__CM_SETTINGS_VIEW.CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
      {
      }

      public WhereTerm(PRS_SYSTEM__CM_SETTINGS_VIEW.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
        : base(column.ToString(), op, PRS_SYSTEM__CM_SETTINGS_VIEW.CastColumn(column, values))
      {
      }

      public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values)
        : base(column, op, values)
      {
      }
    }
    /// <summary>
    /// Represents the WHERE clause and allow paramter layerring.
    /// </summary>
    public class WhereTerms : List<PRS_SYSTEM__CM_SETTINGS_VIEW.WhereTerm>
    {
      // Private Fields (2) 

      private DyadicOperator dyadic = DyadicOperator.And;
      private List<WhereTerms> innerTerms = new List<WhereTerms>();

      // Public Constructors (3) 

      /// <summary>
      /// Create an instance where the <see cref="Sage.SQL.DyadicOperator"/> is used to
      /// seperate each clause.
      /// </summary>
      /// <remarks>Default is "AND"</remarks>
      public WhereTerms()
        : base()
      {
        // Nothing
      }

      public WhereTerms(string dyadicOperator)
      {
        this.dyadic = (DyadicOperator)dyadicOperator;
      }

      public WhereTerms(DyadicOperator dyadicOperator)
      {
        this.dyadic = dyadicOperator;
      }

      // Public Methods (12) 

      /// <summary>
      /// Add a where term.
      /// </summary>
      /// <param name="columnName">The database column name</param>
      /// <param name="op">A valid SQL operator</param>
      /// <param name="values">Some amount of values</param>
      public void Add(string columnName, string op, params object[] values)
      {
        this.Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
      }

      public void Add(string columnName, ComparisonOperator op, params object[] values)
      {
        this.Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
      }

      public void Add(string columnName, string op, bool caseSensitive, params object[] values)
      {
        this.Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
      }

      public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        this.Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
      }

      public void Add(IndexedSQLColumns column, string op, params object[] values)
      {
        this.Add(column, (ComparisonOperator)op, false, values);
      }

      public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
      {
        this.Add(column, op, false, values);
      }

      public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
      {
        this.Add(column, (ComparisonOperator)op, caseSensitive, values);
      }

      public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        WhereTerm term = new WhereTerm(PRS_SYSTEM__CM_SETTINGS_VIEW.ColumnInformation.GetFromIndexedEnum(column), op, values);
        term.CaseSensitive = caseSensitive;
        base.Add(term);
      }

      public void Add(WhereTerms inner)
      {
        this.innerTerms.Add(inner);
      }

      public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
      {
        var whereTerms = new PRS_SYSTEM__CM_SETTINGS_VIEW.WhereTerms(DyadicOperator.Or);
        foreach (var indexColumn in columns)
        {
          whereTerms.Add(indexColumn, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(whereTerms);
      }

      public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
      {
        var whereTerms = new PRS_SYSTEM__CM_SETTINGS_VIEW.WhereTerms(DyadicOperator.Or);
        foreach (var pColumn in columns)
        {
          whereTerms.Add(pColumn, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(whereTerms);
      }

      public void SearchAllColumns(string criteria, bool caseSensitive)
      {
        var whereTerms = new PRS_SYSTEM__CM_SETTINGS_VIEW.WhereTerms(DyadicOperator.Or);
        foreach (var pColumn in Enum.GetValues(typeof(IndexedSQLColumns)))
        {
          whereTerms.Add((IndexedSQLColumns)pColumn, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(whereTerms);
      }

      /// <summary>
      /// Get a string representation of this clause.
      /// </summary>
      /// <returns>the string version of this clause</returns>
      public override string ToString()
      {
        if (this.Count == 0 && this.innerTerms.Count == 0)
        {
          return string.Empty;
        }
        return string.Format("WHERE (({0}))", this.CreateClause());
      }

      public string CreateClause()
      {
        var whereClauses = new List<string>();
        foreach (var whereTerm in this)
        {
          whereClauses.Add(whereTerm.ToString());
        }
        foreach (var innerTerm in this.innerTerms)
        {
          whereClauses.Add(innerTerm.CreateClause());
        }
        return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic.ToString()), whereClauses));
      }

      public void BindParameters(Sage.SQL.Command command)
      {
        foreach (var term in this)
        {
          term.BindParameters(command);
        }
        foreach (var innerWhere in this.innerTerms)
        {
          innerWhere.BindParameters(command);
        }
      }

      public bool NeedsDateNow()
      {
        foreach (var term in this)
        {
          if (term.NeedsDateNowDeclaration())
          {
            return true;
          }
        }
        foreach (var innerWhere in this.innerTerms)
        {
          if (innerWhere.NeedsDateNow())
          {
            return true;
          }
        }
        return false;
      }
    }
    /// <summary>
    /// Represents an ORDER BY term.
    /// </summary>
    public class OrderByTerm : Sage.SQL.OrderByTerm
    {
      // Public Constructors (4) 

      public OrderByTerm(string columnName, string direction)
        : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
      {
      }

      public OrderByTerm(SQLColumns column, string direction)
        : base(column.ToString(), direction)
      {
      }

      public OrderByTerm(string columnName, OrderByDirection direction)
        : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
      {
      }

      public OrderByTerm(SQLColumns column, OrderByDirection direction)
        : base(column.ToString(), direction)
      {
      }
    }
    /// <summary>
    /// Represents the ORDER BY clause.
    /// </summary>
    public class OrderByTerms : List<PRS_SYSTEM__CM_SETTINGS_VIEW.OrderByTerm>
    {
      // Public Constructors (2) 

      public OrderByTerms()
        : base()
      {
        this.Skip = 0;
        this.Take = int.MaxValue;
        this.TotalRowCount = 0;
      }

      public OrderByTerms(int skip, int take)
        : base()
      {
        this.Skip = skip;
        this.Take = take;
      }

      // Public Properties (3) 

      public int Skip { get; set; }

      public int Take { get; protected set; }

      public long TotalRowCount { get; set; }

      // Public Methods (6) 

      public void Add(string columnName)
      {
        base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
      }

      public void Add(string columnName, string direction)
      {
        base.Add(new OrderByTerm(columnName, direction));
      }

      public void Add(SQLColumns column, string direction = "ASC")
      {
        base.Add(new OrderByTerm(column, direction));
      }

      public void Add(string columnName, OrderByDirection direction)
      {
        base.Add(new OrderByTerm(columnName, direction));
      }

      public void Add(SQLColumns column, OrderByDirection direction)
      {
        base.Add(new OrderByTerm(column, direction));
      }

      public override string ToString()
      {
        if (this.Count == 0)
        {
          return string.Empty;
        }
        string retVal = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
        if (this.Skip != 0 || this.Take != int.MaxValue)
        {
          retVal += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
        }
        return retVal;
      }
    }
    /// <summary>
    /// Represents a possible SQL sub-table.  I.e. the output of PRS_SYSTEM_CM_SETTINGS_VIEWSub.
    /// </summary>
    public class SubTable : Sage.SQL.Table
    {
      // Public Constructors (1) 

      public SubTable(string name)
        : base(name)
      {
        // Nothing to do
      }

      // Public Operators (1) 

      public static implicit operator SubTable(string subTableName)
      {
        return new SubTable(subTableName);
      }
    }
    #region Ids Enums
    /// <summary>
    /// Enumerates the possible indexed database columns on ALLAREL.dbo.PRS_SYSTEM__CM_SETTINGS_VIEW.
    /// </summary>
    public enum IndexedSQLColumns
    {
      _Id,
    }

    /// <summary>
    /// Enumerates all of the database columns on ALLAREL.dbo.PRS_SYSTEM__CM_SETTINGS_VIEW.
    /// </summary>
    public enum SQLColumns
    {
      _Id,
      _RowVersion,
      Reuse_voided_check_number,
      Manuals_set_CM_check_num,
    }
    #endregion
  }
}
