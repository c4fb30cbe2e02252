using Sage.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace Sage.SQL.Security
{
  /// <summary>
  /// This is the TaskCategory `table class`.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
  public class TaskCategory : GuidRecord
  {
    /// <summary>
    /// This defines the SQL table columns for the `TaskCategory` table.
    /// </summary>
    public static string[] SQLColumnNames { get; } = new string[]
    {
      "_Id",
      "_RowVersion",
      "Name",
      "Source",
      "Description",
      "ParentId",
      "Tasks",
    };

    /// <summary>
    /// This defines the primary key for the `TaskCategory` table.
    /// </summary>
    public new class PrimaryKey : GuidRecord.PrimaryKey
    {
      public PrimaryKey(TaskCategory.PrimaryKey other) : base(other) { }
      public PrimaryKey(TaskCategory item) : base(item) { }
      public PrimaryKey(Guid id) : base(id) { }
      public static implicit operator PrimaryKey(Guid id)
      {
        return new PrimaryKey(id);
      }
      public static implicit operator Guid(PrimaryKey key)
      {
        return key.Id;
      }
      public static implicit operator PrimaryKey(TaskCategory item)
      {
        return new PrimaryKey(item._Id);
      }
    }

    /// <summary>
    /// This defines the primary key container for the `TaskCategory` table.
    /// </summary>
    public new class PrimaryKeyContainer : SortedDictionary<TaskCategory.PrimaryKey, TaskCategory>
    {
      private bool _dirty = false;
      private List<TaskCategory> _deleted = new List<TaskCategory>();

      public PrimaryKeyContainer() {}

      public List<TaskCategory> ToList()
      {
        return Values.ToList();
      }

      public int? TotalCount { get; set; } = null;

      public bool _Dirty
      {
        get
        {
          // The container counts as dirty if any record in it is dirty, even when its own flag is
          // false.
          foreach (var item in this.Values)
          {
            if (item._Dirty)
              return true;
          }
          return this._dirty;
        }
        set
        {
          this._dirty = value;
        }
      }

      public void EnrollInTransaction(Transaction transaction)
      {
        foreach (var item in this.Values)
        {
          transaction.EnrollRecord(item);
        }
      }
      /// <summary>
      /// Adding a key that is already present throws ArgumentException from the base dictionary.
      /// </summary>
      public void Add(TaskCategory.PrimaryKey key, TaskCategory item)
      {
        base.Add(key, item);
        this._dirty = true;
      }
      public void Add(TaskCategory item)
      {
        base.Add(new TaskCategory.PrimaryKey(item), item);
        this._dirty = true;
      }
      public new void Clear()
      {
        // Current values are recorded as deleted before the dictionary is emptied. Otherwise they
        // would be lost and never deleted in the database.
        this._deleted.AddRange(this.Values);
        this._dirty = true;
        base.Clear();
      }
      /// <summary>
      /// this[key] is read before the base removal; a missing key returns false.
      /// </summary>
      public new bool Remove(TaskCategory.PrimaryKey key)
      {
        if (!this.ContainsKey(key)) return false;
        this._deleted.Add(this[key]);
        this._dirty = true;
        return base.Remove(key);
      }
      /// <summary>
      /// Removed records are deleted first and then the current values are upserted. The list of
      /// removed records is emptied after the deletes, so calling this again does not repeat them.
      /// </summary>
      public void Upsert(Transaction transaction, params SubTable[] subTables)
      {
        foreach (var item in this._deleted)
        {
          TaskCategory.Delete(transaction, item);
        }
        this._deleted.Clear();
        foreach (var item in this.Values)
        {
          TaskCategory.Upsert(transaction, item, subTables);
        }
      }
    }

    /// <summary>
    /// This defines the List container for the `TaskCategory` table.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
    public class EnhancedList
    {
      public readonly List<TaskCategory> list = new List<TaskCategory>();

      public EnhancedList() { }
      public EnhancedList(int capacity)
      {
        this.list.Capacity = capacity;
      }
      /// <summary>
      /// The given list is kept, not copied, so changes through either reference are seen by both.
      /// </summary>
      public EnhancedList(List<TaskCategory> other)
      {
        this.list = other;
      }

      public void Add(TaskCategory item)
      {
        this.list.Add(item);
      }

      public void AddRange(IEnumerable<TaskCategory> items)
      {
        this.list.AddRange(items);
      }

      public int BinarySearch(TaskCategory item)
      {
        return this.list.BinarySearch(item);
      }

      public int BinarySearch(TaskCategory item, IComparer<TaskCategory> comparer)
      {
        return this.list.BinarySearch(item, comparer);
      }

      public int BinarySearch(int index, int count, TaskCategory item, IComparer<TaskCategory> comparer)
      {
        return this.list.BinarySearch(index, count, item, comparer);
      }

      public int Capacity
      {
        get
        {
          return this.list.Capacity;
        }
        set
        {
          this.list.Capacity = value;
        }
      }

      public void Clear()
      {
        this.list.Clear();
      }

      public bool Contains(TaskCategory item)
      {
        return this.list.Contains(item);
      }

      public void CopyTo(TaskCategory[] array)
      {
        this.list.CopyTo(array);
      }

      public void CopyTo(TaskCategory[] array, int arrayIndex)
      {
        this.list.CopyTo(array, arrayIndex);
      }

      public void CopyTo(int index, TaskCategory[] array, int arrayIndex, int count)
      {
        this.list.CopyTo(index, array, arrayIndex, count);
      }

      public int Count
      {
        get
        {
          return this.list.Count;
        }
      }

      public bool Exists(Predicate<TaskCategory> match)
      {
        return this.list.Exists(match);
      }

      public TaskCategory Find(Predicate<TaskCategory> match)
      {
        return this.list.Find(match);
      }

      public List<TaskCategory> FindAll(Predicate<TaskCategory> match)
      {
        return this.list.FindAll(match);
      }

      public int FindIndex(Predicate<TaskCategory> match)
      {
        return this.list.FindIndex(match);
      }

      public int FindIndex(int startIndex, Predicate<TaskCategory> match)
      {
        return this.list.FindIndex(startIndex, match);
      }

      public int FindIndex(int startIndex, int count, Predicate<TaskCategory> match)
      {
        return this.list.FindIndex(startIndex, count, match);
      }

      public TaskCategory FindLast(Predicate<TaskCategory> match)
      {
        return this.list.FindLast(match);
      }

      public int FindLastIndex(Predicate<TaskCategory> match)
      {
        return this.list.FindLastIndex(match);
      }

      public int FindLastIndex(int startIndex, Predicate<TaskCategory> match)
      {
        return this.list.FindLastIndex(startIndex, match);
      }

      public int FindLastIndex(int startIndex, int count, Predicate<TaskCategory> match)
      {
        return this.list.FindLastIndex(startIndex, count, match);
      }

      public void ForEach(Action<TaskCategory> action)
      {
        this.list.ForEach(action);
      }

      public List<TaskCategory>.Enumerator GetEnumerator()
      {
        return this.list.GetEnumerator();
      }

      public List<TaskCategory> GetRange(int index, int count)
      {
        return this.list.GetRange(index, count);
      }

      public int IndexOf(TaskCategory item)
      {
        return this.list.IndexOf(item);
      }

      public int IndexOf(TaskCategory item, int index)
      {
        return this.list.IndexOf(item, index);
      }

      public int IndexOf(TaskCategory item, int index, int count)
      {
        return this.list.IndexOf(item, index, count);
      }

      public void Insert(int index, TaskCategory item)
      {
        this.list.Insert(index, item);
      }

      public void InsertRange(int index, IEnumerable<TaskCategory> collection)
      {
        this.list.InsertRange(index, collection);
      }

      public int LastIndexOf(TaskCategory item)
      {
        return this.list.LastIndexOf(item);
      }

      public int LastIndexOf(TaskCategory item, int index)
      {
        return this.list.LastIndexOf(item, index);
      }

      public int LastIndexOf(TaskCategory item, int index, int count)
      {
        return this.list.LastIndexOf(item, index, count);
      }

      public bool Remove(TaskCategory item)
      {
        return this.list.Remove(item);
      }

      public int RemoveAll(Predicate<TaskCategory> match)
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

      public void Sort(Comparison<TaskCategory> comparison)
      {
        this.list.Sort(comparison);
      }

      public void Sort(IComparer<TaskCategory> comparer)
      {
        this.list.Sort(comparer);
      }

      public void Sort(int index, int count, IComparer<TaskCategory> comparer)
      {
        this.list.Sort(index, count, comparer);
      }

      public TaskCategory[] ToArray()
      {
        return this.list.ToArray();
      }

      public void TrimExcess()
      {
        this.list.TrimExcess();
      }

      public bool TrueForAll(Predicate<TaskCategory> match)
      {
        return this.list.TrueForAll(match);
      }

      /// <summary>
      /// The conversion returns the inner list itself, not a copy.
      /// </summary>
      public static implicit operator System.Collections.Generic.List<TaskCategory>(TaskCategory.EnhancedList eList)
      {
        return eList.list;
      }

      public long TotalRowCount { get; set; }
    }

    /// <summary>
    /// This contains references to the column names for the `TaskCategory` table.
    /// </summary>
    public class ColumnInformation
    {
      /// <summary>
      /// Get the column object reference by its given name.
      /// </summary>
      /// <param name="columnName">The name of the column to get reference of.</param>
      /// <param name="ignoreCase">Ignore character casing</param>
      /// <returns>A column object reference.</returns>
      public static Column GetFromName(string columnName, bool ignoreCase = false)
      {
        // An unknown name throws ArgumentException from Enum.Parse. Tasks is listed in
        // SQLColumnNames but is not in SQLColumns, so it cannot be looked up here.
        TaskCategory.SQLColumns column = (TaskCategory.SQLColumns)Enum.Parse(typeof(TaskCategory.SQLColumns), columnName, ignoreCase);
        return TaskCategory.ColumnInformation.GetFromEnum(column);
      }
      /// <summary>
      /// Get the column object reference by its sql column enum.
      /// </summary>
      /// <param name="column">The enum definition of the SQL column to get reference of.</param>
      /// <returns>A column object reference.</returns>
      public static Column GetFromEnum(SQLColumns column)
      {
        switch (column)
        {
          case TaskCategory.SQLColumns._Id:
            return TaskCategory.ColumnInformation._Id;
          case TaskCategory.SQLColumns._RowVersion:
            return TaskCategory.ColumnInformation._RowVersion;
          case TaskCategory.SQLColumns.Name:
            return TaskCategory.ColumnInformation.Name;
          case TaskCategory.SQLColumns.Source:
            return TaskCategory.ColumnInformation.Source;
          case TaskCategory.SQLColumns.Description:
            return TaskCategory.ColumnInformation.Description;
          case TaskCategory.SQLColumns.ParentId:
            return TaskCategory.ColumnInformation.ParentId;
          default:
            throw new InvalidOperationException("Unknown SQL column Name");
        }
      }
      /// <summary>
      /// Get the indexed column object reference by its sql column enum.
      /// </summary>
      /// <param name="column">The enum definition of the indexed SQL column to get reference of.</param>
      /// <returns>A indexed column object reference.</returns>
      public static Column GetFromIndexedEnum(TaskCategory.IndexedSQLColumns column)
      {
        switch (column)
        {
          case TaskCategory.IndexedSQLColumns._Id:
            return TaskCategory.ColumnInformation._Id;
          case TaskCategory.IndexedSQLColumns.Name:
            return TaskCategory.ColumnInformation.Name;
          case TaskCategory.IndexedSQLColumns.Source:
            return TaskCategory.ColumnInformation.Source;
          default:
            throw new InvalidOperationException("Unknown indexed SQL column Name");
        }
      }

      public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
      public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
      /// <summary>
      /// The numbers after the nullability flag match the length limits in the setters. Name is at
      /// most 450 characters, and Source fits "SQL" (3 characters) through "Pervasive" (9
      /// characters).
      /// </summary>
      public static readonly Column Name = new Column("Name", Datatype.NVarchar, false, 0, 450);
      public static readonly Column Source = new Column("Source", Datatype.NVarchar, false, 3, 9);
      public static readonly Column Description = new Column("Description", Datatype.NVarchar, true);
      public static readonly Column ParentId = new Column("ParentId", Datatype.UniqueIdentifier, true);

    }

    /// <summary>
    /// This defines the where parameters for the `TaskCategory` table.
    /// </summary>
    public class WhereTerm : global::Sage.SQL.WhereTerm
    {
      /// <summary>
      /// The column name must be an IndexedSQLColumns name, or Enum.Parse throws ArgumentException.
      /// The values are converted to the column's type before being stored.
      /// </summary>
      public WhereTerm(string column, string op, params object[] values)
        : base(((TaskCategory.IndexedSQLColumns)Enum.Parse(typeof(TaskCategory.IndexedSQLColumns), column)).ToString(), op, TaskCategory.CastColumn((TaskCategory.IndexedSQLColumns)Enum.Parse(typeof(TaskCategory.IndexedSQLColumns), column), values))
      { }
      public WhereTerm(string column, ComparisonOperator op, params object[] values)
        : base(((TaskCategory.IndexedSQLColumns)Enum.Parse(typeof(TaskCategory.IndexedSQLColumns), column)).ToString(), op, TaskCategory.CastColumn((TaskCategory.IndexedSQLColumns)Enum.Parse(typeof(TaskCategory.IndexedSQLColumns), column), values))
      { }
      public WhereTerm(TaskCategory.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
        : base(column.ToString(), op, TaskCategory.CastColumn(column, values))
      { }
      public WhereTerm(Column column, ComparisonOperator op, params object[] values)
        : base(column, op, values)
      { }
    }

    /// <summary>
    /// This contains a collection of where parameters for the `TaskCategory` table.
    /// </summary>
    public class WhereTerms : List<TaskCategory.WhereTerm>
    {
      private DyadicOperator dyadic = DyadicOperator.And;
      private List<TaskCategory.WhereTerms> innerTerms = new List<TaskCategory.WhereTerms>();

      public WhereTerms() { }
      /// <summary>
      /// The string is converted to DyadicOperator by a cast.
      /// </summary>
      public WhereTerms(string dyadicOperator) { this.dyadic = (DyadicOperator)dyadicOperator; }
      public WhereTerms(DyadicOperator dyadicOperator) { this.dyadic = dyadicOperator; }

      #region Add by string
      public void Add(string columnName, string op, params object[] values)
      {
        this.Add((TaskCategory.IndexedSQLColumns)Enum.Parse(typeof(TaskCategory.IndexedSQLColumns), columnName), op, false, values);
      }
      public void Add(string columnName, ComparisonOperator op, params object[] values)
      {
        this.Add((TaskCategory.IndexedSQLColumns)Enum.Parse(typeof(TaskCategory.IndexedSQLColumns), columnName), op, false, values);
      }
      public void Add(string columnName, string op, bool caseSensitive, params object[] values)
      {
        this.Add((TaskCategory.IndexedSQLColumns)Enum.Parse(typeof(TaskCategory.IndexedSQLColumns), columnName), op, caseSensitive, values);
      }
      public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        this.Add((TaskCategory.IndexedSQLColumns)Enum.Parse(typeof(TaskCategory.IndexedSQLColumns), columnName), op, caseSensitive, values);
      }
      #endregion

      #region Add by enum
      public void Add(TaskCategory.IndexedSQLColumns column, string op, params object[] values)
      {
        this.Add(column, op, false, values);
      }
      public void Add(TaskCategory.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
      {
        this.Add(column, op, false, values);
      }
      public void Add(TaskCategory.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
      {
        this.Add(column, (ComparisonOperator)op, caseSensitive, values);
      }
      /// <summary>
      /// The column object comes from the indexed lookup, so only _Id, Name and Source can be
      /// filtered here.
      /// </summary>
      public void Add(TaskCategory.IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        var dbColumn = TaskCategory.ColumnInformation.GetFromIndexedEnum(column);
        TaskCategory.WhereTerm term = new TaskCategory.WhereTerm(dbColumn, op, values);
        term.CaseSensitive = caseSensitive;
        this.Add(term);
      }
      #endregion

      #region Add where terms together.
      public void Add(WhereTerms inner)
      {
        innerTerms.Add(inner);
      }
      #endregion

      #region Search two or more columns for a criteria.
      /// <summary>
      /// Search columns for a criteria using a naive or-based search.
      /// </summary>
      /// <param name="criteria">The search text.</param>
      /// <param name="caseSensitive">Whether to use case sensitive searches.</param>
      /// <param name="columns">The columns to search in.</param>
      public void SearchColumns(string criteria, bool caseSensitive, params TaskCategory.IndexedSQLColumns[] columns)
      {
        // Each column is tested with Contains, and the tests are ORed within one group. That group
        // is then combined with this list's own operator.
        var searchTerm = new WhereTerms(DyadicOperator.Or);
        foreach (var column in columns)
        {
          searchTerm.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(searchTerm);
      }
      /// <summary>
      /// Search columns for a criteria using a naive or-based search.
      /// </summary>
      /// <param name="criteria">The search text.</param>
      /// <param name="caseSensitive">Whether to use case sensitive searches.</param>
      /// <param name="columns">The columns to search in.</param>
      public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
      {
        var searchTerm = new WhereTerms(DyadicOperator.Or);
        foreach (var column in columns)
        {
          searchTerm.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(searchTerm);
      }
      /// <summary>
      /// Search the indexed columns for a criteria using a naive or-based search.
      /// </summary>
      /// <param name="criteria">The search text.</param>
      /// <param name="caseSensitive">Whether to use case sensitive searches.</param>
      public void SearchAllColumns(string criteria, bool caseSensitive)
      {
        TaskCategory.WhereTerms searchTerms = new TaskCategory.WhereTerms(DyadicOperator.Or);
        // This covers every indexed column: _Id, Name and Source.
        foreach (TaskCategory.IndexedSQLColumns value in Enum.GetValues(typeof(TaskCategory.IndexedSQLColumns)))
        {
          searchTerms.Add(value, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(searchTerms);
      }
      #endregion

      public override string ToString()
      {
        // An empty filter, with no terms and no inner groups, produces no WHERE clause at all, so
        // every row matches.
        if (this.Count == 0 && this.innerTerms.Count == 0)
          return string.Empty;
        return string.Format("WHERE (({0}))", CreateClause());
      }

      public string CreateClause()
      {
        var elements = new List<string>();
        foreach (var item in this)
        {
          elements.Add(item.ToString());
        }
        foreach (var term in innerTerms)
        {
          elements.Add(term.CreateClause());
        }
        // Each element is wrapped and joined by the operator. For terms A and B this gives "((A)
        // op (B))". Inner groups nest their own clause the same way.
        return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), elements));
      }

      /// <summary>
      /// Parameters for direct terms are bound before those of inner groups, recursively.
      /// </summary>
      public void BindParameters(Command command)
      {
        foreach (var Term in this)
        {
          Term.BindParameters(command);
        }
        foreach (var innerTerm in this.innerTerms)
        {
          innerTerm.BindParameters(command);
        }
      }

      public bool NeedsDateNow()
      {
        foreach (var item in this)
        {
          if (item.NeedsDateNowDeclaration())
          {
            return true;
          }
        }
        foreach (var inner in innerTerms)
        {
          if (inner.NeedsDateNow())
          {
            return true;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// This defines the orderby parameters for the `TaskCategory` table.
    /// </summary>
    public new class OrderByTerm : Sage.SQL.OrderByTerm
    {
      public OrderByTerm(string columnName, string direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction) { }
      public OrderByTerm(TaskCategory.SQLColumns column, string direction) : base(column.ToString(), direction) { }
      public OrderByTerm(string columnName, OrderByDirection direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction) { }
      public OrderByTerm(TaskCategory.SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
    }

    /// <summary>
    /// This contains a collection of orderby parameters for the `TaskCategory` table.
    /// </summary>
    public new class OrderByTerms : List<TaskCategory.OrderByTerm>
    {
      /// <summary>
      /// The defaults of skip 0 and take int.MaxValue mean no OFFSET/FETCH is emitted and all rows
      /// are returned.
      /// </summary>
      public OrderByTerms()
      {
        this.Skip = 0;
        this.Take = int.MaxValue;
        this.TotalRowCount = 0;
      }
      /// <summary>
      /// TotalRowCount is not set here, so it stays 0 until a select fills it in.
      /// </summary>
      public OrderByTerms(int skip, int take)
      {
        this.Skip = skip;
        this.Take = take;
      }

      public int Skip { get; set; }
      public int Take { get; protected set; }
      public long TotalRowCount { get; set; }

      public void Add(string columnName)
      {
        this.Add(new TaskCategory.OrderByTerm(columnName, OrderByDirection.Ascending));
      }
      public void Add(string columnName, string direction)
      {
        this.Add(new TaskCategory.OrderByTerm(columnName, direction));
      }
      public void Add(TaskCategory.SQLColumns column, string direction = "ASC")
      {
        this.Add(new TaskCategory.OrderByTerm(column, direction));
      }
      public void Add(string columnName, OrderByDirection direction)
      {
        this.Add(new TaskCategory.OrderByTerm(columnName, direction));
      }
      public void Add(TaskCategory.SQLColumns column, OrderByDirection direction)
      {
        this.Add(new TaskCategory.OrderByTerm(column, direction));
      }
      public override string ToString()
      {
        // With no terms, the paging clause is dropped along with ORDER BY, because OFFSET is only
        // emitted after ORDER BY.
        if (this.Count == 0)
          return string.Empty;
        // Terms are joined with ", " in the order they were added. For example, with Skip 20 and
        // Take 10 this gives "ORDER BY Name ASC OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
        string rv = string.Format("ORDER BY {0}", string.Join<TaskCategory.OrderByTerm>(", ", this.ToArray()));
        if (this.Skip != 0 || Take != int.MaxValue)
        {
          rv += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, Take);
        }
        return rv;
      }
    }

    /// <summary>
    /// This defines the subtable objects for the `TaskCategory` table.
    /// </summary>
    public class SubTable : Table
    {
      public SubTable(string name) : base(name) { }
      public static implicit operator TaskCategory.SubTable(string subTableName)
      {
        return new TaskCategory.SubTable(subTableName);
      }
    }

    private static readonly String[] metaDataTaskPermissions = new String[] { "Sage.SQL.Security.TaskCategory¦UnitTest" };

    /// <summary>
    /// This defines the SQLColumn enum keys for the `TaskCategory` table.
    /// </summary>
    public enum SQLColumns
    {
      _Id,
      _RowVersion,
      Name,
      Source,
      Description,
      ParentId,
    }

    /// <summary>
    /// This defines the IndexedSQLColumn enum keys for the `TaskCategory` table.
    /// </summary>
    public enum IndexedSQLColumns
    {
      _Id,
      Name,
      Source,
    }

    private string _Name;
    private string _Description;
    private Guid? _ParentId;
    /// <summary>
    /// The default is "System", one of the three values the Source setter allows.
    /// </summary>
    private string _Source = "System";

    public string Name
    {
      get
      {
        return _Name;
      }
      set
      {
        // Name is required and limited to 450 characters, the same as the Name column's length of
        // 450.
        if (value == null)
        {
          throw new ArgumentNullException("Name", "Sage.SQL.Security.TaskCategory.Name cannot be null.");
        }
        if (value.Length > 450)
        {
          throw new ArgumentOutOfRangeException("Name", "Sage.SQL.Security.TaskCategory.Name.Length cannot be greater than 450.");
        }
        _Name = value;
        _Modified = DateTime.UtcNow;
      }
    }
    private readonly Task.PrimaryKeyContainer _Tasks = new Task.PrimaryKeyContainer();
    public string Source
    {
      get
      {
        return _Source;
      }
      set
      {
        // Only these three exact, case-sensitive values are accepted. The field starts as
        // "System", so a new record is valid without setting Source.
        if (!(value == "System" || value == "Pervasive" || value == "SQL"))
        {
          throw new ArgumentOutOfRangeException("Source", "Sage.SQL.Security.Source must be one of System, Pervasive, SQL");
        }
        _Source = value;
        _Modified = DateTime.UtcNow;
      }
    }
    public string Description
    {
      get
      {
        return _Description;
      }
      set
      {
        _Description = value;
        _Modified = DateTime.UtcNow;
      }
    }
    public Guid? ParentId
    {
      get
      {
        return _ParentId;
      }
      set
      {
        _ParentId = value;
        _Modified = DateTime.UtcNow;
      }
    }
    public Task.PrimaryKeyContainer Tasks
    {
      get
      {
        return this._Tasks;
      }
    }

    #region Select Methods

    /// <summary>
    /// This SESE method selects all rows from the `Security`.`TaskCategory` table as a `TaskCategory.PrimaryKeyContainer` object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦S` SESE stored procedure
    /// </remarks>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="skip">The records to skip.</param>
    /// <param name="take">The records to take.</param>
    /// <param name="deepSelect">Also select sub-tables.</param>
    /// <param name="subTables">Array of sub-tables to select.</param>
    /// <returns>This returns a `TaskCategory.PrimaryKeyContainer` with the results.</returns>
    public static TaskCategory.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      // When deepSelect is false, the sub-table list becomes a single sub-table with an empty
      // name. Table.Contains then finds no "Security.TaskCategory.Tasks", so no task result sets
      // are read and none are bound.
      if (!deepSelect)
      {
        subTables = new TaskCategory.SubTable[]
        {
          (TaskCategory.SubTable)"",
        };
      }
      TaskCategory.PrimaryKeyContainer result = new TaskCategory.PrimaryKeyContainer();
      using (Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Reader reader = command.ExecuteStoredProcedure("[Security].[TaskCategory¦S]"))
        {
          if (reader.HasRows)
          {
            TaskCategory.Read(reader, result, subTables);
          }
        }
      }
      result._Dirty = false;
      return result;
    }

    /// <summary>
    /// This SESE method selects all rows from the `Security`.`TaskCategory` table as a `TaskCategory` list object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦S` SESE stored procedure
    /// </remarks>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="skip">The records to skip.</param>
    /// <param name="take">The records to take.</param>
    /// <param name="deepSelect">Also select sub-tables.</param>
    /// <param name="subTables">Array of sub-tables to select.</param>
    /// <returns>This returns a list of `Sage.SQL.Security\.TaskCategory` objects with the results.</returns>
    public static List<TaskCategory> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new TaskCategory.SubTable[]
        {
          (TaskCategory.SubTable)"",
        };
      }
      List<TaskCategory> result = new List<TaskCategory>();
      using (Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Reader reader = command.ExecuteStoredProcedure("[Security].[TaskCategory¦S]"))
        {
          if (reader.HasRows)
          {
            TaskCategory.Read(reader, result, subTables);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// This SEB2 method selects all rows from the `Security`.`TaskCategory` table associated with the `_Id` index as a `TaskCategory` object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦B¦_Id` SEB2 stored procedure
    /// </remarks>
    /// <param name="id">The index value to search by.</param>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="deepSelect">Also select sub-tables.</param>
    /// <param name="subTables">Array of sub-tables to select.</param>
    /// <returns>This returns a single row with the results.</returns>
    public static TaskCategory SelectOne_By_Id(Transaction transaction, Guid id, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new TaskCategory.SubTable[]
        {
          (TaskCategory.SubTable)"",
        };
      }
      using (Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        command.SetParameter("_Id", id);
        using (Reader reader = command.ExecuteStoredProcedure("[Security].[TaskCategory¦B¦_Id]"))
        {
          // Null is returned when no row matches.
          if (reader.HasRows && reader.Read())
          {
            TaskCategory result = new TaskCategory();
            TaskCategory.Read(reader, result, subTables);
            return result;
          }
        }
      }
      return null;
    }
    /// <summary>
    /// This SEM2 method selects all rows from the `Security`.`TaskCategory` table associated with the `Source` index as a `TaskCategory.PrimaryKeyContainer` object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦B¦Source` SEM2 stored procedure
    /// </remarks>
    /// <param name="Source">The index value to search by.</param>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="deepSelect">Also select sub-tables.</param>
    /// <param name="subTables">Array of sub-tables to select.</param>
    /// <returns>This returns a `TaskCategory.PrimaryKeyContainer` with the results.</returns>
    public static TaskCategory.PrimaryKeyContainer Select_By_Source(Transaction transaction, string Source, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      TaskCategory.PrimaryKeyContainer result = new TaskCategory.PrimaryKeyContainer();
      if (!deepSelect)
      {
        subTables = new TaskCategory.SubTable[]
        {
          (TaskCategory.SubTable)"",
        };
      }
      using (Command command = transaction.CreateCommand())
      {
        command.SetParameter("Source", Source);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Reader reader = command.ExecuteStoredProcedure("[Security].[TaskCategory¦B¦Source]"))
        {
          if (reader.HasRows)
          {
            TaskCategory.Read(reader, result, subTables);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// This SEB2 method selects all rows from the `Security`.`TaskCategory` table associated with the `Name` index as a `TaskCategory` object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦B¦Name` SEB2 stored procedure
    /// </remarks>
    /// <param name="Name">The index value to search by.</param>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="deepSelect">Also select sub-tables.</param>
    /// <param name="subTables">Array of sub-tables to select.</param>
    /// <returns>This returns a single row with the results.</returns>
    public static TaskCategory SelectOne_By_Name(Transaction transaction, string Name, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new TaskCategory.SubTable[]
        {
          (TaskCategory.SubTable)"",
        };
      }
      using (Command command = transaction.CreateCommand())
      {
        command.SetParameter("Name", Name);
        Table.BindTables(command, subTables);
        // Only the first matching row is requested and read.
        command.SetParameter("_Skip", 0);
        command.SetParameter("_Take", 1);
        using (Reader reader = command.ExecuteStoredProcedure("[Security].[TaskCategory¦B¦Name]"))
        {
          if (reader.HasRows && reader.Read())
          {
            TaskCategory result = new TaskCategory();
            TaskCategory.Read(reader, result, subTables);
            return result;
          }
        }
      }
      return null;
    }
    /// <summary>
    /// This SEM2 method selects all rows from the `Security`.`TaskCategory` table associated with the `Source` index as a `TaskCategory` list object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦B¦Source` SEM2 stored procedure
    /// </remarks>
    /// <param name="Source">The index value to search by.</param>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="deepSelect">Also select sub-tables.</param>
    /// <param name="subTables">Array of sub-tables to select.</param>
    /// <returns>This returns a list of `TaskCategory` objects with the results.</returns>
    public static List<TaskCategory> SelectList_By_Source(Transaction transaction, string Source, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      List<TaskCategory> result = new List<TaskCategory>();
      if (!deepSelect)
      {
        subTables = new TaskCategory.SubTable[]
        {
          (TaskCategory.SubTable)"",
        };
      }
      using (Command command = transaction.CreateCommand())
      {
        command.SetParameter("Source", Source);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Reader reader = command.ExecuteStoredProcedure("[Security].[TaskCategory¦B¦Source]"))
        {
          if (reader.HasRows)
          {
            TaskCategory.Read(reader, result, subTables);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// This MESC method selects all rows from the `Security`.`TaskCategory` table as a `TaskCategory.PrimaryKeyContainer` object.
    /// </summary>
    /// <param name="whereTerms">The search criteria.</param>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="orderBy">OrderBy terms.</param>
    /// <param name="deepSelect">Also select sub-tables.</param>
    /// <param name="subTables">Array of sub-tables to select.</param>
    /// <returns>This returns a `TaskCategory.PrimaryKeyContainer` with the results.</returns>
    public static TaskCategory.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, TaskCategory.WhereTerms whereTerms, TaskCategory.OrderByTerms orderBy, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new TaskCategory.SubTable[]
        {
          (TaskCategory.SubTable)"",
        };
      }
      TaskCategory.PrimaryKeyContainer result = new TaskCategory.PrimaryKeyContainer();
      using (Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        if (whereTerms == null)
        {
          whereTerms = new TaskCategory.WhereTerms();
        }
        if (orderBy == null)
        {
          // Ordering defaults to _Id ascending, so the id insert always carries an ORDER BY.
          orderBy = new TaskCategory.OrderByTerms();
          orderBy.Add("_Id");
        }
        // Paging is on when Skip is not 0 or Take is not int.MaxValue, which matches the test
        // OrderByTerms.ToString uses to emit OFFSET/FETCH. If the two tests differ, the total
        // count and the result sets get out of step.
        bool hasPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
        whereTerms.BindParameters(command);
        // The @Now/@NowDate declarations go in only when some term asks for them. They must come
        // before any statement that uses them.
        string dateTimeDeclarations = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          dateTimeDeclarations = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string selectTotalCount = string.Empty;
        if (hasPaging)
        {
          // With paging, the count runs as the first statement, so its scalar is the first result
          // set and the category rows come second. The same WHERE text is used so the total
          // matches the filtered rows before the page is cut.
          selectTotalCount = string.Format("SELECT COUNT_BIG(*) FROM [Security].[TaskCategory] {0};", whereTerms);
        }
        // The argument indexes place the pieces in this order: date declarations {2}, then the
        // optional count {3}, then the id insert using WHERE {0} and ORDER BY/paging {1}. Rows are
        // then returned by the id-list procedure.
        string stmt = string.Format(@"{2}
{3}
DECLARE @_Ids [Security].[TaskCategory.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[TaskCategory] {0} {1};
EXEC [Security].[TaskCategory¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateTimeDeclarations, selectTotalCount);
        stmt = transaction.Connection.Database.AdjustCollation(stmt);
        using (Reader reader = command.ExecuteQuery(stmt))
        {
          if (hasPaging)
          {
            // The count comes from COUNT_BIG, so it is read as a 64-bit integer.
            if (reader.HasRows && reader.Read())
            {
              orderBy.TotalRowCount = reader.GetInt64(0);
            }
            // The rows follow the count result set, which is why NextResult is called before
            // reading them.
            if (reader.NextResult() && reader.HasRows)
            {
              TaskCategory.Read(reader, result, subTables);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              TaskCategory.Read(reader, result, subTables);
            }
            // Without paging every matching row was returned, so the count of rows read is the
            // total. The container is keyed by _Id, so this also equals the number of distinct
            // ids.
            orderBy.TotalRowCount = result.Count;
          }
        }
      }
      return result;
    }
    /// <summary>
    /// This MESC method selects all rows from the `Security`.`TaskCategory` table as a `TaskCategory` list object.
    /// </summary>
    /// <param name="whereTerms">The search criteria.</param>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="orderBy">OrderBy terms.</param>
    /// <param name="deepSelect">Also select sub-tables.</param>
    /// <param name="subTables">Array of sub-tables to select.</param>
    /// <returns>This returns a list of `Sage.SQL.Security\.TaskCategory` objects with the results.</returns>
    public static List<TaskCategory> SelectList_WithCriteriaOrderBy(Transaction transaction, TaskCategory.WhereTerms whereTerms, TaskCategory.OrderByTerms orderBy, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new TaskCategory.SubTable[]
        {
          (TaskCategory.SubTable)"",
        };
      }
      List<TaskCategory> result = new List<TaskCategory>();
      using (Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        if (whereTerms == null)
        {
          whereTerms = new TaskCategory.WhereTerms();
        }
        if (orderBy == null)
        {
          orderBy = new TaskCategory.OrderByTerms();
          orderBy.Add("_Id");
        }
        bool hasPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
        whereTerms.BindParameters(command);
        string dateTimeDeclarations = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          dateTimeDeclarations = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string selectTotalCount = string.Empty;
        if (hasPaging)
        {
          selectTotalCount = string.Format("SELECT COUNT_BIG(*) FROM [Security].[TaskCategory] {0};", whereTerms);
        }
        string stmt = string.Format(@"{2}
{3}
DECLARE @_Ids [Security].[TaskCategory.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[TaskCategory] {0} {1};
EXEC [Security].[TaskCategory¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateTimeDeclarations, selectTotalCount);
        stmt = transaction.Connection.Database.AdjustCollation(stmt);
        using (Reader reader = command.ExecuteQuery(stmt))
        {
          if (hasPaging)
          {
            if (reader.HasRows && reader.Read())
            {
              orderBy.TotalRowCount = reader.GetInt64(0);
            }
            if (reader.NextResult() && reader.HasRows)
            {
              TaskCategory.Read(reader, result, subTables);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              TaskCategory.Read(reader, result, subTables);
            }
            orderBy.TotalRowCount = result.Count;
          }
        }
      }
      return result;
    }
    /// <summary>
    /// This MESC method selects all rows from the `Security`.`TaskCategory` table as a `TaskCategory.EnhancedList` object.
    /// </summary>
    /// <param name="whereTerms">The search criteria.</param>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="orderBy">OrderBy terms.</param>
    /// <param name="deepSelect">Also select sub-tables.</param>
    /// <param name="subTables">Array of sub-tables to select.</param>
    /// <returns>This returns a `TaskCategory.EnhancedList` with the results.</returns>
    public static TaskCategory.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, TaskCategory.WhereTerms whereTerms, TaskCategory.OrderByTerms orderBy, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      // The ordering object is created here rather than further down so that its TotalRowCount,
      // filled in by the call below, can be copied onto the result.
      if (orderBy == null)
      {
        orderBy = new TaskCategory.OrderByTerms();
        orderBy.Add(TaskCategory.SQLColumns._Id, OrderByDirection.Ascending);
      }
      TaskCategory.EnhancedList result = new TaskCategory.EnhancedList(
        TaskCategory.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy, deepSelect, subTables)
      );
      result.TotalRowCount = orderBy.TotalRowCount;
      return result;
    }
    public static TaskCategory.EnhancedList GridSearch(Transaction transaction, TaskCategory.WhereTerms whereTerms, TaskCategory.OrderByTerms orderBy, List<TaskCategory.IndexedSQLColumns> searchColumns, string criteria, bool deepSelect = false, params TaskCategory.SubTable[] subTables)
    {
      // This splits the criteria on whitespace while keeping double-quoted runs together. For
      // example, `admin "user roles"` gives the terms admin and user roles, and the quotes are
      // dropped.
      var regexSearchTerms = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
      var searchTerms = regexSearchTerms.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
      var searchColumnTerms = new TaskCategory.WhereTerms(DyadicOperator.Or);
      // Inside one column every term must be contained (AND); across columns any one column may
      // match (OR). The search as a whole is ANDed with the caller's where terms.
      foreach (var column in searchColumns)
      {
        var columnSearch = new WhereTerms(DyadicOperator.And);
        foreach (var term in searchTerms.Where(x => !string.IsNullOrEmpty(x)))
        {
          columnSearch.Add(column, ComparisonOperator.Contains, term);
        }
        searchColumnTerms.Add(columnSearch);
      }
      var customSearchTerm = new WhereTerms(DyadicOperator.And);
      // Caller terms are added only when the list renders a clause, so a list that holds only
      // inner groups is kept. The search is added only when it has a column and a term.
      if (whereTerms != null && whereTerms.ToString().Length > 0)
      {
        customSearchTerm.Add(whereTerms);
      }
      if (searchColumns.Count > 0 && searchTerms.Any(x => !string.IsNullOrEmpty(x)))
      {
        customSearchTerm.Add(searchColumnTerms);
      }
      return SelectEnhancedList_WithCriteriaOrderBy(transaction, customSearchTerm, orderBy, deepSelect, subTables);
    }

    /// <summary>
    /// This SERC method gets a count of all rows from the `Security`.`TaskCategory` table as a 64-bit integer.
    /// </summary>
    /// <param name="whereTerms">The search criteria.</param>
    /// <param name="transaction">The record transaction.</param>
    /// <returns>This returns a 64-bit integer with the result.</returns>
    public static long SelectCount_WithCriteria(Transaction transaction, TaskCategory.WhereTerms whereTerms)
    {
      using (Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new TaskCategory.WhereTerms();
        }
        whereTerms.BindParameters(command);
        string sql = string.Format("SELECT COUNT_BIG(*) FROM [Security].[TaskCategory] {0};", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
        }
        sql = transaction.Connection.Database.AdjustCollation(sql);
        // COUNT_BIG returns bigint, which unboxes directly to long.
        return (long)command.ExecuteScalar(sql);
      }
    }
    /// <summary>
    /// This RECO method indicates if a row exists in the `Security`.`TaskCategory` table.
    /// </summary>
    /// <param name="whereTerms">The search criteria.</param>
    /// <param name="transaction">The record transaction.</param>
    /// <returns>This returns a boolean table value indicating whether or not one or more rows exist.</returns>
    public static bool RowExists_WithCriteria(Transaction transaction, TaskCategory.WhereTerms whereTerms)
    {
      using (Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new TaskCategory.WhereTerms();
        }
        whereTerms.BindParameters(command);
        string sql = string.Format("IF (EXISTS(SELECT * FROM [Security].[TaskCategory] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
        }
        sql = transaction.Connection.Database.AdjustCollation(sql);
        // The query always returns one bit, 1 when a matching row exists and 0 otherwise, so the
        // cast to bool does not see null.
        return (bool)command.ExecuteScalar(sql);
      }
    }
    #endregion

    #region Upsert Methods

    /// <summary>
    /// This UP2L method upserts a row in the `Security`.`TaskCategory` table from a `TaskCategory` object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦P` stored procedure
    /// </remarks>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="item">The `TaskCategory` object to upsert.</param>
    public static void Upsert(Transaction transaction, TaskCategory item)
    {
      Upsert(transaction, item, null);
    }
    /// <summary>
    /// This UP2L method upserts a row in the `Security`.`TaskCategory` table from a `TaskCategory` object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦P` stored procedure
    /// </remarks>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="item">The `TaskCategory` object to upsert.</param>
    /// <param name="subTables">Array of sub-tables to upsert.</param>
    public static void Upsert(Transaction transaction, TaskCategory item, params TaskCategory.SubTable[] subTables)
    {
      // Only a dirty record is sent to the upsert procedure. The returned row is read back into
      // the item so that values written by the database, such as _RowVersion, are current for the
      // next save or delete.
      if (item._Dirty)
      {
        using (Command command = transaction.CreateCommand())
        {
          TaskCategory.BindParametersForUpsert(command, item);
          using (Reader reader = command.ExecuteStoredProcedure("[Security].[TaskCategory¦P]"))
          {
            if (reader.HasRows && reader.Read())
            {
              int index = 0;
              TaskCategory.Read(reader, item, ref index);
            }
          }
        }
      }
      // Task links are written only when the Tasks sub-table is named. The tasks themselves are
      // upserted before their link rows are written.
      if (Table.Contains("Security.TaskCategory.Tasks", subTables))
      {
        Task.Upsert(transaction, item.Tasks);
        using (Command command = transaction.CreateCommand())
        {
          foreach (Task _item in item.Tasks.Values)
          {
            // The parameters are set again on the same command for each task. Each call replaces
            // the previous values before the link procedure runs.
            command.SetParameter("TaskCategory_Id", item._Id);
            command.SetParameter("Task_Id", _item._Id);
            command.ExecuteStoredProcedure("[Security].[TaskCategory↔Tasks¦P]").Dispose();
          }
        }
      }
    }
    /// <summary>
    /// This UP2L method upserts rows in the `Security`.`TaskCategory` table from a `TaskCategory.PrimaryKeyContainer` object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦P` stored procedure
    /// </remarks>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="items">The `TaskCategory.PrimaryKeyContainer` object to upsert.</param>
    public static void Upsert(Transaction transaction, TaskCategory.PrimaryKeyContainer items, params TaskCategory.SubTable[] subTables)
    {
      // Deletions recorded by Remove/Clear run before the remaining items are upserted.
      items.Upsert(transaction, subTables);
      // The flag is cleared only after every delete and upsert call has returned, so an exception
      // leaves the container marked dirty.
      items._Dirty = false;
    }
    /// <summary>
    /// This UP2L method upserts a row in the `Security`.`TaskCategory` table from a `TaskCategory` list object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦P` stored procedure
    /// </remarks>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="items">The list of `TaskCategory` objects to upsert.</param>
    /// <param name="subTables">Array of sub-tables to upsert.</param>
    public static void Upsert(Transaction transaction, List<TaskCategory> items, params TaskCategory.SubTable[] subTables)
    {
      foreach (TaskCategory item in items)
      {
        TaskCategory.Upsert(transaction, item, subTables);
      }
    }

    #endregion

    #region Delete Methods

    /// <summary>
    /// This DESC method deletes a row in the `Security`.`TaskCategory` table from a `TaskCategory` object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦D` stored procedure
    /// </remarks>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="item">The `TaskCategory` object to delete.</param>
    public static void Delete(Transaction transaction, TaskCategory item)
    {
      using (Command command = transaction.CreateCommand())
      {
        TaskCategory.BindParametersForDelete(command, item);
        // The reader is disposed at once because the delete returns no rows that are used.
        // _RowVersion is sent along with _Id to the procedure.
        command.ExecuteStoredProcedure("[Security].[TaskCategory¦D]").Dispose();
      }
    }
    /// <summary>
    /// This DESC method deletes rows in the `Security`.`TaskCategory` table from a `TaskCategory.PrimaryKeyContainer` object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦X` stored procedure
    /// </remarks>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="items">The `TaskCategory.PrimaryKeyContainer` object to delete.</param>
    public static void Delete(Transaction transaction, TaskCategory.PrimaryKeyContainer items)
    {
      using (Command command = transaction.CreateCommand())
      {
        TaskCategory.BindParametersForDelete(command, items);
        command.ExecuteStoredProcedure("[Security].[TaskCategory¦X]").Dispose();
      }
    }
    /// <summary>
    /// This DESC method deletes a row in the `Security`.`TaskCategory` table from a `TaskCategory` list object.
    /// </summary>
    /// <remarks>
    /// `Security`.`TaskCategory¦D` stored procedure
    /// </remarks>
    /// <param name="transaction">The record transaction.</param>
    /// <param name="items">The list of `TaskCategory` objects to delete.</param>
    public static void Delete(Transaction transaction, List<TaskCategory> items)
    {
      foreach (TaskCategory item in items)
      {
        TaskCategory.Delete(transaction, item);
      }
    }
    #endregion

    #region Parameter Methods
    /// <summary>
    /// Gets a string array of all the column names for the `Security`.`TaskCategory` table.
    /// </summary>
    /// <remarks>Column names are suitable for use in an SQL statement.</remarks>
    /// <returns>This returns a string array of all columns.</returns>
    public string[] SQLColumnNamesList
    {
      get
      {
        return TaskCategory.SQLColumnNames;
      }
    }
    /// <summary>
    /// Bind the `Security`.`TaskCategory` table row values from a `TaskCategory` object.
    /// </summary>
    /// <remarks>Binds parameters in the same order as the SQL table column order.</remarks>
    /// <param name="command">The `Command` object to set parameters.</param>
    /// <param name="item">The `TaskCategory` object with values.</param>
    private static void BindParametersForUpsert(Command command, TaskCategory item)
    {
      // These parameter names must match those of the upsert procedure. A null Description or a
      // ParentId without a value is sent as DBNull.
      command.SetParameter("@_Id", item._Id);
      command.SetParameter("@_RowVersion", item._RowVersion);
      command.SetParameter("@Name", item.Name);
      command.SetParameter("@Source", item.Source);
      if (item.Description == null)
      {
        command.SetParameter("@Description", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@Description", item.Description);
      }
      if (!item.ParentId.HasValue)
      {
        command.SetParameter("@ParentId", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@ParentId", item.ParentId);
      }
      // The record is enrolled in the command's transaction.
      command.Transaction.EnrollRecord(item);
    }
    /// <summary>
    /// Bind the `Security`.`TaskCategory` table row values from a `TaskCategory` object.
    /// </summary>
    /// <remarks>Binds parameters in the same order as the SQL table column order.</remarks>
    /// <param name="command">The `Command` object to set parameters.</param>
    /// <param name="item">The `TaskCategory` object with values.</param>
    private static void BindParametersForDelete(Command command, TaskCategory item)
    {
      command.SetParameter("@_Id", item._Id);
      command.SetParameter("@_RowVersion", item._RowVersion);
    }
    /// <summary>
    /// Bind the `Security`.`TaskCategory` table row values from a `TaskCategory.PrimaryKeyContainer` object.
    /// </summary>
    /// <remarks>Binds parameters in the same order as the SQL table column order.</remarks>
    /// <param name="command">The `Command` object to set parameters.</param>
    /// <param name="items">The `TaskCategory.PrimaryKeyContainer` object with values.</param>
    private static void BindParametersForDelete(Command command, TaskCategory.PrimaryKeyContainer items)
    {
      // The table carries one (_Id, _RowVersion) row per item and goes to the bulk delete
      // procedure as a single parameter.
      using (var table = new DataTable("[Security].[TaskCategory¦X]"))
      {
        table.Columns.Add("_Id", typeof(Guid));
        table.Columns.Add("_RowVersion", typeof(byte[]));
        foreach (TaskCategory item in items.Values)
        {
          table.Rows.Add(item._Id, item._RowVersion);
        }
        command.SetParameter("items", table);
      }
    }
    /// <summary>
    /// Load fields from the `Security`.`TaskCategory` table's active row into this object.
    /// </summary>
    /// <remarks>
    /// Loads based on the column order of the active row of the reader.
    /// </remarks>
    /// <param name="reader">The `Reader` object to perform the load from.</param>
    /// <param name="item">The `TaskCategory` object to perform the load to.</param>
    /// <param name="columnIndex">The `TaskCategory` column index to start from.</param>
    public static void Read(Reader reader, TaskCategory item, ref int columnIndex)
    {
      // Columns are read by position: _Id, _RowVersion, Name, Source, Description, ParentId.
      // columnIndex ends 6 past where it started, so a caller can continue reading joined columns
      // from the same row.
      item._Id = reader.GetGuid(columnIndex++);
      // SQL Server rowversion values are 8 bytes.
      item._RowVersion = reader.GetByteArray(columnIndex++, 8);
      // These go through the property setters, so a database value longer than 450 characters, or
      // a Source outside System, Pervasive and SQL, throws while reading. The setters also update
      // _Modified.
      item.Name = reader.GetString(columnIndex++);
      item.Source = reader.GetString(columnIndex++);
      if (!reader.IsDBNull(columnIndex))
      {
        item.Description = reader.GetString(columnIndex);
      }
      else
      {
        item.Description = null;
      }
      // The index moves forward whether or not the value was null, so later columns keep their
      // positions.
      columnIndex += 1;
      if (!reader.IsDBNull(columnIndex))
      {
        item.ParentId = reader.GetGuid(columnIndex);
      }
      else
      {
        item.ParentId = null;
      }
      columnIndex += 1;
      reader.Command.Transaction.EnrollRecord(item);
    }
    /// <summary>
    /// Load fields from the `Security`.`TaskCategory` table's active row into this object.
    /// </summary>
    /// <remarks>
    /// Loads based on the column order of the active row of the reader.
    /// </remarks>
    /// <param name="reader">The `Reader` object to perform the load from.</param>
    /// <param name="item">The `TaskCategory` object to perform the load to.</param>
    /// <param name="subTables">Required subtables.</param>
    public static void Read(Reader reader, TaskCategory item, params Table[] subTables)
    {
      int columnIndex = 0;
      TaskCategory.Read(reader, item, ref columnIndex);
      if (Table.Contains("Security.TaskCategory.Tasks", subTables))
      {
        // The first NextResult moves past the result set that follows the category row. Task rows
        // are read only from the set after that one, so the order of result sets from the
        // procedure must match.
        reader.NextResult();
        if (reader.NextResult() && reader.HasRows)
          Task.Read(reader, item.Tasks, subTables);
      }
    }
    /// <summary>
    /// Load fields from the `Security`.`TaskCategory` table into this object.
    /// </summary>
    /// <remarks>
    /// Loads based on the column order of the active row of the reader.
    /// </remarks>
    /// <param name="reader">The `Reader` object to perform the load from.</param>
    /// <param name="result">The `TaskCategory.PrimaryKeyContainer` object to perform the load to.</param>
    public static void Read(Reader reader, TaskCategory.PrimaryKeyContainer result, params Table[] subTables)
    {
      while (reader.Read())
      {
        int columnIndex = 0;
        TaskCategory item = new TaskCategory();
        // Each item is tied to the database of the reader's connection before its fields are
        // loaded.
        item.Database = reader.Command.Transaction.Connection.Database;
        TaskCategory.Read(reader, item, ref columnIndex);
        result.Add(item._Id, item);
      }
      // Add marks the container dirty, so the flag is reset here. A freshly read container must
      // not look like it has unsaved structural changes.
      result._Dirty = false;
      // The Tasks sub-table comes back as two more result sets: first (category id, task id) link
      // rows, then the task rows themselves. A shallow select never reaches here because its only
      // sub-table has an empty name.
      if (Table.Contains("Security.TaskCategory.Tasks", subTables))
      {
        // The pairs go in a set so a link row that repeats is attached only once. For example,
        // (C1,T1) returned twice still adds T1 to C1 a single time.
        var uniqueIds = new HashSet<Tuple<Guid, Guid>>();
        if (reader.NextResult())
        {
          while (reader.Read())
          {
            var Id = reader.GetGuid(0); 
            var Id_ = reader.GetGuid(1);
            uniqueIds.Add(new Tuple<Guid, Guid>(Id, Id_));
            // Indexing by Id throws KeyNotFoundException if a link row names a category that is
            // not in the first result set. Each listed category's task list is cleared before
            // refilling, so only the tasks linked in this read remain.
            result[Id].Tasks.Clear();
          }
        }
        if (reader.NextResult())
        {
          Task.PrimaryKeyContainer Tasks = new Task.PrimaryKeyContainer();
          Task.Read(reader, Tasks, subTables);
          foreach (var id in uniqueIds)
          {
            // Tasks[id.Item2] throws if a link row names a task that is missing from the task
            // result set.
            result[id.Item1].Tasks.Add(Tasks[id.Item2]);
          }
        }
      }
    }
    /// <summary>
    /// Load fields from the `Security`.`TaskCategory` table into this object.
    /// </summary>
    /// <remarks>
    /// Loads based on the column order of the active row of the reader.
    /// </remarks>
    /// <param name="reader">The `Reader` object to perform the load from.</param>
    /// <param name="orderedResult">The `TaskCategory` list object to perform the load to.</param>
    public static void Read(Reader reader, List<TaskCategory> orderedResult, params Table[] subTables)
    {
      // The sorted container cannot keep SQL ORDER BY order because it orders by key. Rows are
      // therefore also appended to orderedResult as they arrive.
      TaskCategory.PrimaryKeyContainer result = new TaskCategory.PrimaryKeyContainer();
      while (reader.Read())
      {
        int columnIndex = 0;
        TaskCategory item = new TaskCategory();
        item.Database = reader.Command.Transaction.Connection.Database;
        TaskCategory.Read(reader, item, ref columnIndex);
        result.Add(item._Id, item);
        orderedResult.Add(item);
      }
      if (Table.Contains("Security.TaskCategory.Tasks", subTables))
      {
        // This repeats the container overload, but it keeps orderedResult in reader order. The
        // keyed container here is used only to resolve link rows by category id.
        var uniqueIds = new HashSet<Tuple<Guid, Guid>>();
        if (reader.NextResult())
        {
          while (reader.Read())
          {
            var Id = reader.GetGuid(0); 
            var Id_ = reader.GetGuid(1);
            uniqueIds.Add(new Tuple<Guid, Guid>(Id, Id_));
            result[Id].Tasks.Clear();
          }
        }
        if (reader.NextResult())
        {
          Task.PrimaryKeyContainer Tasks = new Task.PrimaryKeyContainer();
          Task.Read(reader, Tasks, subTables);
          foreach (var id in uniqueIds)
          {
            result[id.Item1].Tasks.Add(Tasks[id.Item2]);
          }
        }
      }
    }
		
		private static object[] CastColumn(TaskCategory.IndexedSQLColumns column, object[] values)
		{
      // For Name and Source, values become strings so that, for example, the number 5 is compared
      // as "5". Values for other columns pass through unchanged.
      var newValues = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case TaskCategory.IndexedSQLColumns.Name:
            newValues.Add(Convert.ToString(value));
            continue;
					case TaskCategory.IndexedSQLColumns.Source:
            newValues.Add(Convert.ToString(value));
            continue;
					default:
            newValues.Add(value);
            continue;
				}
      }
			return newValues.ToArray();
		}

		private static object[] CastColumn(TaskCategory.SQLColumns column, object[] values)
		{
      var newValues = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case TaskCategory.SQLColumns._Id:
            // _Id and ParentId values are parsed through their string form, so a value that is not
            // a GUID string throws FormatException.
            newValues.Add(Guid.Parse(value.ToString()));
            continue;
					case TaskCategory.SQLColumns.Name:
            newValues.Add(Convert.ToString(value));
            continue;
					case TaskCategory.SQLColumns.Source:
            newValues.Add(Convert.ToString(value));
            continue;
					case TaskCategory.SQLColumns.Description:
            newValues.Add(Convert.ToString(value));
            continue;
					case TaskCategory.SQLColumns.ParentId:
            newValues.Add(Guid.Parse(value.ToString()));
            continue;
					default:
            newValues.Add(value);
            continue;
				}
      }
			return newValues.ToArray();
		}
    #endregion
  }
}
