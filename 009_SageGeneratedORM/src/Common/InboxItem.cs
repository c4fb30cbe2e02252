using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Sage.Diagnostics;
using Sage.ExtensionMethods;

using Sage.SQL;
using Sage.SQL.Common;

namespace Sage.GeneratedORM.Common
{
  /// <summary>
  /// ORM for Sage.GeneratedORM.Common.InboxItem
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
  public class InboxItem : GuidRecord
  {
    /// <summary>
    /// Per object instantiation.
    /// </summary>
    public InboxItem()
    {
    }

    private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.GeneratedORM.Common.InboxItem¦UnitTest", "MI > Reports", "MI > Report Manager" };

    /// <summary>
    /// Automatically generated PrimaryKey - a strongly typed Guid.
    /// </summary>
    public new class PrimaryKey : GuidRecord.PrimaryKey
    {
      /// <summary>
      /// Constructor with a strongly typed PrimaryKey.
      /// </summary>
      public PrimaryKey(InboxItem.PrimaryKey other) : base(other) { }
      /// <summary>
      /// Constructor with the specified record.
      /// </summary>
      public PrimaryKey(InboxItem item) : base(item) { }
      /// <summary>
      /// Constructor with the specified Guid.
      /// </summary>
      public PrimaryKey(Guid id) : base(id) { }
      /// <summary>
      /// Implicitly cast from a Guid.
      /// </summary>
      public static implicit operator InboxItem.PrimaryKey(Guid id) { return new InboxItem.PrimaryKey(id); }
      /// <summary>
      /// Implicitly cast to a Guid.
      /// </summary>
      public static implicit operator Guid(InboxItem.PrimaryKey key) { return key.Id; }
      /// <summary>
      /// Provide a strongly typed PrimaryKey for the specified InboxItem instace.
      /// </summary>
      public static implicit operator InboxItem.PrimaryKey(InboxItem item) { return new InboxItem.PrimaryKey(item._Id); }
    }

    /// <summary>
    /// Automatically generated PrimaryKeyContainer class that derives from a SortedDictionary.
    /// A Dictionary obviously houses a Dictionary<TKey, TValue>, but in this case, we've named our TKey as "PrimaryKey."
    /// </summary>
    public new class PrimaryKeyContainer : SortedDictionary<PrimaryKey, InboxItem>
    {
      /// <summary>
      /// Parameterless Constructor.
      /// </summary>
      public PrimaryKeyContainer() {}

      /// <summary>
      /// Gets a list of the values in this dictionary.
      /// </summary>
      public List<InboxItem> ToList()
      {
        return this.Values.ToList();
      }
      /// <summary>
      /// The total count of the Values entries in the dictionary.
      /// </summary>
      public int? TotalCount { get; set; }
      private bool _dirty = false;
      /// <summary>
      /// If the record is marked as dirty, it needs to be updated to the database.
      /// </summary>
      public bool _Dirty
      {
        get
        {
          foreach(InboxItem item in this.Values)
            if(item._Dirty)
              return true;
          return _dirty;
        }
        set { _dirty = value; }
      }
      /// <summary>
      /// Enroll all InboxItems in a given transaction.
      /// </summary>
      public void EnrollInTransaction(Transaction transaction)
      {
        foreach(InboxItem item in this.Values)
          transaction.EnrollRecord(item);
      }
      /// <summary>
      /// Add the InboxItem to the container.
      /// </summary>
      public new void Add(PrimaryKey key, InboxItem item)
      {
        base.Add(key, item);
        _dirty = true;
      }
      /// <summary>
      /// Add the InboxItem to the container.
      /// </summary>
      public void Add(InboxItem item)
      {
        base.Add(new PrimaryKey(item), item);
        _dirty = true;
      }
      // Keep track of any deleted items to ensure that we apply the changes to the database.
      private List<InboxItem> _deleted = new List<InboxItem>();
      /// <summary>
      /// Clear all InboxItems.
      /// </summary>
      public new void Clear()
      {
        _deleted.AddRange(this.Values);
        _dirty = true;
        base.Clear();
      }
      /// <summary>
      /// Remove the InboxItem from the container, using the PrimaryKey.
      /// </summary>
      public new bool Remove(PrimaryKey key)
      {
        if (!ContainsKey(key)) return false;
        _deleted.Add(this[key]);
        _dirty = true;
        return base.Remove(key);
      }
      /// <summary>
      /// Inserts rows or updates the existing rows of InboxItems in the database with the data stored in this object.
      /// </summary>
      public void Upsert(Transaction transaction, params SubTable[] subTables)
      {
        // delete...
        foreach(InboxItem item in _deleted)
          InboxItem.Delete(transaction, item);
        _deleted.Clear();
        foreach(InboxItem item in this.Values)
          InboxItem.Upsert(transaction, item, subTables);
      }
    }

    /// <summary>
    /// A class that wraps a List of InboxItems that allows you to keep track of a TotalRowCount.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
    public class EnhancedList
    {
      /// <summary>
      /// Per object instantiation.
      /// </summary>
      public readonly List<InboxItem> list = new List<InboxItem>();
      /// <summary>
      /// A TotalRowCount shows a count of all the records that met the where clause, as opposed to the paginated return count.
      /// This is very useful to show how many records are in the database versus the Count of records returned.
      /// </summary>
      public long TotalRowCount { get; set; }

      /// <summary>
      /// Per object instantiation.
      /// </summary>
      public EnhancedList() {}
      /// <summary>
      /// Per object instantiation.
      /// </summary>
      public EnhancedList(int capacity) { list.Capacity = capacity; }
      /// <summary>
      /// Per object instantiation.
      /// </summary>
      public EnhancedList(List<InboxItem> other) { list = other; }
      
