using Newtonsoft.Json;
 using Sage.SQL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo {
  /// <summary>
  /// overtime settings table
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
  public class PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW : Sage.SQL.GuidRecord, IPOCOCommon {
    /// <summary>
    ///  SQL Column to retrieve the agreed list of SQL Column names in the correct order.
    /// </summary>
    /// <remarks>
    /// The order matches the Select Stored Procedure results order.
    /// This should not change once the baseline has been set.
    /// This is used by the mobile framework.
    /// </remarks>
    public static string[] SQLColumnNames { get; } = new[]
    {
        "_Id"
      , "_RowVersion"
      , "Regular_Pay_ID"
      , "Daily_Limit_1"
      , "Weekly_Limit_1"
      , "Overtime_Pay_ID_1"
      , "Daily_Limit_2"
      , "Weekly_Limit_2"
      , "Overtime_Pay_ID_2"
      , "Employee"
      , "Pay_Group"
      , "Job"
      , "Department"
      , "Certified_Class"
      , "Certified"
      , "Union_ID"
      , "Union_Local"
      , "Union_Class"
      , "Shift"
      , "Day_Of_The_Week"
      , "Misc_1"
      , "Misc_2"
    };

    public enum SQLColumns {
      _Id
      , _RowVersion
      , Regular_Pay_ID
      , Daily_Limit_1
      , Weekly_Limit_1
      , Overtime_Pay_ID_1
      , Daily_Limit_2
      , Weekly_Limit_2
      , Overtime_Pay_ID_2
      , Employee
      , Pay_Group
      , Job
      , Department
      , Certified_Class
      , Certified
      , Union_ID
      , Union_Local
      , Union_Class
      , Shift
      , Day_Of_The_Week
      , Misc_1
      , Misc_2
    }

    public enum IndexedSQLColumns {
      _Id
    }

    private static readonly string[] metaDataTaskPermissions = { "Sage.SUDA.dbo.PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW¦UnitTest", "MP > Mobile Projects" };

    public string[] SQLColumnNamesList {
      get { return SQLColumnNames; }
    }

    #region Backing fields to properties
    private string _Regular_Pay_ID;
    private decimal? _Daily_Limit_1;
    private decimal? _Weekly_Limit_1;
    private string _Overtime_Pay_ID_1;
    private decimal? _Daily_Limit_2;
    private decimal? _Weekly_Limit_2;
    private string _Overtime_Pay_ID_2;
    private bool? _Employee;
    private bool? _Pay_Group;
    private bool? _Job;
    private bool? _Department;
    private bool? _Certified_Class;
    private bool? _Certified;
    private bool? _Union_ID;
    private bool? _Union_Local;
    private bool? _Union_Class;
    private bool? _Shift;
    private bool? _Day_Of_The_Week;
    private bool? _Misc_1;
    private bool? _Misc_2;
    #endregion
    #region Properties
    [JsonIgnore]
    public string Regular_Pay_ID {
      get { return _Regular_Pay_ID; }
      set {
        if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException("Regular_Pay_ID", "Sage.SUDA.dbo.PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.Regular_Pay_ID.Length cannot be greater than 15."); }
        _Regular_Pay_ID = value;
        _Modified = DateTime.UtcNow;
      }
    }
    public string RegularPayID { get { return Regular_Pay_ID; } set { Regular_Pay_ID = value; } }
    [JsonIgnore]
    public decimal? Daily_Limit_1 {
      get { return _Daily_Limit_1; }
      set { _Daily_Limit_1 = value; _Modified = DateTime.UtcNow; }
    }
    public decimal? DailyLimit1 { get { return Daily_Limit_1; } set { Daily_Limit_1 = value; } }
    [JsonIgnore]
    public decimal? Weekly_Limit_1 {
      get { return _Weekly_Limit_1; }
      set { _Weekly_Limit_1 = value; _Modified = DateTime.UtcNow; }
    }
    public decimal? WeeklyLimit1 { get { return Weekly_Limit_1; } set { Weekly_Limit_1 = value; } }
    [JsonIgnore]
    public string Overtime_Pay_ID_1 {
      get { return _Overtime_Pay_ID_1; }
      set {
        if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException("Overtime_Pay_ID_1", "Sage.SUDA.dbo.PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.Overtime_Pay_ID_1.Length cannot be greater than 15."); }
        _Overtime_Pay_ID_1 = value;
        _Modified = DateTime.UtcNow;
      }
    }
    public string OvertimePayID1 { get { return Overtime_Pay_ID_1; } set { Overtime_Pay_ID_1 = value; } }
    [JsonIgnore]
    public decimal? Daily_Limit_2 {
      get { return _Daily_Limit_2; }
      set { _Daily_Limit_2 = value; _Modified = DateTime.UtcNow; }
    }
    public decimal? DailyLimit2 { get { return Daily_Limit_2; } set { Daily_Limit_2 = value; } }
    [JsonIgnore]
    public decimal? Weekly_Limit_2 {
      get { return _Weekly_Limit_2; }
      set { _Weekly_Limit_2 = value; _Modified = DateTime.UtcNow; }
    }
    public decimal? WeeklyLimit2 { get { return Weekly_Limit_2; } set { Weekly_Limit_2 = value; } }
    [JsonIgnore]
    public string Overtime_Pay_ID_2 {
      get { return _Overtime_Pay_ID_2; }
      set {
        if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException("Overtime_Pay_ID_2", "Sage.SUDA.dbo.PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.Overtime_Pay_ID_2.Length cannot be greater than 15."); }
        _Overtime_Pay_ID_2 = value;
        _Modified = DateTime.UtcNow;
      }
    }
    public string OvertimePayID2 { get { return Overtime_Pay_ID_2; } set { Overtime_Pay_ID_2 = value; } }
    public bool? Employee {
      get { return _Employee; }
      set { _Employee = value; _Modified = DateTime.UtcNow; }
    }
    [JsonIgnore]
    public bool? Pay_Group {
      get { return _Pay_Group; }
      set { _Pay_Group = value; _Modified = DateTime.UtcNow; }
    }
    public bool? PayGroup { get { return Pay_Group; } set { Pay_Group = value; } }
    public bool? Job {
      get { return _Job; }
      set { _Job = value; _Modified = DateTime.UtcNow; }
    }
    public bool? Department {
      get { return _Department; }
      set { _Department = value; _Modified = DateTime.UtcNow; }
    }
    [JsonIgnore]
    public bool? Certified_Class {
      get { return _Certified_Class; }
      set { _Certified_Class = value; _Modified = DateTime.UtcNow; }
    }
    public bool? CertifiedClass { get { return Certified_Class; } set { Certified_Class = value; } }
    public bool? Certified {
      get { return _Certified; }
      set { _Certified = value; _Modified = DateTime.UtcNow; }
    }
    [JsonIgnore]
    public bool? Union_ID {
      get { return _Union_ID; }
      set { _Union_ID = value; _Modified = DateTime.UtcNow; }
    }
    public bool? UnionID { get { return Union_ID; } set { Union_ID = value; } }
    [JsonIgnore]
    public bool? Union_Local {
      get { return _Union_Local; }
      set { _Union_Local = value; _Modified = DateTime.UtcNow; }
    }
    public bool? UnionLocal { get { return Union_Local; } set { Union_Local = value; } }
    [JsonIgnore]
    public bool? Union_Class {
      get { return _Union_Class; }
      set { _Union_Class = value; _Modified = DateTime.UtcNow; }
    }
    public bool? UnionClass { get { return Union_Class; } set { Union_Class = value; } }
    public bool? Shift {
      get { return _Shift; }
      set { _Shift = value; _Modified = DateTime.UtcNow; }
    }
    [JsonIgnore]
    public bool? Day_Of_The_Week {
      get { return _Day_Of_The_Week; }
      set { _Day_Of_The_Week = value; _Modified = DateTime.UtcNow; }
    }
    public bool? DayOfTheWeek { get { return Day_Of_The_Week; } set { Day_Of_The_Week = value; } }
    [JsonIgnore]
    public bool? Misc_1 {
      get { return _Misc_1; }
      set { _Misc_1 = value; _Modified = DateTime.UtcNow; }
    }
    public bool? Misc1 { get { return Misc_1; } set { Misc_1 = value; } }
    [JsonIgnore]
    public bool? Misc_2 {
      get { return _Misc_2; }
      set { _Misc_2 = value; _Modified = DateTime.UtcNow; }
    }
    public bool? Misc2 { get { return Misc_2; } set { Misc_2 = value; } }
    #endregion
    #region Primary Keyed class
    public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey {

      #region Constructors
      /// <summary>
      ///  Copy constructor
      /// </summary>
      public PrimaryKey(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.PrimaryKey other) : base(other) { }
      public PrimaryKey(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) : base(item) { }
      public PrimaryKey(System.Guid id) : base(id) { }
      #endregion
      #region Cast Operators
      public static implicit operator PrimaryKey(System.Guid id) { return new PrimaryKey(id); }
      public static implicit operator System.Guid (PrimaryKey key) { return key.Id; }
      public static implicit operator PrimaryKey (PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) { return new PrimaryKey(item._Id); }
      #endregion

    }
    public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> {
      public System.Collections.Generic.List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> ToList() {
        return Values.ToList();
      }
      public int? TotalCount { get; set; }

      private bool _dirty;
      public bool _Dirty { get { foreach (PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item in Values) { if (item._Dirty) { return true; } } return _dirty; } set { _dirty = value; } }

      public void EnrollInTransaction(Sage.SQL.Transaction transaction) {
        foreach (PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item in Values) {
          transaction.EnrollRecord(item);
        }
      }
      public new void Add(PrimaryKey key, PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) {
        base.Add(key, item);
        _dirty = true;
      }
      public void Add(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) {
        base.Add(new PrimaryKey(item), item);
        _dirty = true;
      }
      private System.Collections.Generic.List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> _deleted = new System.Collections.Generic.List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW>();
      public new void Clear() {
        _deleted.AddRange(Values);
        _dirty = true;
        base.Clear();
      }
      public new bool Remove(PrimaryKey key) {
        if (!ContainsKey(key)) return false;
        _deleted.Add(this[key]);
        _dirty = true;
        return base.Remove(key);
      }
    }
    #endregion
    #region Enhanced List object
    [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
    public class EnhancedList {
      public readonly List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> list = new List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW>();

      #region Constructors
      public EnhancedList() { }
      public EnhancedList(int capacity) { list.Capacity = capacity; }
      public EnhancedList(List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> other) { list = other; }
      #endregion
      #region List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> API reimplemented
      public void Add(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) { list.Add(item); }
      public void AddRange(IEnumerable<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> items) { list.AddRange(items); }
      public int BinarySearch(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) { return list.BinarySearch(item); }
      public int BinarySearch(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item, IComparer<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> comparer) { return list.BinarySearch(item, comparer); }
      public int BinarySearch(int index, int count, PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item, IComparer<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
      public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
      public void Clear() { list.Clear(); }
      public bool Contains(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) { return list.Contains(item); }
      public void CopyTo(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW[] array) { list.CopyTo(array); }
      public void CopyTo(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
      public void CopyTo(int index, PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
      public int Count { get { return list.Count; } }
      public bool Exists(Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.Exists(match); }
      public PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW Find(Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.Find(match); }
      public List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> FindAll(Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.FindAll(match); }
      public int FindIndex(Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.FindIndex(match); }
      public int FindIndex(int startIndex, Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.FindIndex(startIndex, match); }
      public int FindIndex(int startIndex, int count, Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.FindIndex(startIndex, count, match); }
      public PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW FindLast(Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.FindLast(match); }
      public int FindLastIndex(Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.FindLastIndex(match); }
      public int FindLastIndex(int startIndex, Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.FindLastIndex(startIndex, match); }
      public int FindLastIndex(int startIndex, int count, Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
      public void ForEach(Action<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> action) { list.ForEach(action); }
      public List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
      public List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
      public int IndexOf(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) { return list.IndexOf(item); }
      public int IndexOf(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item, int index) { return list.IndexOf(item, index); }
      public int IndexOf(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
      public void Insert(int index, PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) { list.Insert(index, item); }
      public void InsertRange(int index, IEnumerable<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> collection) { list.InsertRange(index, collection); }
      public int LastIndexOf(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) { return list.LastIndexOf(item); }
      public int LastIndexOf(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item, int index) { return list.LastIndexOf(item, index); }
      public int LastIndexOf(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
      public bool Remove(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) { return list.Remove(item); }
      public int RemoveAll(Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.RemoveAll(match); }
      public void RemoveAt(int index) { list.RemoveAt(index); }
      public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
      public void Reverse() { list.Reverse(); }
      public void Reverse(int index, int count) { list.Reverse(index, count); }
      public void Sort() { list.Sort(); }
      public void Sort(Comparison<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> comparison) { list.Sort(comparison); }
      public void Sort(IComparer<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> comparer) { list.Sort(comparer); }
      public void Sort(int index, int count, IComparer<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> comparer) { list.Sort(index, count, comparer); }
      public PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW[] ToArray() { return list.ToArray(); }
      public void TrimExcess() { list.TrimExcess(); }
      public bool TrueForAll(Predicate<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> match) { return list.TrueForAll(match); }
      #endregion
      #region Cast Operators
      /// <summary>
      /// Cast to a List type.
      /// </summary>
      public static implicit operator List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW>(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.EnhancedList eList) { return eList.list; }
      #endregion
      #region Enhanced List API
      public long TotalRowCount { get; set; }
      #endregion


    }
    #endregion
    #region Column information class
    public class ColumnInformation {
      public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false) {
        return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
      }
      public static Sage.SQL.Column GetFromEnum(SQLColumns column) {
        switch (column) {
        case SQLColumns._Id: return _Id;
        case SQLColumns._RowVersion: return _RowVersion;
        case SQLColumns.Regular_Pay_ID: return Regular_Pay_ID;
        case SQLColumns.Daily_Limit_1: return Daily_Limit_1;
        case SQLColumns.Weekly_Limit_1: return Weekly_Limit_1;
        case SQLColumns.Overtime_Pay_ID_1: return Overtime_Pay_ID_1;
        case SQLColumns.Daily_Limit_2: return Daily_Limit_2;
        case SQLColumns.Weekly_Limit_2: return Weekly_Limit_2;
        case SQLColumns.Overtime_Pay_ID_2: return Overtime_Pay_ID_2;
        case SQLColumns.Employee: return Employee;
        case SQLColumns.Pay_Group: return Pay_Group;
        case SQLColumns.Job: return Job;
        case SQLColumns.Department: return Department;
        case SQLColumns.Certified_Class: return Certified_Class;
        case SQLColumns.Certified: return Certified;
        case SQLColumns.Union_ID: return Union_ID;
        case SQLColumns.Union_Local: return Union_Local;
        case SQLColumns.Union_Class: return Union_Class;
        case SQLColumns.Shift: return Shift;
        case SQLColumns.Day_Of_The_Week: return Day_Of_The_Week;
        case SQLColumns.Misc_1: return Misc_1;
        case SQLColumns.Misc_2: return Misc_2;
        default: throw new InvalidOperationException("Unknown SQL column Name");
        }
      }
      public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column) {
        if (column == IndexedSQLColumns._Id) { return _Id; }
        throw new InvalidOperationException("Unknown indexed SQL column Name");
      }
      public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Datatype.UniqueIdentifier);
      public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Datatype.VarBinary);
      public static readonly Sage.SQL.Column Regular_Pay_ID = new Sage.SQL.Column("Regular_Pay_ID", Datatype.NVarchar, true, 0, 15);
      public static readonly Sage.SQL.Column Daily_Limit_1 = new Sage.SQL.Column("Daily_Limit_1", Datatype.Decimal, true);
      public static readonly Sage.SQL.Column Weekly_Limit_1 = new Sage.SQL.Column("Weekly_Limit_1", Datatype.Decimal, true);
      public static readonly Sage.SQL.Column Overtime_Pay_ID_1 = new Sage.SQL.Column("Overtime_Pay_ID_1", Datatype.NVarchar, true, 0, 15);
      public static readonly Sage.SQL.Column Daily_Limit_2 = new Sage.SQL.Column("Daily_Limit_2", Datatype.Decimal, true);
      public static readonly Sage.SQL.Column Weekly_Limit_2 = new Sage.SQL.Column("Weekly_Limit_2", Datatype.Decimal, true);
      public static readonly Sage.SQL.Column Overtime_Pay_ID_2 = new Sage.SQL.Column("Overtime_Pay_ID_2", Datatype.NVarchar, true, 0, 15);
      public static readonly Sage.SQL.Column Employee = new Sage.SQL.Column("Employee", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Pay_Group = new Sage.SQL.Column("Pay_Group", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Job = new Sage.SQL.Column("Job", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Department = new Sage.SQL.Column("Department", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Certified_Class = new Sage.SQL.Column("Certified_Class", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Certified = new Sage.SQL.Column("Certified", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Union_ID = new Sage.SQL.Column("Union_ID", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Union_Local = new Sage.SQL.Column("Union_Local", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Union_Class = new Sage.SQL.Column("Union_Class", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Shift = new Sage.SQL.Column("Shift", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Day_Of_The_Week = new Sage.SQL.Column("Day_Of_The_Week", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Misc_1 = new Sage.SQL.Column("Misc_1", Datatype.Bit, true);
      public static readonly Sage.SQL.Column Misc_2 = new Sage.SQL.Column("Misc_2", Datatype.Bit, true);
    }
    #endregion
    #region Table-independent SQL specific structures

    public class WhereTerm : Sage.SQL.WhereTerm {
      public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
      public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
      public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn((IndexedSQLColumns)column, values)) { }
      public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
    }
    public class WhereTerms : List<WhereTerm> {
      public WhereTerms() { }
      public WhereTerms(string dyadicOperator) { dyadic = (DyadicOperator)dyadicOperator; }
      public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }
      /// <summary>
      /// Used by subordinate terms
      /// </summary>
      private DyadicOperator dyadic = DyadicOperator.And;
      private List<WhereTerms> innerTerms = new List<WhereTerms>();

      public void Add(string columnName, string op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values); }
      public void Add(string columnName, ComparisonOperator op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }
      public void Add(string columnName, string op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values); }
      public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }
      public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (ComparisonOperator)op, false, values); }
      public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) { Add(column, op, false, values); }
      public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (ComparisonOperator)op, caseSensitive, values); }
      public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values) {
        WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
        term.CaseSensitive = caseSensitive;
        Add(term);
      }
      public void Add(WhereTerms inner) { innerTerms.Add(inner); }
      public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
        WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
        foreach (var column in columns) {
          terms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
        }
        Add(terms);
      }
      public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
        WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
        foreach (var column in columns) {
          terms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
        }
        Add(terms);
      }
      public void SearchAllColumns(string criteria, bool caseSensitive) {
        WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
        foreach (var column in Enum.GetValues(typeof(IndexedSQLColumns))) {
          terms.Add((IndexedSQLColumns)column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
        }
        Add(terms);
      }
      public override string ToString() {
        if (Count == 0 && innerTerms.Count == 0) { return string.Empty; }
        return string.Format("WHERE (({0}))", CreateClause());
      }
      public string CreateClause() {
        List<string> terms = new List<string>();
        foreach (WhereTerm term in this) { terms.Add(term.ToString()); }
        foreach (WhereTerms inner in innerTerms) { terms.Add(inner.CreateClause()); }
        return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
      }
      public void BindParameters(Sage.SQL.Command command) {
        foreach (WhereTerm term in this) { term.BindParameters(command); }
        foreach (WhereTerms inner in innerTerms) { inner.BindParameters(command); }
      }
      /// <summary>
      /// Used by optimized code to see if DateTime.Now needs to be parameterized.
      /// </summary>
      public bool NeedsDateNow() {
        foreach (WhereTerm term in this) { if (term.NeedsDateNowDeclaration()) { return true; } }
        foreach (WhereTerms inner in innerTerms) { if (inner.NeedsDateNow()) { return true; } }
        return false;
      }
    }


    public class OrderByTerm : Sage.SQL.OrderByTerm {
      public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
      public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
      public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
      public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
    }
    public class OrderByTerms : List<OrderByTerm> {
      public OrderByTerms() { this.Skip = 0; this.Take = int.MaxValue; TotalRowCount = 0; }
      public OrderByTerms(int skip, int take) { this.Skip = skip; this.Take = take; }

      public int Skip { get; set; }
      public int Take { get; protected set; }

      public long TotalRowCount { get; set; }
      public new void Add(string columnName) {
        base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
      }
      public void Add(string columnName, string direction) {
        base.Add(new OrderByTerm(columnName, direction));
      }
      public void Add(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.SQLColumns column, string direction = "ASC") {
        base.Add(new OrderByTerm(column, direction));
      }
      public void Add(string columnName, Sage.SQL.OrderByDirection direction) {
        base.Add(new OrderByTerm(columnName, direction));
      }
      public void Add(PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.SQLColumns column, Sage.SQL.OrderByDirection direction) {
        base.Add(new OrderByTerm(column, direction));
      }
      public override string ToString() {
        if (Count == 0) {
          return string.Empty;
        }
        else {
          string orderByClause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
          if (Skip != 0 || Take != int.MaxValue) {
            orderByClause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
          }
          return orderByClause;
        }
      }
    }
    public class SubTable : Sage.SQL.Table {
      public SubTable(string name) : base(name) { }
      public static implicit operator SubTable(string subTableName) {
        return new SubTable(subTableName);
      }
    }
    #endregion
    #region Optimized SQL statements
    public static PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW SelectHeader(Sage.SQL.Transaction transaction) {
      using (var command = transaction.CreateCommand()) {
        command.SetParameter("_Skip", 0);
        command.SetParameter("_Take", 1);
        using (var reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW¦S]")) {
          if (reader.HasRows && reader.Read()) {
            PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item = new PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW();
            Read(reader, item);
            return item;
          }
        }
      }
      return null;
    }
    public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue) {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand()) {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (var reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW¦S]")) {
          if (reader.HasRows) {
            Read(reader, result);
          }
        }
      }
      result._Dirty = false;
      return result;
    }
    public static List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue) {
      List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> orderedResult = new List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW>();
      using (var command = transaction.CreateCommand()) {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (var reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW¦S]")) {
          if (reader.HasRows) {
            Read(reader, orderedResult);
          }
        }
      }
      return orderedResult;
    }
    public static PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id) {
      using (var command = transaction.CreateCommand()) {
        command.SetParameter("_Id", id);
        using (var reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW¦B¦_Id]")) {
          if (reader.HasRows && reader.Read()) {
            PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item = new PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW();
            Read(reader, item);
            return item;
          }
        }
      }
      return null;
    }


    public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand()) {
        if (whereTerms == null) { whereTerms = new WhereTerms(); }
        if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
        var pagingRequested = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
        whereTerms.BindParameters(command);
        string dateNowDeclare = string.Empty;
        if (whereTerms.NeedsDateNow()) {
          dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string totalCountStatement = string.Empty;
        if (pagingRequested) {
          totalCountStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW] {0};", whereTerms);

        }
        string selectQuery = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclare, totalCountStatement);
        selectQuery = transaction.Connection.Database.AdjustCollation(selectQuery);
        using (var reader = command.ExecuteQuery(selectQuery)) {
          if (pagingRequested) {
            if (reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
            if (reader.NextResult() && reader.HasRows) { Read(reader, result); }
          }
          else {
            if (reader.HasRows) { Read(reader, result); }
            orderBy.TotalRowCount = result.Count;
          }
        }
      }
      return result;
    }
    public static List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
      List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> orderedResult = new List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW>();
      using (var command = transaction.CreateCommand()) {
        if (whereTerms == null) { whereTerms = new WhereTerms(); }
        if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
        var pagingRequested = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
        whereTerms.BindParameters(command);
        string dateNowDeclare = string.Empty;
        if (whereTerms.NeedsDateNow()) {
          dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string totalCountStatement = string.Empty;
        if (pagingRequested) {
          totalCountStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW] {0};", whereTerms);

        }
        string selectQuery = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclare, totalCountStatement);
        selectQuery = transaction.Connection.Database.AdjustCollation(selectQuery);
        using (var reader = command.ExecuteQuery(selectQuery)) {
          if (pagingRequested) {
            if (reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
            if (reader.NextResult() && reader.HasRows) { Read(reader, orderedResult); }
          }
          else {
            if (reader.HasRows) { Read(reader, orderedResult); }
            orderBy.TotalRowCount = orderedResult.Count;
          }
        }
      }
      return orderedResult;
    }

    public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
      if (orderBy == null) { orderBy = new OrderByTerms(); orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending); }
      return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
    }
    public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria) {
      /*
       https://dzone.com/articles/c-regular-expression-split-a-string-with-space-or
       */
      IEnumerable<string> searchWords = System.Text.RegularExpressions.Regex.Matches(criteria, "(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"")
        .Cast<System.Text.RegularExpressions.Match>()
        .Where(m => m.Groups["match"].Success)
        .Select(m => m.Groups["match"].Value)
        .ToList();
      WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
      foreach (var searchColumn in searchColumns) {
        WhereTerms searchInner = new WhereTerms(Sage.SQL.DyadicOperator.And);
        foreach (var searchWord in searchWords.Where(x => !string.IsNullOrEmpty(x))) {
          searchInner.Add(searchColumn, Sage.SQL.ComparisonOperator.Contains, searchWord);
        }
        searchTerms.Add(searchInner);
      }
      WhereTerms combinedTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
      if (whereTerms != null && whereTerms.ToString().Length > 0) { combinedTerms.Add(whereTerms); }
      if (searchColumns.Count > 0 && searchWords.Any(x => !string.IsNullOrEmpty(x))) { combinedTerms.Add(searchTerms); }
      return SelectEnhancedList_WithCriteriaOrderBy(transaction, combinedTerms, orderBy);
    }

    public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms) {
      using (var command = transaction.CreateCommand()) {
        if (whereTerms == null) { whereTerms = new WhereTerms(); }
        whereTerms.BindParameters(command);
        string selectCountQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW] {0};", whereTerms);
        if (whereTerms.NeedsDateNow()) { selectCountQuery = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + selectCountQuery; }
        selectCountQuery = transaction.Connection.Database.AdjustCollation(selectCountQuery);
        return (long)command.ExecuteScalar(selectCountQuery);
      }
    }

    public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms) {
      using (var command = transaction.CreateCommand()) {
        if (whereTerms == null) { whereTerms = new WhereTerms(); }
        whereTerms.BindParameters(command);
        string selectExistsQuery = 
          string.Format("IF (EXISTS(SELECT * FROM [dbo].[PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
        if (whereTerms.NeedsDateNow()) { selectExistsQuery = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + selectExistsQuery; }
        selectExistsQuery = transaction.Connection.Database.AdjustCollation(selectExistsQuery);
        return (bool)command.ExecuteScalar(selectExistsQuery);
      }
    }

    public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
      switch (mobilePropertyName) {
      case "RegularPayID": return "Regular_Pay_ID";
      case "DailyLimit1": return "Daily_Limit_1";
      case "WeeklyLimit1": return "Weekly_Limit_1";
      case "OvertimePayID1": return "Overtime_Pay_ID_1";
      case "DailyLimit2": return "Daily_Limit_2";
      case "WeeklyLimit2": return "Weekly_Limit_2";
      case "OvertimePayID2": return "Overtime_Pay_ID_2";
      case "PayGroup": return "Pay_Group";
      case "CertifiedClass": return "Certified_Class";
      case "UnionID": return "Union_ID";
      case "UnionLocal": return "Union_Local";
      case "UnionClass": return "Union_Class";
      case "DayOfTheWeek": return "Day_Of_The_Week";
      case "Misc1": return "Misc_1";
      case "Misc2": return "Misc_2";
      default: return mobilePropertyName;
      }
    }

    public static bool IsPropertyIndexedInSQL(string mobilePropertyName) {
      switch (mobilePropertyName) {
      default: return false;
      }
    }
    public static void Read(Sage.SQL.Reader reader, PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item, ref int columnIndex) {
      item._Id = reader.GetGuid(columnIndex++);
      item._RowVersion = reader.GetByteArray(columnIndex++, 8);
      if (!reader.IsDBNull(columnIndex)) { item.Regular_Pay_ID = reader.GetString(columnIndex); } else { item.Regular_Pay_ID = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Daily_Limit_1 = reader.GetDecimal(columnIndex); } else { item.Daily_Limit_1 = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Weekly_Limit_1 = reader.GetDecimal(columnIndex); } else { item.Weekly_Limit_1 = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Overtime_Pay_ID_1 = reader.GetString(columnIndex); } else { item.Overtime_Pay_ID_1 = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Daily_Limit_2 = reader.GetDecimal(columnIndex); } else { item.Daily_Limit_2 = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Weekly_Limit_2 = reader.GetDecimal(columnIndex); } else { item.Weekly_Limit_2 = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Overtime_Pay_ID_2 = reader.GetString(columnIndex); } else { item.Overtime_Pay_ID_2 = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Employee = reader.GetBoolean(columnIndex); } else { item.Employee = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Pay_Group = reader.GetBoolean(columnIndex); } else { item.Pay_Group = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Job = reader.GetBoolean(columnIndex); } else { item.Job = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Department = reader.GetBoolean(columnIndex); } else { item.Department = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Certified_Class = reader.GetBoolean(columnIndex); } else { item.Certified_Class = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Certified = reader.GetBoolean(columnIndex); } else { item.Certified = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Union_ID = reader.GetBoolean(columnIndex); } else { item.Union_ID = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Union_Local = reader.GetBoolean(columnIndex); } else { item.Union_Local = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Union_Class = reader.GetBoolean(columnIndex); } else { item.Union_Class = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Shift = reader.GetBoolean(columnIndex); } else { item.Shift = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Day_Of_The_Week = reader.GetBoolean(columnIndex); } else { item.Day_Of_The_Week = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Misc_1 = reader.GetBoolean(columnIndex); } else { item.Misc_1 = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Misc_2 = reader.GetBoolean(columnIndex); } else { item.Misc_2 = null; } columnIndex++;
      reader.Command.Transaction.EnrollRecord(item);
    }
    public static void Read(Sage.SQL.Reader reader, PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item) {
      int columnIndex = 0;
      Read(reader, item, ref columnIndex);
    }

    public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result) {
      while (reader.Read()) {
        int columnIndex = 0;
        PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item = new PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW();
        item.Database = reader.Command.Transaction.Connection.Database;
        Read(reader, item, ref columnIndex);
        result.Add(item._Id, item);
      }
      result._Dirty = false;
    }
    public static void Read(Sage.SQL.Reader reader, List<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW> orderedResult) {
      while (reader.Read()) {
        int columnIndex = 0;
        PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW item = new PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW();
        item.Database = reader.Command.Transaction.Connection.Database;
        Read(reader, item, ref columnIndex);
        orderedResult.Add(item);
      }
    }
    #endregion

    #region Internal SQL support
    private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
      List<Object> castedValues = new List<object>(values.Length);
      foreach (object value in values) {
        castedValues.Add(value);
      }
      return castedValues.ToArray();
    }
    private static object[] CastColumn(SQLColumns column, object[] values) {
      List<Object> castedValues = new List<object>(values.Length);
      foreach (object value in values) {
        switch (column) {
        case SQLColumns._Id: castedValues.Add(Guid.Parse(value.ToString())); break;
        case SQLColumns.Regular_Pay_ID: castedValues.Add(Convert.ToString (value)); break;
        case SQLColumns.Daily_Limit_1: castedValues.Add(Convert.ToDecimal(value)); break;
        case SQLColumns.Weekly_Limit_1: castedValues.Add(Convert.ToDecimal(value)); break;
        case SQLColumns.Overtime_Pay_ID_1: castedValues.Add(Convert.ToString (value)); break;
        case SQLColumns.Daily_Limit_2: castedValues.Add(Convert.ToDecimal(value)); break;
        case SQLColumns.Weekly_Limit_2: castedValues.Add(Convert.ToDecimal(value)); break;
        case SQLColumns.Overtime_Pay_ID_2: castedValues.Add(Convert.ToString (value)); break;
        case SQLColumns.Employee: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Pay_Group: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Job: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Department: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Certified_Class: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Certified: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Union_ID: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Union_Local: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Union_Class: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Shift: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Day_Of_The_Week: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Misc_1: castedValues.Add(Convert.ToBoolean (value)); break;
        case SQLColumns.Misc_2: castedValues.Add(Convert.ToBoolean (value)); break;
        default: castedValues.Add(value); break;
        }
      }
      return castedValues.ToArray();
    }
    #endregion
  }
}