      // Provide List access to our internal list.
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void Add(InboxItem item) { list.Add(item); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void AddRange(IEnumerable<InboxItem> items) { list.AddRange(items); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int BinarySearch(InboxItem item) { return list.BinarySearch(item); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int BinarySearch(InboxItem item, IComparer<InboxItem> comparer) { return list.BinarySearch(item, comparer); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int BinarySearch(int index, int count, InboxItem item, IComparer<InboxItem> comparer) { return list.BinarySearch(index, count, item, comparer); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void Clear() { list.Clear(); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public bool Contains(InboxItem item) { return list.Contains(item); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void CopyTo(InboxItem[] array) { list.CopyTo(array); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void CopyTo(InboxItem[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void CopyTo(int index, InboxItem[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int Count { get { return list.Count; } }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public bool Exists(Predicate<InboxItem> match) { return list.Exists(match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public InboxItem Find(Predicate<InboxItem> match) { return list.Find(match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public List<InboxItem> FindAll(Predicate<InboxItem> match) { return list.FindAll(match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int FindIndex(Predicate<InboxItem> match) { return list.FindIndex(match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int FindIndex(int startIndex, Predicate<InboxItem> match) { return list.FindIndex(startIndex, match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int FindIndex(int startIndex, int count, Predicate<InboxItem> match) { return list.FindIndex(startIndex, count, match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public InboxItem FindLast(Predicate<InboxItem> match) { return list.FindLast(match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int FindLastIndex(Predicate<InboxItem> match) { return list.FindLastIndex(match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int FindLastIndex(int startIndex, Predicate<InboxItem> match) { return list.FindLastIndex(startIndex, match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int FindLastIndex(int startIndex, int count, Predicate<InboxItem> match) { return list.FindLastIndex(startIndex, count, match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void ForEach(Action<InboxItem> action) { list.ForEach(action); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public List<InboxItem>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public List<InboxItem> GetRange(int index, int count) { return list.GetRange(index, count); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int IndexOf(InboxItem item) { return list.IndexOf(item); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int IndexOf(InboxItem item, int index) { return list.IndexOf(item, index); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int IndexOf(InboxItem item, int index, int count) { return list.IndexOf(item, index, count); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void Insert(int index, InboxItem item) { list.Insert(index, item); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void InsertRange(int index, IEnumerable<InboxItem> collection) { list.InsertRange(index, collection); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int LastIndexOf(InboxItem item) { return list.LastIndexOf(item); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int LastIndexOf(InboxItem item, int index) { return list.LastIndexOf(item, index); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int LastIndexOf(InboxItem item, int index, int count) { return list.LastIndexOf(item, index, count); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public bool Remove(InboxItem item) { return list.Remove(item); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public int RemoveAll(Predicate<InboxItem> match) { return list.RemoveAll(match); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void RemoveAt(int index) { list.RemoveAt(index); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void Reverse() { list.Reverse(); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void Reverse(int index, int count) { list.Reverse(index, count); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void Sort() { list.Sort(); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void Sort(Comparison<InboxItem> comparison) { list.Sort(comparison); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void Sort(IComparer<InboxItem> comparer) { list.Sort(comparer); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void Sort(int index, int count, IComparer<InboxItem> comparer) { list.Sort(index, count, comparer); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public InboxItem[] ToArray() { return list.ToArray(); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public void TrimExcess() { list.TrimExcess(); }
      /// <summary>
      /// Provide List access to our internal list.
      /// </summary>
      public bool TrueForAll(Predicate<InboxItem> match) { return list.TrueForAll(match); }
      
      /// <summary>
      /// Enables return statements that return a List of InboxItems as if this is a List of InboxItems.
      /// </summary>
      public static implicit operator List<InboxItem>(InboxItem.EnhancedList eList) { return eList.list; }
    }
  

    
    /// <summary>
    /// Strings containing the column names.
    /// </summary>
    public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Name", "Description", "TaskType", "Status", "OperationId", "GeneratedDate", "CompanyId", "Attachment" };

    /// <summary>
    /// Gets a list of database text names of the table and column names belonging to this dataset.
    /// </summary>
    public string[] SQLColumnNamesList { get { return SQLColumnNames; } }
    
    /// <summary>
    /// The indexed column names.
    /// </summary>
    public enum IndexedSQLColumns { _Id, Name, Description, Status, CompanyId }

    /// <summary>
    /// The column names.
    /// </summary>
    public enum SQLColumns { _Id, _RowVersion, Name, Description, TaskType, Status, OperationId, GeneratedDate, CompanyId }

    private string _Name;
    public string Name
    {
      get { return _Name; }
      set {
if (value == null) throw new ArgumentNullException("Name", "Sage.GeneratedORM.Common.InboxItem.Name cannot be null.");
if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("Name", "Sage.GeneratedORM.Common.InboxItem.Name.Length cannot be greater than 100.");
_Name = value; _Modified = DateTime.UtcNow;
}
    }

    private string _Description;
    public string Description
    {
      get { return _Description; }
      set {
if (value != null && value.Length > 1000) throw new ArgumentOutOfRangeException("Description", "Sage.GeneratedORM.Common.InboxItem.Description.Length cannot be greater than 1000.");
_Description = value; _Modified = DateTime.UtcNow;
}
    }

    private string _TaskType;
    public string TaskType
    {
      get { return _TaskType; }
      set {
if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("TaskType", "Sage.GeneratedORM.Common.InboxItem.TaskType.Length cannot be greater than 50.");
_TaskType = value; _Modified = DateTime.UtcNow;
}
    }

    private string _Status;
    public string Status
    {
      get { return _Status; }
      set {
if (value == null) throw new ArgumentNullException("Status", "Sage.GeneratedORM.Common.InboxItem.Status cannot be null.");
if (value.Length > 50) throw new ArgumentOutOfRangeException("Status", "Sage.GeneratedORM.Common.InboxItem.Status.Length cannot be greater than 50.");
_Status = value; _Modified = DateTime.UtcNow;
}
    }

    private string _OperationId;
    public string OperationId
    {
      get { return _OperationId; }
      set {
if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("OperationId", "Sage.GeneratedORM.Common.InboxItem.OperationId.Length cannot be greater than 50.");
_OperationId = value; _Modified = DateTime.UtcNow;
}
    }

    private DateTime? _GeneratedDate;
    public DateTime? GeneratedDate
    {
      get { return _GeneratedDate; }
      set { _GeneratedDate = value; _Modified = DateTime.UtcNow; }
    }

    private string _CompanyId;
    public string CompanyId
    {
      get { return _CompanyId; }
      set {
if (value == null) throw new ArgumentNullException("CompanyId", "Sage.GeneratedORM.Common.InboxItem.CompanyId cannot be null.");
if (value.Length > 36) throw new ArgumentOutOfRangeException("CompanyId", "Sage.GeneratedORM.Common.InboxItem.CompanyId.Length cannot be greater than 36.");
_CompanyId = value; _Modified = DateTime.UtcNow;
}
    }

    private readonly Attachment.PrimaryKeyContainer _Attachment = new Attachment.PrimaryKeyContainer();
    /// <summary>
    /// A sub-table.
    /// </summary>
    public Attachment.PrimaryKeyContainer Attachment { get { return _Attachment; } }
    
    /// <summary>
    /// Updates the item status.
    /// </summary>
    public static void UpdateInboxItemStatus(Transaction transaction, Guid id, string status)
    {
      using(Command command = transaction.CreateCommand())
      {
        command.SetParameter("_Id", id);
        command.SetParameter("Status", status);
        command.ExecuteStoredProcedure_NoResultSet("[Common].[InboxItem_UpdateStatus]");
      }
    }

    /// <summary>
    /// Select InboxItems from the database.
    /// </summary>
    public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using(Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦S]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      result._Dirty = false;
      return result;
    }

    /// <summary>
    /// Select a list of InboxItems from the database.
    /// </summary>
    public static List<InboxItem> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      List<InboxItem> result = new List<InboxItem>();
      using(Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦S]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      return result;
    }

    /// <summary>
    /// Select a single InboxItem from the database.
    /// This will return null if the row does not exist.
    /// </summary>
    public static InboxItem SelectOne_By_Id(Transaction transaction, Guid id, bool deepSelect = false, params SubTable[] subTables)
    {
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      using(Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        command.SetParameter("_Id", id);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦B¦_Id]"))
          if(reader.HasRows && reader.Read())
          {
            InboxItem result = new InboxItem();
            Read(reader, result, subTables);
            return result;
          }
      }
      return null;
    }

    /// <summary>
    /// Select all InboxItems from the database with the specified Name.
    /// </summary>
    public static PrimaryKeyContainer Select_By_Name(Transaction transaction, string Name, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      using(Command command = transaction.CreateCommand())
      {
        command.SetParameter("Name", Name);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦B¦Name]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      return result;
    }

    /// <summary>
    /// Select all InboxItems from the database with the specified Description.
    /// </summary>
    public static PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      using(Command command = transaction.CreateCommand())
      {
        command.SetParameter("Description", Description);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦B¦Description]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      return result;
    }

    /// <summary>
    /// Select all InboxItems from the database with the specified Status.
    /// </summary>
    public static PrimaryKeyContainer Select_By_Status(Transaction transaction, string Status, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      using(Command command = transaction.CreateCommand())
      {
        command.SetParameter("Status", Status);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦B¦Status]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      return result;
    }

    /// <summary>
    /// Select all InboxItems from the database with the specified CompanyId.
    /// </summary>
    public static PrimaryKeyContainer Select_By_CompanyId(Transaction transaction, string CompanyId, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      using(Command command = transaction.CreateCommand())
      {
        command.SetParameter("CompanyId", CompanyId);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦B¦CompanyId]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      return result;
    }

    /// <summary>
    /// Select a list of InboxItems from the database with the specified Name.
    /// </summary>
    public static List<InboxItem> SelectList_By_Name(Transaction transaction, string Name, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      List<InboxItem> result = new List<InboxItem>();
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      using(Command command = transaction.CreateCommand())
      {
        command.SetParameter("Name", Name);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦B¦Name]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      return result;
    }

    /// <summary>
    /// Select a list of InboxItems from the database with the specified Description.
    /// </summary>
    public static List<InboxItem> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      List<InboxItem> result = new List<InboxItem>();
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      using(Command command = transaction.CreateCommand())
      {
        command.SetParameter("Description", Description);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦B¦Description]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      return result;
    }

    /// <summary>
    /// Select a list of InboxItems from the database with the specified Status.
    /// </summary>
    public static List<InboxItem> SelectList_By_Status(Transaction transaction, string Status, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      List<InboxItem> result = new List<InboxItem>();
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      using(Command command = transaction.CreateCommand())
      {
        command.SetParameter("Status", Status);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦B¦Status]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      return result;
    }

    /// <summary>
    /// Select a list of InboxItems from the database with the specified CompanyId.
    /// </summary>
    public static List<InboxItem> SelectList_By_CompanyId(Transaction transaction, string CompanyId, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      List<InboxItem> result = new List<InboxItem>();
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      using(Command command = transaction.CreateCommand())
      {
        command.SetParameter("CompanyId", CompanyId);
        Table.BindTables(command, subTables);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦B¦CompanyId]"))
          if(reader.HasRows)
            Read(reader, result, subTables);
      }
      return result;
    }

    /// <summary>
    /// Select InboxItems using WhereTerms.
    /// </summary>
    public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
    {
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using(Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        if(whereTerms == null)
          whereTerms = new WhereTerms();
        if(orderBy == null)
        {
          orderBy = new OrderByTerms(0, Int32.MaxValue);
          orderBy.Add("_Id");
        }
        bool pagination = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
        whereTerms.BindParameters(command);
        string statement0 = string.Empty;
        // Only declare these variables if the where clause uses it.
        if(whereTerms.NeedsDateNow())
          statement0 = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        string statement1 = string.Empty;
        if(pagination)
          statement1 = string.Format(@"SELECT COUNT_BIG(*) FROM [Common].[InboxItem] {0};", whereTerms);
        string statement2 = string.Format(
@"{2}
{3}
DECLARE @_Ids [Common].[InboxItem.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[InboxItem] {0} {1};
EXEC [Common].[InboxItem¦B¦_Ids] @_Ids;", whereTerms, orderBy, statement0, statement1);
        statement2 = transaction.Connection.Database.AdjustCollation(statement2);
        using(Reader reader = command.ExecuteQuery(statement2))
        {
          if(pagination)
          {
            if(reader.HasRows && reader.Read())
              orderBy.TotalRowCount = reader.GetInt64(0);
            if(reader.NextResult() && reader.HasRows)
              InboxItem.Read(reader, result, subTables);
          }
          else
          {
            // The output from this reader is the output from the Read() stored procedure which serialies out the database object.
            if(reader.HasRows)
              InboxItem.Read(reader, result, subTables);
            orderBy.TotalRowCount = result.Count;
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Retrieve a serialized List of InboxItems from the result of a database query by a set of terms.
    /// </summary>
    public static List<InboxItem> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
    {
      if(!deepSelect)
        subTables = new SubTable[] { "" };
      List<InboxItem> result = new List<InboxItem>();
      using(Command command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);
        if(whereTerms == null)
          whereTerms = new WhereTerms();
        if(orderBy == null)
        {
          orderBy = new OrderByTerms(0, Int32.MaxValue);
          orderBy.Add("_Id");
        }
        bool pagination = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
        whereTerms.BindParameters(command);
        string statement0 = string.Empty;
        // Only declare these variables if the where clause uses it.
        if(whereTerms.NeedsDateNow())
          statement0 = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        string statement1 = string.Empty;
        if(pagination)
          statement1 = string.Format(@"SELECT COUNT_BIG(*) FROM [Common].[InboxItem] {0};", whereTerms);
        string statement2 = string.Format(
@"{2}
{3}
DECLARE @_Ids [Common].[InboxItem.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[InboxItem] {0} {1};
EXEC [Common].[InboxItem¦B¦_Ids] @_Ids;", whereTerms, orderBy, statement0, statement1);
        statement2 = transaction.Connection.Database.AdjustCollation(statement2);
        using(Reader reader = command.ExecuteQuery(statement2))
        {
          if(pagination)
          {
            if(reader.HasRows && reader.Read())
              orderBy.TotalRowCount = reader.GetInt64(0);
            if(reader.NextResult() && reader.HasRows)
              InboxItem.Read(reader, result, subTables);
          }
          else
          {
            // The output from this reader is the output from the Read() stored procedure which serialies out the database object.
            if(reader.HasRows)
              InboxItem.Read(reader, result, subTables);
            orderBy.TotalRowCount = result.Count;
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Retrieve a serialized EnhancedList of InboxItems from the result of a database query by a set of terms.
    /// </summary>
    public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
    {
      if(orderBy == null)
      {
        orderBy = new OrderByTerms();
        orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
      }
      List<InboxItem> result = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy, deepSelect, subTables);
      return new EnhancedList(result) { TotalRowCount = orderBy.TotalRowCount };
    }
    /// <summary>
    /// Retrieve a serialized EnhancedList of InboxItems from the result of a database query by a set of terms.
    /// This version of the GridSearch performs a Contains operation against all the given search columns.
    /// </summary>
    public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria, bool deepSelect = false, params SubTable[] subTables)
    {
      // Regex pattern for retrieving words within quote and words otherwise separated by spaces.
      Regex r = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
      List<string> cleanWords = r.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

      WhereTerms orWhere = new WhereTerms(DyadicOperator.Or);
      foreach(IndexedSQLColumns column in searchColumns)
      {
        WhereTerms andWhere = new WhereTerms(DyadicOperator.And);
        foreach(string word in cleanWords.Where(x => !string.IsNullOrEmpty(x)))
          andWhere.Add(column, ComparisonOperator.Contains, word);
        orWhere.Add(andWhere);
      }

      WhereTerms returnWhere = new WhereTerms(DyadicOperator.And);
      if(whereTerms != null && whereTerms.ToString().Length > 0)
        returnWhere.Add(whereTerms);
      if(searchColumns.Count > 0 && cleanWords.Any(x => !string.IsNullOrEmpty(x)))
        returnWhere.Add(orWhere);

      return InboxItem.SelectEnhancedList_WithCriteriaOrderBy(transaction, returnWhere, orderBy, deepSelect, subTables);
    }
    /// <summary>
    /// Retrieve the count of InboxItems by a set of terms.
    /// </summary>
    public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
    {
      long result;
      using(Command command = transaction.CreateCommand())
      {
        if(whereTerms == null)
          whereTerms = new WhereTerms();
        whereTerms.BindParameters(command);
        string statement = string.Format(@"SELECT COUNT_BIG(*) FROM [Common].[InboxItem] {0};", whereTerms);
        if(whereTerms.NeedsDateNow())
          statement = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + statement;
        statement = transaction.Connection.Database.AdjustCollation(statement);
        result = (System.Int64)command.ExecuteScalar(statement);
      }
      return result;
    }
    /// <summary>
    /// Retrieve whether or not any InboxItem by a set of terms exists, as a boolean value.
    /// </summary>
    public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
    {
      bool result;
      using(Command command = transaction.CreateCommand())
      {
        if(whereTerms == null)
          whereTerms = new WhereTerms();
        whereTerms.BindParameters(command);
        string statement = string.Format(@"IF (EXISTS(SELECT * FROM [Common].[InboxItem] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
        if(whereTerms.NeedsDateNow())
          statement = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + statement;
        statement = transaction.Connection.Database.AdjustCollation(statement);
        result = (System.Boolean)command.ExecuteScalar(statement);
      }
      return result;
    }

    /// <summary>
    /// Inserts a row or updates an existing row of InboxItem in the database with the data stored in this object.
    /// </summary>
    public static void Upsert(Transaction transaction, InboxItem item)
    {
      Upsert(transaction, item, null);
    }
    /// <summary>
    /// Inserts rows or updates existing rows of InboxItem in the database with the data stored in this object.
    /// </summary>
    public static void Upsert(Transaction transaction, InboxItem item, params SubTable[] subTables)
    {
      if(item._Dirty)
      {
        using(Command command = transaction.CreateCommand())
        {
          BindParametersForUpsert(command, item);
          using(Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem¦P]"))
            if(reader.HasRows && reader.Read())
            {
              int columnIndex = 0;
              Read(reader, item, ref columnIndex);
            }
        }
      }
      if(item.Attachment._Dirty && Table.Contains("Common.InboxItem.Attachment", subTables))
      {
        Sage.SQL.Common.Attachment.Upsert(transaction, item.Attachment);
        // insert the junction table records.
        using(Command command = transaction.CreateCommand())
          foreach(Attachment subItem in item.Attachment.Values)
          {
            command.SetParameter("InboxItem_Id", item._Id);
            command.SetParameter("Attachment_Id", subItem._Id);
            command.ExecuteStoredProcedure("[Common].[InboxItem↔Attachment¦P]").Dispose();
          }
      }
    }
    /// <summary>
    /// Inserts rows or updates existing rows of InboxItem in the database with the data stored in this object.
    /// </summary>
    public static void Upsert(Transaction transaction, InboxItem.PrimaryKeyContainer items, params SubTable[] subTables)
    {
      items.Upsert(transaction, subTables);
      items._Dirty = false;
    }
    /// <summary>
    /// Inserts rows or updates existing rows of InboxItem in the database with the data stored in this object.
    /// </summary>
    public static void Upsert(Transaction transaction, List<InboxItem> items, params SubTable[] subTables)
    {
      foreach(InboxItem item in items)
        InboxItem.Upsert(transaction, item, subTables);
    }
    /// <summary>
    /// Deletes a row of InboxItem from the database.
    /// </summary>
    public static void Delete(Transaction transaction, InboxItem item)
    {
      using(Command command = transaction.CreateCommand())
      {
        BindParametersForDelete(command, item);
        command.ExecuteStoredProcedure("[Common].[InboxItem¦D]").Dispose();
      }
    }

    /// <summary>
    /// Deletes a row of InboxItem from the database.
    /// </summary>
    public static void Delete(Transaction transaction, InboxItem.PrimaryKeyContainer items)
    {
      using(Command command = transaction.CreateCommand())
      {
        BindParametersForDelete(command, items);
        command.ExecuteStoredProcedure("[Common].[InboxItem¦X]").Dispose();
      }
    }

    /// <summary>
    /// Deletes a List of rows of InboxItem from the database.
    /// </summary>
    public static void Delete(Transaction transaction, List<InboxItem> items)
    {
      foreach(InboxItem item in items)
        InboxItem.Delete(transaction, item);
    }

    /// <summary>
    /// Binds parameters for upsert.
    /// </summary>
    private static void BindParametersForUpsert(Command command, InboxItem item)
    {
	    command.SetParameter("@_Id", item._Id);
      command.SetParameter("@_RowVersion", item._RowVersion);
      command.SetParameter("@Name", item.Name);
      if(item.Description == null)
        command.SetParameter("@Description", DBNull.Value);
      else
        command.SetParameter("@Description", item.Description);
      if(item.TaskType == null)
        command.SetParameter("@TaskType", DBNull.Value);
      else
        command.SetParameter("@TaskType", item.TaskType);
      command.SetParameter("@Status", item.Status);
      if(item.OperationId == null)
        command.SetParameter("@OperationId", DBNull.Value);
      else
        command.SetParameter("@OperationId", item.OperationId);
      if(!item.GeneratedDate.HasValue)
        command.SetParameter("@GeneratedDate", DBNull.Value);
      else
        command.SetParameter("@GeneratedDate", item.GeneratedDate);
      command.SetParameter("@CompanyId", item.CompanyId);

      command.Transaction.EnrollRecord(item);
    }

    /// <summary>
    /// Bind parameters for deletion of a single item.
    /// </summary>
    private static void BindParametersForDelete(Command command, InboxItem item)
    {
      command.SetParameter("@_Id", item._Id);
      command.SetParameter("@_RowVersion", item._RowVersion);
    }
 
    /// <summary>
    /// Bind parameters for deletion of a PrimaryKeyContainer of items.
    /// </summary>
    private static void BindParametersForDelete(Command command, InboxItem.PrimaryKeyContainer items)
    {
      // [Common].[InboxItems¦X] is a table-valued parameter. We actually have to bind a System.Data.DataTable
      using(DataTable ids = new DataTable("[Common].[InboxItem¦X]"))
      {
        ids.Columns.Add("_Id", typeof(Guid));
        ids.Columns.Add("_RowVersion", typeof(byte[]));
        foreach(InboxItem item in items.Values)
          ids.Rows.Add(item._Id, item._RowVersion);
        command.SetParameter("items", ids);
      }
    }

    /// <summary>
    /// A CastColumn that matches the type to the value (used when searching on this data type using our custom WhereTerms system).
    /// </summary>
    static object[] CastColumn(IndexedSQLColumns column, object[] values)
    {
      List<object> result = new List<object>(values.Length);
      foreach(object o in values)
      {
        switch(column)
        {
          case IndexedSQLColumns.Name: result.Add(Convert.ToString(o)); break;
          case IndexedSQLColumns.Description: result.Add(Convert.ToString(o)); break;
          case IndexedSQLColumns.Status: result.Add(Convert.ToString(o)); break;
          case IndexedSQLColumns.CompanyId: result.Add(Convert.ToString(o)); break;
          default: result.Add(o); break;
        }
      }
      return result.ToArray();
    }
    /// <summary>
    /// A CastColumn that matches the type to the value (used when searching on this data type using our custom WhereTerms system and OrderBy statements).
    /// </summary>
    static object[] CastColumn(SQLColumns column, object[] values)
    {
      List<object> result = new List<object>(values.Length);
      foreach(object o in values)
      {
        switch(column)
        {
          case SQLColumns._Id: result.Add(Guid.Parse(o.ToString())); break;
          case SQLColumns.Name: result.Add(Convert.ToString(o)); break;
          case SQLColumns.Description: result.Add(Convert.ToString(o)); break;
          case SQLColumns.TaskType: result.Add(Convert.ToString(o)); break;
          case SQLColumns.Status: result.Add(Convert.ToString(o)); break;
          case SQLColumns.OperationId: result.Add(Convert.ToString(o)); break;
          case SQLColumns.GeneratedDate: result.Add(Convert.ToDateTime(o)); break;
          case SQLColumns.CompanyId: result.Add(Convert.ToString(o)); break;
          default: result.Add(o); break;
        }
      }
      return result.ToArray();
    }

    /// <summary>
    /// read.
    /// </summary>
    public static void Read(Reader reader, InboxItem item, ref int columnIndex)
    {
      item._Id = reader.GetGuid(columnIndex++);
      item._RowVersion = reader.GetByteArray(columnIndex++, 8);
      item.Name = reader.GetString(columnIndex++);
      if(!reader.IsDBNull(columnIndex))
        item.Description = reader.GetString(columnIndex);
      else
        item.Description = null;
      ++columnIndex;
      if(!reader.IsDBNull(columnIndex))
        item.TaskType = reader.GetString(columnIndex);
      else
        item.TaskType = null;
      ++columnIndex;
      item.Status = reader.GetString(columnIndex++);
      if(!reader.IsDBNull(columnIndex))
        item.OperationId = reader.GetString(columnIndex);
      else
        item.OperationId = null;
      ++columnIndex;
      if(!reader.IsDBNull(columnIndex))
        item.GeneratedDate = reader.GetDateTime(columnIndex);
      else
        item.GeneratedDate = null;
      ++columnIndex;
      item.CompanyId = reader.GetString(columnIndex++);

      reader.Command.Transaction.EnrollRecord(item);
    }

    /// <summary>
    /// WithSubTable read.
    /// </summary>
    public static void Read(Reader reader, InboxItem item, params Table[] subTables)
    {
      int columnIndex = 0;
      Read(reader, item, ref columnIndex);
        if(Table.Contains("Common.InboxItem.Attachment", subTables))
        {
          reader.NextResult();
          if(reader.NextResult() && reader.HasRows)
            Sage.SQL.Common.Attachment.Read(reader, item.Attachment, subTables);
        }
    }

    /// <summary>
    /// WithSubTable read for the item container.
    /// </summary>
    public static void Read(Reader reader, InboxItem.PrimaryKeyContainer result, params Table[] subTables)
    {
      while(reader.Read())
      {
        int columnIndex = 0;
        InboxItem item = new InboxItem();
        item.Database = reader.Command.Transaction.Connection.Database;
        InboxItem.Read(reader, item, ref columnIndex);
        result.Add(item._Id, item);
      }
      result._Dirty = false;
      if(Table.Contains("Common.InboxItem.Attachment", subTables))
      {
        HashSet<Tuple<Guid, Guid>> keys = new HashSet<Tuple<Guid, Guid>>();
        if(reader.NextResult())
          while(reader.Read())
          {
            Guid InboxItem_Id = reader.GetGuid(0);
            Guid Attachment_Id = reader.GetGuid(1);
            keys.Add(new Tuple<Guid, Guid>(InboxItem_Id, Attachment_Id));
            result[new PrimaryKey(InboxItem_Id)].Attachment.Clear();
          }
        if(reader.NextResult())
        {
          Attachment.PrimaryKeyContainer subItems = new Attachment.PrimaryKeyContainer();
          Sage.SQL.Common.Attachment.Read(reader, subItems, subTables);
          foreach(Tuple<Guid, Guid> key in keys)
            result[key.Item1].Attachment.Add(subItems[key.Item2]);
        }
      }
    }

    /// <summary>
    /// WithSubTable read for the item container.
    /// </summary>
    public static void Read(Reader reader, List<InboxItem> orderedResult, params Table[] subTables)
    {
      InboxItem.PrimaryKeyContainer result = new InboxItem.PrimaryKeyContainer();
      while(reader.Read())
      {
        int columnIndex = 0;
        InboxItem item = new InboxItem();
        item.Database = reader.Command.Transaction.Connection.Database;
        InboxItem.Read(reader, item, ref columnIndex);
        result.Add(item._Id, item);
        orderedResult.Add(item);
      }
      if(Table.Contains("Common.InboxItem.Attachment", subTables))
      {
        HashSet<Tuple<Guid, Guid>> keys = new HashSet<Tuple<Guid, Guid>>();
        if(reader.NextResult())
          while(reader.Read())
          {
            Guid InboxItem_Id = reader.GetGuid(0);
            Guid Attachment_Id = reader.GetGuid(1);
            keys.Add(new Tuple<Guid, Guid>(InboxItem_Id, Attachment_Id));
            result[new PrimaryKey(InboxItem_Id)].Attachment.Clear();
          }
        if(reader.NextResult())
        {
          Attachment.PrimaryKeyContainer subItems = new Attachment.PrimaryKeyContainer();
          Sage.SQL.Common.Attachment.Read(reader, subItems, subTables);
          foreach(Tuple<Guid, Guid> key in keys)
            result[key.Item1].Attachment.Add(subItems[key.Item2]);
        }
      }
    }

	  /// <summary>
    /// Automatically generated ColumnInformation class.
    /// </summary>
    public class ColumnInformation
    {
      /// <summary>
      /// Retrieve a Column structure normally obtained via the GetColumn generated procedure but with a string columnName designating the Enum version of the column name.
      /// This method is mostly used to pass an ColumnInformation for the OrderByTerm class.
      /// </summary>
      public static Column GetFromName(string columnName, bool ignoreCase = false) { return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase)); }
      /// <summary>
      /// Retrieve a Column structure normally obtained via the GetColumn generated procedure but with an SQLColumns enum value.
      /// This method is mostly used to pass an ColumnInformation for the OrderByTerm class.
      /// </summary>
      public static Column GetFromEnum(SQLColumns column)
      {
        switch(column)
        {
          case SQLColumns._Id: return ColumnInformation._Id;
          case SQLColumns._RowVersion: return ColumnInformation._RowVersion;
          case SQLColumns.Name: return ColumnInformation.Name;
          case SQLColumns.Description: return ColumnInformation.Description;
          case SQLColumns.TaskType: return ColumnInformation.TaskType;
          case SQLColumns.Status: return ColumnInformation.Status;
          case SQLColumns.OperationId: return ColumnInformation.OperationId;
          case SQLColumns.GeneratedDate: return ColumnInformation.GeneratedDate;
          case SQLColumns.CompanyId: return ColumnInformation.CompanyId;
          default: throw new InvalidOperationException("Unknown SQL column Name");
        }
      }
      /// <summary>
      /// Retrieve a Column structure normally obtained via the GetColumn generated procedure but with an IndexedSQLColumns enum value.
      /// This method is mostly used to pass an ColumnInformation for the WhereTerm class.
      /// </summary>
      public static Column GetFromIndexedEnum(IndexedSQLColumns column)
      {
        switch(column)
        {
          case IndexedSQLColumns._Id: return ColumnInformation._Id;
          case IndexedSQLColumns.Name: return ColumnInformation.Name;
          case IndexedSQLColumns.Description: return ColumnInformation.Description;
          case IndexedSQLColumns.Status: return ColumnInformation.Status;
          case IndexedSQLColumns.CompanyId: return ColumnInformation.CompanyId;
          default: throw new InvalidOperationException("Unknown indexed SQL column Name");
        }
      }

      /// <summary>
      /// Column info for _Id
      /// </summary>
      public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
      /// <summary>
      /// Column info for _RowVersion
      /// </summary>
      public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
      /// <summary>
      /// Column info for Name
      /// </summary>
      public static readonly Column Name = new Column("Name", Datatype.NVarchar, false, 0, 100);
      /// <summary>
      /// Column info for Description
      /// </summary>
      public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 1000);
      /// <summary>
      /// Column info for TaskType
      /// </summary>
      public static readonly Column TaskType = new Column("TaskType", Datatype.NVarchar, true, 0, 50);
      /// <summary>
      /// Column info for Status
      /// </summary>
      public static readonly Column Status = new Column("Status", Datatype.NVarchar, false, 0, 50);
      /// <summary>
      /// Column info for OperationId
      /// </summary>
      public static readonly Column OperationId = new Column("OperationId", Datatype.NVarchar, true, 0, 50);
      /// <summary>
      /// Column info for GeneratedDate
      /// </summary>
      public static readonly Column GeneratedDate = new Column("GeneratedDate", Datatype.DateTime2, true);
      /// <summary>
      /// Column info for CompanyId
      /// </summary>
      public static readonly Column CompanyId = new Column("CompanyId", Datatype.NVarchar, false, 0, 36);
    }

    /// <summary>
    /// An automatically generated WhereTerm class to assist with search queries.
    /// </summary>
    public new class WhereTerm : Sage.SQL.WhereTerm
    {
      /// <summary>
      /// Constructs a WhereTerm object designating a custom criteria within a SQL query.
      /// This version uses a string to represent the operator string.
      /// This version casts the values based the where column above.
      /// </summary>
      public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
      {
      }
      /// <summary>
      /// Constructs a WhereTerm object designating a custom criteria within a SQL query.
      /// This version uses a string to represent the column name.
      /// </summary>
      public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
      {
      }
      /// <summary>
      /// Constructs a WhereTerm object designating a custom criteria within a SQL query.
      /// This version uses IndexedSQLColumns to represent the column name.
      /// </summary>
      public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
      {
      }
      /// <summary>
      /// Constructs a WhereTerm object designating a custom criteria within a SQL query.
      /// This version uses ColumnInformation to represent the column name.
      /// </summary>
      public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values)
      {
      }
    }
    /// <summary>
    /// An automatically generated class used to contain multiple WhereTerm objects in a List, to designate searching all WhereTerm objects.
    /// Used to perform queries against the database that contain custom criteria.
    /// </summary>
    public class WhereTerms : List<WhereTerm>
    {
      private DyadicOperator dyadic = DyadicOperator.And;
      /// <summary>
      /// List of all inner terms.
      /// </summary>
      List<WhereTerms> innerTerms = new List<WhereTerms>();

      /// <summary>
      /// Per object instantiation.
      /// </summary>
      public WhereTerms() {}
      /// <summary>
      /// Constructs a WhereTerms object designating combining all WhereTerm within a SQL query by INTERSECTION or UNION of all given terms.
      /// This version uses a string to represent the DyadicOperator to combine all WhereTerm.
      /// </summary>
      public WhereTerms(string dyadicOperator) { dyadic = (DyadicOperator)dyadicOperator; }
      /// <summary>
      /// Constructs a WhereTerms object designating combining all WhereTerm within a SQL query by INTERSECTION or UNION of all given terms.
      /// This version uses a DyadicOperator to represent the operator to combine WhereTerm objects.
      /// </summary>
      public WhereTerms(DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }

      /// <summary>
      /// Adds a term.
      /// This version uses a string to represent the column name.
      /// This version applies the shared casting logic based the where column above.
      /// </summary>
      public void Add(string columnName, string op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values); }
      /// <summary>
      /// Adds a term.
      /// This version uses a string to represent the column name.
      /// This version applies the shared casting logic based the where column above.
      /// </summary>
      public void Add(string columnName, ComparisonOperator op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }
      /// <summary>
      /// Adds a term.
      /// This version uses a string to represent the column name.
      /// This version applies the shared casting logic based the where column above.
      /// This version has a caseSensitive boolean value to designate case sensitivity during this operation.
      /// </summary>
      public void Add(string columnName, string op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
      /// <summary>
      /// Adds a term.
      /// This version uses a string to represent the column name.
      /// This version applies the shared casting logic based the where column above.
      /// This version has a caseSensitive boolean value to designate case sensitivity during this operation.
      /// </summary>
      public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }
      /// <summary>
      /// Adds a term.
      /// This version uses a string to represent the operator string.
      /// This version applies the shared casting logic based the where column above.
      /// </summary>
      public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (Sage.SQL.ComparisonOperator)op, false, values); }
      /// <summary>
      /// Adds a term.
      /// This version applies the shared casting logic based the where column above.
      /// </summary>
      public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) { Add(column, op, false, values); }
      /// <summary>
      /// Adds a term.
      /// This version uses a string to represent the operator string.
      /// This version applies the shared casting logic based the where column above.
      /// This version has a caseSensitive boolean value to designate case sensitivity during this operation.
      /// </summary>
      public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
      /// <summary>
      /// Adds a term.
      /// This version applies the shared casting logic based the where column above.
      /// This version has a caseSensitive boolean value to designate case sensitivity during this operation.
      /// </summary>
      public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        WhereTerm item = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
        item.CaseSensitive = caseSensitive;
        Add(item);
      }
      /// <summary>
      /// Adds an inner group of terms.
      /// </summary>
      public void Add(WhereTerms inner) { innerTerms.Add(inner); }

      /// <summary>
      /// Adds a lexical-search where term targetting the given columns.
      /// This version takes an enum array to perform this operation.
      /// </summary>
      public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
      {
        WhereTerms orWhere = new WhereTerms(DyadicOperator.Or);
        foreach(IndexedSQLColumns column in columns)
          orWhere.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        Add(orWhere);
      }
      /// <summary>
      /// Adds a lexical-search where term targetting the given columns.
      /// This version takes an string array to perform this operation.
      /// </summary>
      public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
      {
        WhereTerms orWhere = new WhereTerms(DyadicOperator.Or);
        foreach(string column in columns)
          orWhere.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        Add(orWhere);
      }
      /// <summary>
      /// Adds a lexical search across all indexed columns of the table.
      /// </summary>
      public void SearchAllColumns(string criteria, bool caseSensitive)
      {
        WhereTerms orWhere = new WhereTerms(DyadicOperator.Or);
        foreach(IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
          orWhere.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        Add(orWhere);
      }
      
      /// <summary>
      /// Generates a valid TSQL "WHERE" clause.
      /// </summary>
      public override string ToString()
      {
        if(this.Count == 0 && innerTerms.Count == 0)
          return string.Empty;
        return string.Format("WHERE (({0}))", CreateClause());
      }
      
      /// <summary>
      /// Generates a valid TSQL "WHERE" clause, without the "WHERE" code.
      /// </summary>
      public string CreateClause()
      {
        List<string> clauses = new List<string>();
        foreach(WhereTerm term in this)
          clauses.Add(term.ToString());
        foreach(WhereTerms terms in innerTerms)
          clauses.Add(terms.CreateClause());
        return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), clauses));
      }
      
      /// <summary>
      /// Validate and bind parameters for this query.
      /// </summary>
      public void BindParameters(Command command)
      {
        foreach(WhereTerm term in this)
          term.BindParameters(command);
        foreach(WhereTerms terms in innerTerms)
          terms.BindParameters(command);
      }

      /// <summary>
      /// Ascertains whether any of the WhereTerm objects within this object reference the NOW declaration.
      /// </summary>
      public bool NeedsDateNow()
      {
        foreach(WhereTerm item in this)
          if(item.NeedsDateNowDeclaration())
            return true;
        foreach(WhereTerms terms in innerTerms)
          if(terms.NeedsDateNow())
            return true;
        return false;
      }
    }

    /// <summary>
    /// An automatically generated class to assist with ORDER BY query statements.
    /// </summary>
    public class OrderByTerm : Sage.SQL.OrderByTerm
    {
      /// <summary>
      /// Constructs an OrderByTerm object designating a custom order by column within a SQL query.
      /// This version uses a string to represent the ORDER BY columnName.
      /// </summary>
      public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
      /// <summary>
      /// Constructs an OrderByTerm object designating a custom order by column within a SQL query.
      /// This version uses an SQLColumns to represent the ORDER BY columnName.
      /// </summary>
      public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
      /// <summary>
      /// Constructs an OrderByTerm object designating a custom order by column within a SQL query.
      /// This version uses a string to represent the ORDER BY columnName.
      /// </summary>
      public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
      /// <summary>
      /// Constructs an OrderByTerm object designating a custom order by column within a SQL query.
      /// This version uses an SQLColumns to represent the ORDER BY columnName.
      /// </summary>
      public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
    }
    /// <summary>
    /// An automatically generated class used to contain multiple OrderByTerm objects in a List, to designate sorting against multiple columns within the query.
    /// Used to perform queries against the database that contain custom criteria.
    /// </summary>
    public class OrderByTerms : List<OrderByTerm>
    {
      /// <summary>
      /// Rows to skip for pagination.
      /// </summary>
      public int Skip { get; set; }
      /// <summary>
      /// Number of rows to take for pagination.
      /// </summary>
      public int Take { get; protected set; }
      /// <summary>
      /// The total number of records that pertain to this query.
      /// Example: This could be 10 total records, but only 3 could be returned due to pagination (Skip and Take)
      /// </summary>
      public long TotalRowCount { get; set; }

      /// <summary>
      /// Per object instantiation.
      /// </summary>
      public OrderByTerms()
      {
        this.Skip = 0;
        this.Take = Int32.MaxValue;
        this.TotalRowCount = 0;
      }
      /// <summary>
      /// Per object instantiation.
      /// </summary>
      public OrderByTerms(int skip, int take)
      {
        this.Skip = skip;
        this.Take = take;
      }

      /// <summary>
      /// Adds an ordered-by term.
      /// This version uses a string to represent the column name.
      /// </summary>
      public void Add(string columnName) { base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending)); }
      /// <summary>
      /// Adds an ordered-by term.
      /// This version uses a string to represent the column name.
      /// </summary>
      public void Add(string columnName, string direction) { base.Add(new OrderByTerm(columnName, direction)); }
      /// <summary>
      /// Adds an ordered-by term.
      /// This version uses an SQLColumns to represent the column name.
      /// </summary>
      public void Add(SQLColumns column, string direction = "ASC") { base.Add(new OrderByTerm(column, direction)); }
      /// <summary>
      /// Adds an ordered-by term.
      /// This version uses a string to represent the column name.
      /// </summary>
      public void Add(string columnName, Sage.SQL.OrderByDirection direction) { base.Add(new OrderByTerm(columnName, direction)); }
      /// <summary>
      /// Adds an ordered-by term.
      /// This version uses an SQLColumns to represent the column name.
      /// </summary>
      public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction) { base.Add(new OrderByTerm(column, direction)); }
      
      /// <summary>
      /// Generates a valid TSQL "ORDER BY..." statement.
      /// </summary>
      public override string ToString()
      {
        if(this.Count == 0)
          return string.Empty;
        string result = string.Format("ORDER BY {0}", string.Join(", ", this));
        if(this.Skip != 0 || this.Take != Int32.MaxValue)
          result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
        return result;
      }
    }
    /// <summary>
    /// Parent class for a container of tables to include during database insertion or retrieval operations such as Upsert, Select_By and SelectOne_By.
    /// You can pass in code similar to this as as instance method parameter for the "params SubTable[] tables" portion:
    /// <code>InboxItem.SelectList(relevantTransaction, 0, 100, true, "Common.InboxItem.Attachment")</code>
    /// </summary>
    public class SubTable : Sage.SQL.Table
    {
      /// <summary>
      /// Constructor for an item's SubTable.
      /// </summary>
      public SubTable(string name) : base(name) { }
      /// <summary>
      /// Allows for an item's SubTable to simply a string representing the name.
      /// </summary>
      public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
    }
  }
}
