namespace Sage.ALLAREL.dbo
{
  using System;
  using System.CodeDom.Compiler;
  using System.Collections;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using System.Diagnostics.CodeAnalysis;
  using System.Diagnostics;
  using System.Text.RegularExpressions;
  using Newtonsoft.Json;
  using Sage.ExtensionMethods;
  using Sage.SQL;
  using Sage.Threading.Tasks;

  [GeneratedCode("Thoth", "1.0.0.0")]
  public class AddressBookPersonView : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
  {

    public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
    {
      #region Constructors
      /// <summary>
      /// Constructor
      /// </summary>
      public PrimaryKey(AddressBookPersonView.PrimaryKey other) : base(other)
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      public PrimaryKey(AddressBookPersonView item) : base(item)
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      public PrimaryKey(System.Guid id) : base(id)
      {
      }
      #endregion // Constructors

      public static implicit operator AddressBookPersonView.PrimaryKey(System.Guid id)
      {
        return new AddressBookPersonView.PrimaryKey(id);
      }

      public static implicit operator System.Guid(AddressBookPersonView.PrimaryKey key)
      {
        return key.Id;
      }

      public static implicit operator AddressBookPersonView.PrimaryKey(AddressBookPersonView item)
      {
        return new AddressBookPersonView.PrimaryKey(item._Id);
      }
    } // class PrimaryKey

    public class PrimaryKeyContainer : SortedDictionary<AddressBookPersonView.PrimaryKey, AddressBookPersonView>
    {

      #region Fields
      /// <summary>
      /// Gets a value indicating that the container has been modified.
      /// </summary>
      private bool _dirty = false;

      /// <summary>
      /// Documents that were removed from the container (a.k.a. clear or remove).
      /// </summary>
      private List<AddressBookPersonView> _deleted = new List<AddressBookPersonView>();
      #endregion // Fields

      #region Methods
      /// <summary>
      /// Creates a list of all items in the container. This convenience method is employed so that the caller can avoid having to cast the values to a list explicitly.
      /// </summary>
      public List<AddressBookPersonView> ToList()
      {
        return this.Values.ToList();
      }
      #endregion // Methods

      #region Constructors
      /// <summary>
      /// Default constructor.
      /// </summary>
      public PrimaryKeyContainer() : base()
      {
      }
      #endregion // Constructors

      #region Properties
      /// <summary>
      /// Stores the entire row count of a table ignoring any WHERE clauses. This is an optimization for large table used to by populate a progress bar or another user interface control.
      /// </summary>
      public int? TotalCount { get; set; }

      /// <summary>
      /// Gets a value indicating that the container has been modified.
      /// </summary>
      public bool _Dirty
      {
        get
        {
          foreach (AddressBookPersonView item in this.Values)
          {
            if (item._Dirty)
              return true;
          }
          return _dirty;
        }
        set
        {
          _dirty = value;
        }
      }
      #endregion // Properties

      #region Transaction Support Methods
      public void EnrollInTransaction(Sage.SQL.Transaction transaction)
      {
        // enroll every value stored in the container
        foreach (AddressBookPersonView value in this.Values)
        {
          transaction.EnrollRecord(value);
        }
      }

      public void Add(AddressBookPersonView.PrimaryKey key, AddressBookPersonView item)
      {
        base.Add(key, item);
        _dirty = true;
      }

      public void Add(AddressBookPersonView item)
      {
        var key = new AddressBookPersonView.PrimaryKey(item);
        base.Add(key, item);
        _dirty = true;
      }

      public new void Clear()
      {
        _deleted.AddRange(this.Values);
        _dirty = true;
        base.Clear();
      }

      public new bool Remove(AddressBookPersonView.PrimaryKey key)
      {
        if (!ContainsKey(key)) return false;
        _deleted.Add(this[key]);
        _dirty = true;
        return base.Remove(key);
      }
      #endregion // Transaction Support Methods
    } // class PrimaryKeyContainer

    /// <summary>
    /// An enhanced list with a TotalRowCount member.
    /// </summary>
    [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
    public class EnhancedList
    {
      /// <summary>
      /// This is a really boneheaded way to have to implement this. However, it appears that I cannot derive from List<T> because ToList extension
      /// uses the constructor of my derived List<T> to create a new List<T> which strips out all of the added data!
      /// </summary>
      public readonly List<AddressBookPersonView> list = new List<AddressBookPersonView>();

      #region Constructors
      public EnhancedList()
      {
      }

      public EnhancedList(int capacity)
      {
        list.Capacity = capacity;
      }
      #endregion // Constructors

      public EnhancedList(List<AddressBookPersonView> other)
      {
        this.list = other;
      }
      #region Properties
      public long TotalRowCount { get; set; }
      #endregion // Properties

      #region EnhancedList Methods
      public void Add(AddressBookPersonView item)
      {
        list.Add(item);
      }

      public void AddRange(IEnumerable<AddressBookPersonView> items)
      {
        list.AddRange(items);
      }

      public int BinarySearch(AddressBookPersonView item)
      {
        return list.BinarySearch(item);
      }

      public int BinarySearch(AddressBookPersonView item, IComparer<AddressBookPersonView> comparer)
      {
        return list.BinarySearch(item, comparer);
      }

      public int BinarySearch(int index, int count, AddressBookPersonView item, IComparer<AddressBookPersonView> comparer)
      {
        return list.BinarySearch(index, count, item, comparer);
      }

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

      public void Clear()
      {
        list.Clear();
      }

      public bool Contains(AddressBookPersonView item)
      {
        return list.Contains(item);
      }

      public void CopyTo(AddressBookPersonView[] array)
      {
        list.CopyTo(array);
      }

      public void CopyTo(AddressBookPersonView[] array, int arrayIndex)
      {
        list.CopyTo(array, arrayIndex);
      }

      public void CopyTo(int index, AddressBookPersonView[] array, int arrayIndex, int count)
      {
        list.CopyTo(index, array, arrayIndex, count);
      }

      public int Count
      {
        get { return list.Count; }
      }

      public bool Exists(Predicate<AddressBookPersonView> match)
      {
        return list.Exists(match);
      }

      public AddressBookPersonView Find(Predicate<AddressBookPersonView> match)
      {
        return list.Find(match);
      }

      public List<AddressBookPersonView> FindAll(Predicate<AddressBookPersonView> match)
      {
        return list.FindAll(match);
      }

      public int FindIndex(Predicate<AddressBookPersonView> match)
      {
        return list.FindIndex(match);
      }

      public int FindIndex(int startIndex, Predicate<AddressBookPersonView> match)
      {
        return list.FindIndex(startIndex, match);
      }

      public int FindIndex(int startIndex, int count, Predicate<AddressBookPersonView> match)
      {
        return list.FindIndex(startIndex, count, match);
      }

      public AddressBookPersonView FindLast(Predicate<AddressBookPersonView> match)
      {
        return list.FindLast(match);
      }

      public int FindLastIndex(Predicate<AddressBookPersonView> match)
      {
        return list.FindLastIndex(match);
      }

      public int FindLastIndex(int startIndex, Predicate<AddressBookPersonView> match)
      {
        return list.FindLastIndex(startIndex, match);
      }

      public int FindLastIndex(int startIndex, int count, Predicate<AddressBookPersonView> match)
      {
        return list.FindLastIndex(startIndex, count, match);
      }

      public void ForEach(Action<AddressBookPersonView> action)
      {
        list.ForEach(action);
      }

      public List<AddressBookPersonView>.Enumerator GetEnumerator()
      {
        return list.GetEnumerator();
      }

      public List<AddressBookPersonView> GetRange(int index, int count)
      {
        return list.GetRange(index, count);
      }

      public int IndexOf(AddressBookPersonView item)
      {
        return list.IndexOf(item);
      }

      public int IndexOf(AddressBookPersonView item, int index)
      {
        return list.IndexOf(item, index);
      }

      public int IndexOf(AddressBookPersonView item, int index, int count)
      {
        return list.IndexOf(item, index, count);
      }

      public void Insert(int index, AddressBookPersonView item)
      {
        list.Insert(index, item);
      }

      public void InsertRange(int index, IEnumerable<AddressBookPersonView> collection)
      {
        list.InsertRange(index, collection);
      }

      public int LastIndexOf(AddressBookPersonView item)
      {
        return list.LastIndexOf(item);
      }

      public int LastIndexOf(AddressBookPersonView item, int index)
      {
        return list.LastIndexOf(item, index);
      }

      public int LastIndexOf(AddressBookPersonView item, int index, int count)
      {
        return list.LastIndexOf(item, index, count);
      }

      public bool Remove(AddressBookPersonView item)
      {
        return list.Remove(item);
      }

      public int RemoveAll(Predicate<AddressBookPersonView> match)
      {
        return list.RemoveAll(match);
      }

      public void RemoveAt(int index)
      {
        list.RemoveAt(index);
      }

      public void RemoveRange(int index, int count)
      {
        list.RemoveRange(index, count);
      }

      public void Reverse()
      {
        list.Reverse();
      }

      public void Reverse(int index, int count)
      {
        list.Reverse(index, count);
      }

      public void Sort()
      {
        list.Sort();
      }

      public void Sort(Comparison<AddressBookPersonView> comparison)
      {
        list.Sort(comparison);
      }

      public void Sort(IComparer<AddressBookPersonView> comparer)
      {
        list.Sort(comparer);
      }

      public void Sort(int index, int count, IComparer<AddressBookPersonView> comparer)
      {
        list.Sort(index, count, comparer);
      }

      public AddressBookPersonView[] ToArray()
      {
        return list.ToArray();
      }

      public void TrimExcess()
      {
        list.TrimExcess();
      }

      public bool TrueForAll(Predicate<AddressBookPersonView> match)
      {
        return list.TrueForAll(match);
      }

      public static implicit operator List<AddressBookPersonView>(EnhancedList eList)
      {
        return eList.list;
      }
      #endregion // EnhancedList Methods
    } // class EnhancedList

    #region Static Members
    /// <summary>
    /// A collection of Permission Metadata belonging to this System
    /// </summary>
    private static readonly string[] metaDataTaskPermissions = new string[]
      {
        "Sage.ALLAREL.dbo.AddressBookPersonView¦UnitTest"
        , "MP > Mobile Projects"
        , "MP > RFIs"
        , "MP > Field Reports"
      };
    #endregion // Static Members

    #region Property Accessors
    private string _Contact_ID;
    /// <summary>
    /// Accessor for Contact_ID
    /// </summary>
    public string Contact_ID
    {
      get { return _Contact_ID; }
      set
      {
        if (value != null && value.Length > 41)
        {
          throw new ArgumentOutOfRangeException("Contact_ID", "Sage.ALLAREL.dbo.AddressBookPersonView.Contact_ID.Length cannot be greater than 41.");
        }
        _Contact_ID = value;
        _Modified = DateTime.UtcNow;
      }
    }
    private string _PersonName;
    /// <summary>
    /// Accessor for PersonName
    /// </summary>
    public string PersonName
    {
      get { return _PersonName; }
      set
      {
        if (value != null && value.Length > 35)
        {
          throw new ArgumentOutOfRangeException("PersonName", "Sage.ALLAREL.dbo.AddressBookPersonView.PersonName.Length cannot be greater than 35.");
        }
        _PersonName = value;
        _Modified = DateTime.UtcNow;
      }
    }
    private string _CompanyName;
    /// <summary>
    /// Accessor for CompanyName
    /// </summary>
    public string CompanyName
    {
      get { return _CompanyName; }
      set
      {
        if (value != null && value.Length > 36)
        {
          throw new ArgumentOutOfRangeException("CompanyName", "Sage.ALLAREL.dbo.AddressBookPersonView.CompanyName.Length cannot be greater than 36.");
        }
        _CompanyName = value;
        _Modified = DateTime.UtcNow;
      }
    }
    private string _Company_Contact_ID;
    /// <summary>
    /// Accessor for Company_Contact_ID
    /// </summary>
    [JsonIgnore]
    public string Company_Contact_ID
    {
      get { return _Company_Contact_ID; }
      set
      {
        if (value != null && value.Length > 41)
        {
          throw new ArgumentOutOfRangeException("Company_Contact_ID", "Sage.ALLAREL.dbo.AddressBookPersonView.Company_Contact_ID.Length cannot be greater than 41.");
        }
        _Company_Contact_ID = value;
        _Modified = DateTime.UtcNow;
      }
    }
    /// <summary>
    /// Provides conversion from Company_Contact_ID when deserializing into this POCO
    /// </summary>
    public  string CompanyContactID
    {
      get
      {
        return this.Company_Contact_ID;
      }
      set
      {
        Company_Contact_ID = value;
      }
    }
    private string _Business_Phone;
    /// <summary>
    /// Accessor for Business_Phone
    /// </summary>
    [JsonIgnore]
    public string Business_Phone
    {
      get { return _Business_Phone; }
      set
      {
        if (value != null && value.Length > 20)
        {
          throw new ArgumentOutOfRangeException("Business_Phone", "Sage.ALLAREL.dbo.AddressBookPersonView.Business_Phone.Length cannot be greater than 20.");
        }
        _Business_Phone = value;
        _Modified = DateTime.UtcNow;
      }
    }
    /// <summary>
    /// Provides conversion from Business_Phone when deserializing into this POCO
    /// </summary>
    public  string BusinessPhone
    {
      get
      {
        return this.Business_Phone;
      }
      set
      {
        Business_Phone = value;
      }
    }
    private string _Department;
    /// <summary>
    /// Accessor for Department
    /// </summary>
    public string Department
    {
      get { return _Department; }
      set
      {
        if (value != null && value.Length > 35)
        {
          throw new ArgumentOutOfRangeException("Department", "Sage.ALLAREL.dbo.AddressBookPersonView.Department.Length cannot be greater than 35.");
        }
        _Department = value;
        _Modified = DateTime.UtcNow;
      }
    }
    private string _Job_Title;
    /// <summary>
    /// Accessor for Job_Title
    /// </summary>
    [JsonIgnore]
    public string Job_Title
    {
      get { return _Job_Title; }
      set
      {
        if (value != null && value.Length > 25)
        {
          throw new ArgumentOutOfRangeException("Job_Title", "Sage.ALLAREL.dbo.AddressBookPersonView.Job_Title.Length cannot be greater than 25.");
        }
        _Job_Title = value;
        _Modified = DateTime.UtcNow;
      }
    }
    /// <summary>
    /// Provides conversion from Job_Title when deserializing into this POCO
    /// </summary>
    public  string JobTitle
    {
      get
      {
        return this.Job_Title;
      }
      set
      {
        Job_Title = value;
      }
    }
    private string _Mobile_Phone;
    /// <summary>
    /// Accessor for Mobile_Phone
    /// </summary>
    [JsonIgnore]
    public string Mobile_Phone
    {
      get { return _Mobile_Phone; }
      set
      {
        if (value != null && value.Length > 20)
        {
          throw new ArgumentOutOfRangeException("Mobile_Phone", "Sage.ALLAREL.dbo.AddressBookPersonView.Mobile_Phone.Length cannot be greater than 20.");
        }
        _Mobile_Phone = value;
        _Modified = DateTime.UtcNow;
      }
    }
    /// <summary>
    /// Provides conversion from Mobile_Phone when deserializing into this POCO
    /// </summary>
    public  string MobilePhone
    {
      get
      {
        return this.Mobile_Phone;
      }
      set
      {
        Mobile_Phone = value;
      }
    }
    private string _Email_Address;
    /// <summary>
    /// Accessor for Email_Address
    /// </summary>
    [JsonIgnore]
    public string Email_Address
    {
      get { return _Email_Address; }
      set
      {
        if (value != null && value.Length > 55)
        {
          throw new ArgumentOutOfRangeException("Email_Address", "Sage.ALLAREL.dbo.AddressBookPersonView.Email_Address.Length cannot be greater than 55.");
        }
        _Email_Address = value;
        _Modified = DateTime.UtcNow;
      }
    }
    /// <summary>
    /// Provides conversion from Email_Address when deserializing into this POCO
    /// </summary>
    public  string EmailAddress
    {
      get
      {
        return this.Email_Address;
      }
      set
      {
        Email_Address = value;
      }
    }
    private string _Contact_name;
    /// <summary>
    /// Accessor for Contact_name
    /// </summary>
    public string Contact_name
    {
      get { return _Contact_name; }
      set
      {
        if (value != null && value.Length > 74)
        {
          throw new ArgumentOutOfRangeException("Contact_name", "Sage.ALLAREL.dbo.AddressBookPersonView.Contact_name.Length cannot be greater than 74.");
        }
        _Contact_name = value;
        _Modified = DateTime.UtcNow;
      }
    }
    #endregion // Property Accessors

    #region Select by _Id
    /// <summary>
    /// Selects all items of type AddressBookPersonView.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦S]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      result._Dirty = false;
      return result;
    }

    /// <summary>
    /// Selects all items of type AddressBookPersonView.
    /// </summary>
    public static List<AddressBookPersonView> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦S]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Selects a single item of type AddressBookPersonView by it's primary key (guid). if the item doesn't exist null is returned.
    /// </summary>
    public static AddressBookPersonView SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("_Id", id);
        string commandText = "[dbo].[AddressBookPersonView¦B¦_Id]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows && reader.Read())
          {
            // load the item using the reader.
            AddressBookPersonView result = new AddressBookPersonView();
            AddressBookPersonView.Read(reader, result);
            return result;
          }
        }
      }
      return null;
    }
    #endregion // Select by _Id
    #region Select By Index PersonName
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'PersonName'.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_By_PersonName(Sage.SQL.Transaction transaction, string PersonName, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("PersonName", PersonName);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦PersonName]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index PersonName
    #region Select By Index CompanyName
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'CompanyName'.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_By_CompanyName(Sage.SQL.Transaction transaction, string CompanyName, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("CompanyName", CompanyName);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦CompanyName]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index CompanyName
    #region Select By Index Company_Contact_ID
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Company_Contact_ID'.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_By_Company_Contact_ID(Sage.SQL.Transaction transaction, string Company_Contact_ID, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Company_Contact_ID", Company_Contact_ID);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Company_Contact_ID]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Company_Contact_ID
    #region Select By Index Business_Phone
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Business_Phone'.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_By_Business_Phone(Sage.SQL.Transaction transaction, string Business_Phone, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Business_Phone", Business_Phone);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Business_Phone]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Business_Phone
    #region Select By Index Department
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Department'.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_By_Department(Sage.SQL.Transaction transaction, string Department, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Department", Department);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Department]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Department
    #region Select By Index Job_Title
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Job_Title'.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_By_Job_Title(Sage.SQL.Transaction transaction, string Job_Title, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Job_Title", Job_Title);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Job_Title]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Job_Title
    #region Select By Index Mobile_Phone
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Mobile_Phone'.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_By_Mobile_Phone(Sage.SQL.Transaction transaction, string Mobile_Phone, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Mobile_Phone", Mobile_Phone);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Mobile_Phone]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Mobile_Phone
    #region Select By Index Email_Address
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Email_Address'.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_By_Email_Address(Sage.SQL.Transaction transaction, string Email_Address, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Email_Address", Email_Address);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Email_Address]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Email_Address
    #region Select By Index Contact_name
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Contact_name'.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_By_Contact_name(Sage.SQL.Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Contact_name", Contact_name);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Contact_name]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Contact_name

    #region Select By Index Contact_ID
    /// <summary>
    /// Selects a single item of type AddressBookPersonView by it's unique index. if the item doesn't exist null is returned.
    /// </summary>
    public static AddressBookPersonView SelectOne_By_Contact_ID(Sage.SQL.Transaction transaction, string Contact_ID)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Contact_ID", Contact_ID);
        command.SetParameter("_Skip", 0);
        command.SetParameter("_Take", 1);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Contact_ID]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows && reader.Read())
          {
            // load the item using the reader.
            AddressBookPersonView result = new AddressBookPersonView();
            AddressBookPersonView.Read(reader, result);
            return result;
          }
        }
      }
      return null;
    }
    #endregion // Select By Index Contact_ID

    #region Select By Index PersonName
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'PersonName'.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_By_PersonName(Sage.SQL.Transaction transaction, string PersonName, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("PersonName", PersonName);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦PersonName]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index PersonName
    #region Select By Index CompanyName
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'CompanyName'.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_By_CompanyName(Sage.SQL.Transaction transaction, string CompanyName, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("CompanyName", CompanyName);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦CompanyName]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index CompanyName
    #region Select By Index Company_Contact_ID
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Company_Contact_ID'.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_By_Company_Contact_ID(Sage.SQL.Transaction transaction, string Company_Contact_ID, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Company_Contact_ID", Company_Contact_ID);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Company_Contact_ID]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Company_Contact_ID
    #region Select By Index Business_Phone
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Business_Phone'.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_By_Business_Phone(Sage.SQL.Transaction transaction, string Business_Phone, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Business_Phone", Business_Phone);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Business_Phone]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Business_Phone
    #region Select By Index Department
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Department'.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_By_Department(Sage.SQL.Transaction transaction, string Department, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Department", Department);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Department]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Department
    #region Select By Index Job_Title
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Job_Title'.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_By_Job_Title(Sage.SQL.Transaction transaction, string Job_Title, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Job_Title", Job_Title);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Job_Title]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Job_Title
    #region Select By Index Mobile_Phone
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Mobile_Phone'.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_By_Mobile_Phone(Sage.SQL.Transaction transaction, string Mobile_Phone, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Mobile_Phone", Mobile_Phone);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Mobile_Phone]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Mobile_Phone
    #region Select By Index Email_Address
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Email_Address'.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_By_Email_Address(Sage.SQL.Transaction transaction, string Email_Address, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Email_Address", Email_Address);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Email_Address]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Email_Address
    #region Select By Index Contact_name
    /// <summary>
    /// Selects all items of type AddressBookPersonView matching the provided index values for Column 'Contact_name'.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_By_Contact_name(Sage.SQL.Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        // pass the arguments of the stored procedure
        command.SetParameter("Contact_name", Contact_name);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        string commandText = "[dbo].[AddressBookPersonView¦B¦Contact_name]";
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(commandText, null))
        {
          if (reader.HasRows)
          {
            AddressBookPersonView.Read(reader, result);
          }
        }
      }
      return result;
    }
    #endregion // Select By Index Contact_name

    #region Selection Methods
    /// <summary>
    /// Selects items of type AddressBookPersonView in the provided order and with the optional skip and take arguments.
    /// </summary>
    public static AddressBookPersonView.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, AddressBookPersonView.WhereTerms whereTerms, AddressBookPersonView.OrderByTerms orderBy)
    {
      AddressBookPersonView.PrimaryKeyContainer result = new AddressBookPersonView.PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          // ensure we have a WhereTerms when calling BindParameters
          whereTerms = new AddressBookPersonView.WhereTerms();
        }
        if (orderBy == null)
        {
          // ensure we have an OrderByTerms
          orderBy = new AddressBookPersonView.OrderByTerms(0, int.MaxValue);
          orderBy.Add("_Id");
        }
        // Detect whether the result set is paged
        bool isPaged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

        whereTerms.BindParameters(command);

        string declarationOfNow = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          declarationOfNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string optionalResultSetCount = string.Empty;
        if (isPaged)
        {
          // Count result set
          optionalResultSetCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[AddressBookPersonView] {0};", whereTerms);
        }
        string commandText = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[AddressBookPersonView.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AddressBookPersonView] {0} {1};\r\nEXEC [dbo].[AddressBookPersonView¦B¦_Ids] @_Ids;", whereTerms, orderBy, declarationOfNow, optionalResultSetCount);
        commandText = transaction.Connection.Database.AdjustCollation(commandText);
        using (Sage.SQL.Reader reader = command.ExecuteQuery(commandText, null))
        {
          if (isPaged)
          {
            if (reader.HasRows && reader.Read())
            {
              orderBy.TotalRowCount = reader.GetInt64(0);
            }
            if (reader.NextResult() && reader.HasRows)
            {
              AddressBookPersonView.Read(reader, result);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              AddressBookPersonView.Read(reader, result);
            }
            orderBy.TotalRowCount = result.Count;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Selects items of type AddressBookPersonView in the provided order and with the optional skip and take arguments.
    /// </summary>
    public static List<AddressBookPersonView> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, AddressBookPersonView.WhereTerms whereTerms, AddressBookPersonView.OrderByTerms orderBy)
    {
      List<AddressBookPersonView> result = new List<AddressBookPersonView>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          // ensure we have a WhereTerms when calling BindParameters
          whereTerms = new AddressBookPersonView.WhereTerms();
        }
        if (orderBy == null)
        {
          // ensure we have an OrderByTerms
          orderBy = new AddressBookPersonView.OrderByTerms(0, int.MaxValue);
          orderBy.Add("_Id");
        }
        // Detect whether the result set is paged
        bool isPaged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

        whereTerms.BindParameters(command);

        string declarationOfNow = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          declarationOfNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string optionalResultSetCount = string.Empty;
        if (isPaged)
        {
          // Count result set
          optionalResultSetCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[AddressBookPersonView] {0};", whereTerms);
        }
        string commandText = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[AddressBookPersonView.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AddressBookPersonView] {0} {1};\r\nEXEC [dbo].[AddressBookPersonView¦B¦_Ids] @_Ids;", whereTerms, orderBy, declarationOfNow, optionalResultSetCount);
        commandText = transaction.Connection.Database.AdjustCollation(commandText);
        using (Sage.SQL.Reader reader = command.ExecuteQuery(commandText, null))
        {
          if (isPaged)
          {
            if (reader.HasRows && reader.Read())
            {
              orderBy.TotalRowCount = reader.GetInt64(0);
            }
            if (reader.NextResult() && reader.HasRows)
            {
              AddressBookPersonView.Read(reader, result);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              AddressBookPersonView.Read(reader, result);
            }
            orderBy.TotalRowCount = result.Count;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Selects items of type AddressBookPersonView ordered using an OrderByTerms. The returned list carries the total row count of the query.
    /// </summary>
    public static AddressBookPersonView.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, AddressBookPersonView.WhereTerms whereTerms, AddressBookPersonView.OrderByTerms orderBy)
    {
      if (orderBy == null)
      {
        orderBy = new AddressBookPersonView.OrderByTerms();
        orderBy.Add(AddressBookPersonView.SQLColumns._Id, OrderByDirection.Ascending);
      }
      return new AddressBookPersonView.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
    }

    /// <summary>
    /// Selects items of type AddressBookPersonView ordered with an OrderByTerms, having been filtered from a list of indexed columns with another criteria, then filtered by WhereTerms.
    /// </summary>
    public static AddressBookPersonView.EnhancedList GridSearch(Sage.SQL.Transaction transaction, AddressBookPersonView.WhereTerms whereTerms, AddressBookPersonView.OrderByTerms orderBy, List<AddressBookPersonView.IndexedSQLColumns> searchColumns, string criteria)
    {
      Regex rx = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
      List<string> matches = (from Match m in rx.Matches(criteria)
                              where m.Groups["match"].Success
                              select m.Groups["match"].Value).ToList();

      // we are searching indexed columns for a text match by slicing the strings into words then building a where clause 
      // similar to: (Index1 contains 'value1' AND Index1 contains 'value2' OR Index2 contains 'value1' AND Index2 contains 'value2'
      AddressBookPersonView.WhereTerms intraColumnWhereTerms = new AddressBookPersonView.WhereTerms(DyadicOperator.Or);
      foreach (AddressBookPersonView.IndexedSQLColumns searchColumn in searchColumns)
      {
        AddressBookPersonView.WhereTerms terms = new AddressBookPersonView.WhereTerms(DyadicOperator.And);
        foreach (string match in matches.Where(x => !string.IsNullOrEmpty(x)))
        {
          terms.Add(searchColumn, ComparisonOperator.Contains, match);
        }
        intraColumnWhereTerms.Add(terms);
      }
      // filter by the requested column searches then finally any provided WhereTerms
      AddressBookPersonView.WhereTerms outerWhereTerms = new AddressBookPersonView.WhereTerms(DyadicOperator.And);
      if (whereTerms != null && whereTerms.ToString().Length > 0)
      {
        outerWhereTerms.Add(whereTerms);
      }
      if (searchColumns.Count > 0 && matches.Any(x => !string.IsNullOrEmpty(x)))
      {
        outerWhereTerms.Add(intraColumnWhereTerms);
      }
      return AddressBookPersonView.SelectEnhancedList_WithCriteriaOrderBy(transaction, outerWhereTerms, orderBy);
    }
    #endregion // Selection Methods
    #region Count Methods
    /// <summary>
    /// Retrieves the number of AddressBookPersonView objects in the database matching the provided WhereTerms.
    /// </summary>
    public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, AddressBookPersonView.WhereTerms whereTerms)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          // ensure we have a WhereTerms when calling BindParameters
          whereTerms = new AddressBookPersonView.WhereTerms();
        }
        whereTerms.BindParameters(command);
        string commandText = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[AddressBookPersonView] {0};", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
        }
        commandText = transaction.Connection.Database.AdjustCollation(commandText);
        return (long)command.ExecuteScalar(commandText, null);
      }
    }
    #endregion // Count Methods
    #region WithCriteria Methods
    /// <summary>
    /// Retrieves a flag indicating whether any objects of type AddressBookPersonView exist in the database matching the provided WithCriteria.
    /// </summary>
    public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, AddressBookPersonView.WhereTerms whereTerms)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          // ensure we have a WhereTerms when calling BindParameters
          whereTerms = new AddressBookPersonView.WhereTerms();
        }
        whereTerms.BindParameters(command);
        string commandText = string.Format("IF (EXISTS(SELECT * FROM [dbo].[AddressBookPersonView] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
        }
        commandText = transaction.Connection.Database.AdjustCollation(commandText);
        return (bool)command.ExecuteScalar(commandText, null);
      }
    }
    #endregion // WithCriteria Methods

    #region Read Methods
    /// <summary>
    /// Loads the columns of the current row into an item, starting at the provided column index, and enrolls the item in the reader's transaction.
    /// </summary>
    public static void Read(Sage.SQL.Reader reader, AddressBookPersonView item, ref int columnIndex)
    {
      item._Id = reader.GetGuid(columnIndex++);
      item._RowVersion = reader.GetByteArray(columnIndex++, 8);
      item.Contact_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      item.PersonName = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      item.CompanyName = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      item.Company_Contact_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      item.Business_Phone = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      item.Department = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      item.Job_Title = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      item.Mobile_Phone = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      item.Email_Address = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      item.Contact_name = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
      columnIndex++;
      reader.Command.Transaction.EnrollRecord(item);
    }

    /// <summary>
    /// Loads the columns of the current row into an item.
    /// </summary>
    public static void Read(Sage.SQL.Reader reader, AddressBookPersonView item)
    {
      int columnIndex = 0;
      AddressBookPersonView.Read(reader, item, ref columnIndex);
    }

    /// <summary>
    /// Loads every remaining row of the reader into a container keyed by primary key.
    /// </summary>
    public static void Read(Sage.SQL.Reader reader, AddressBookPersonView.PrimaryKeyContainer result)
    {
      while (reader.Read())
      {
        int columnIndex = 0;
        AddressBookPersonView item = new AddressBookPersonView();
        item.Database = reader.Command.Transaction.Connection.Database;
        AddressBookPersonView.Read(reader, item, ref columnIndex);
        result.Add(new AddressBookPersonView.PrimaryKey(item._Id), item);
      }
      result._Dirty = false;
    }

    /// <summary>
    /// Loads every remaining row of the reader into a list in the order returned.
    /// </summary>
    public static void Read(Sage.SQL.Reader reader, List<AddressBookPersonView> orderedResult)
    {
      while (reader.Read())
      {
        int columnIndex = 0;
        AddressBookPersonView item = new AddressBookPersonView();
        item.Database = reader.Command.Transaction.Connection.Database;
        AddressBookPersonView.Read(reader, item, ref columnIndex);
        orderedResult.Add(item);
      }
    }
    #endregion // Read Methods

    #region Column Information
    static public string[] SQLColumnNames { get; } = new string[]{"_Id", "_RowVersion", "Contact_ID", "PersonName"
    , "CompanyName", "Company_Contact_ID", "Business_Phone", "Department"
    , "Job_Title", "Mobile_Phone", "Email_Address", "Contact_name"};


    public string[] SQLColumnNamesList
    {
      get
      {
        return AddressBookPersonView.SQLColumnNames;
      }
    }


    /// <summary>
    ///  Provides transportation layer retrieval of SQL column names by MobilePropertyName
    ///  Mobile does not deal in conversion like human created POCOs to the same POCO as the WebClient.
    /// </summary>
    public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
    {
      switch (mobilePropertyName)
      {
        case "CompanyContactID":
          return "Company_Contact_ID";
        case "BusinessPhone":
          return "Business_Phone";
        case "JobTitle":
          return "Job_Title";
        case "MobilePhone":
          return "Mobile_Phone";
        case "EmailAddress":
          return "Email_Address";
        default:
          return mobilePropertyName;
      }
    }

    /// <summary>
    ///  Provides transportation layer retrieval of a flag indicating whether a SQL column is indexed.
    ///  Mobile does not deal in conversion like human created POCOs to the same POCO as the WebClient.
    /// </summary>
    public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
    {
      string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
      switch (sqlColumnName)
      {
        case "Contact_ID":
          return true;
        case "PersonName":
          return true;
        case "CompanyName":
          return true;
        case "Company_Contact_ID":
          return true;
        case "Business_Phone":
          return true;
        case "Department":
          return true;
        case "Job_Title":
          return true;
        case "Mobile_Phone":
          return true;
        case "Email_Address":
          return true;
        case "Contact_name":
          return true;
      }
      return false;
    }

    /// <summary>
    /// Enumeration of the SQL columns used by AddressBookPersonView
    /// </summary>
    public class ColumnInformation
    {
      /// <summary>
      /// Retrieves a SQL Column object with information about the associated SQL table column by name.
      /// </summary>
      public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
      {
        var column = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
        return GetFromEnum(column);
      }

      /// <summary>
      /// Retrieves a SQL Column object with information about the associated SQL table column by enum.
      /// </summary>
      public static Sage.SQL.Column GetFromEnum(SQLColumns column)
      {
        switch (column)
        {
        case SQLColumns._Id:
          return ColumnInformation._Id;
        case SQLColumns._RowVersion:
          return ColumnInformation._RowVersion;
        case SQLColumns.Contact_ID:
          return ColumnInformation.Contact_ID;
        case SQLColumns.PersonName:
          return ColumnInformation.PersonName;
        case SQLColumns.CompanyName:
          return ColumnInformation.CompanyName;
        case SQLColumns.Company_Contact_ID:
          return ColumnInformation.Company_Contact_ID;
        case SQLColumns.Business_Phone:
          return ColumnInformation.Business_Phone;
        case SQLColumns.Department:
          return ColumnInformation.Department;
        case SQLColumns.Job_Title:
          return ColumnInformation.Job_Title;
        case SQLColumns.Mobile_Phone:
          return ColumnInformation.Mobile_Phone;
        case SQLColumns.Email_Address:
          return ColumnInformation.Email_Address;
        case SQLColumns.Contact_name:
          return ColumnInformation.Contact_name;
        default:
          throw new InvalidOperationException("Unknown SQL column Name");
        }
      }

      /// <summary>
      /// Retrieves a SQL Column object with information about the associated SQL table column by enum.
      /// </summary>
      public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
      {
        switch (column)
        {
        case IndexedSQLColumns._Id:
          return ColumnInformation._Id;
        case IndexedSQLColumns.Contact_ID:
          return ColumnInformation.Contact_ID;
        case IndexedSQLColumns.PersonName:
          return ColumnInformation.PersonName;
        case IndexedSQLColumns.CompanyName:
          return ColumnInformation.CompanyName;
        case IndexedSQLColumns.Company_Contact_ID:
          return ColumnInformation.Company_Contact_ID;
        case IndexedSQLColumns.Business_Phone:
          return ColumnInformation.Business_Phone;
        case IndexedSQLColumns.Department:
          return ColumnInformation.Department;
        case IndexedSQLColumns.Job_Title:
          return ColumnInformation.Job_Title;
        case IndexedSQLColumns.Mobile_Phone:
          return ColumnInformation.Mobile_Phone;
        case IndexedSQLColumns.Email_Address:
          return ColumnInformation.Email_Address;
        case IndexedSQLColumns.Contact_name:
          return ColumnInformation.Contact_name;
        default:
          throw new InvalidOperationException("Unknown indexed SQL column Name");
        }
      }

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column Contact_ID = new Sage.SQL.Column("Contact_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column PersonName = new Sage.SQL.Column("PersonName", Sage.SQL.Datatype.NVarchar, true, 0, 35);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column CompanyName = new Sage.SQL.Column("CompanyName", Sage.SQL.Datatype.NVarchar, true, 0, 36);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column Company_Contact_ID = new Sage.SQL.Column("Company_Contact_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column Business_Phone = new Sage.SQL.Column("Business_Phone", Sage.SQL.Datatype.NVarchar, true, 0, 20);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column Department = new Sage.SQL.Column("Department", Sage.SQL.Datatype.NVarchar, true, 0, 35);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column Job_Title = new Sage.SQL.Column("Job_Title", Sage.SQL.Datatype.NVarchar, true, 0, 25);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column Mobile_Phone = new Sage.SQL.Column("Mobile_Phone", Sage.SQL.Datatype.NVarchar, true, 0, 20);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column Email_Address = new Sage.SQL.Column("Email_Address", Sage.SQL.Datatype.NVarchar, true, 0, 55);

      /// <summary>
      /// SQL Column object with information about the associated SQL table column.
      /// </summary>
      static public readonly Sage.SQL.Column Contact_name = new Sage.SQL.Column("Contact_name", Sage.SQL.Datatype.NVarchar, true, 0, 74);
    } // class ColumnInformation

    /// <summary>
    /// Enumeration of the SQL columns used by AddressBookPersonView
    /// </summary>
    public enum SQLColumns
    {
      /// <summary>_Id</summary>
      _Id
      /// <summary>_RowVersion</summary>
      , _RowVersion
      /// <summary>Contact_ID</summary>
      , Contact_ID
      /// <summary>PersonName</summary>
      , PersonName
      /// <summary>CompanyName</summary>
      , CompanyName
      /// <summary>Company_Contact_ID</summary>
      , Company_Contact_ID
      /// <summary>Business_Phone</summary>
      , Business_Phone
      /// <summary>Department</summary>
      , Department
      /// <summary>Job_Title</summary>
      , Job_Title
      /// <summary>Mobile_Phone</summary>
      , Mobile_Phone
      /// <summary>Email_Address</summary>
      , Email_Address
      /// <summary>Contact_name</summary>
      , Contact_name
    }
    #endregion // Column Information

    #region WhereComparisonTerm class
    /// <summary>
    /// A comparison WHERE clause used to filter the results of object queries by SQL table column.
    /// </summary>
    public class WhereTerm : Sage.SQL.WhereTerm
    {
      /// <summary>
      /// Creates an instance of the object with a specific operator, WHERE column, and comparison value(s) where values are passed to a comparison operator e.g. SQL '=', 'BETWEEN', 'CONTAINS', or 'FREETEXT'.
      /// </summary>
      public WhereTerm(string column, string op, params object[] values)
        : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
      { }

      /// <summary>
      /// Creates an instance of the object with a specific operator, WHERE column, and comparison value(s) where values are passed to a comparison operator e.g. SQL '=', 'BETWEEN', 'CONTAINS', or 'FREETEXT'.
      /// </summary>
      public WhereTerm(string column, ComparisonOperator op, params object[] values)
        : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
      { }

      /// <summary>
      /// Creates an instance of the object with a specific operator, WHERE column, and comparison value(s) where values are passed to a comparison operator e.g. SQL '=', 'BETWEEN', 'CONTAINS', or 'FREETEXT'.
      /// </summary>
      public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
        : base(column.ToString(), op, CastColumn(column, values))
      { }

      /// <summary>
      /// Creates an instance of the object with a specific operator, WHERE column, and comparison value(s) where values are passed to a comparison operator e.g. SQL '=', 'BETWEEN', 'CONTAINS', or 'FREETEXT'.
      /// </summary>
      public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values)
        : base(column, op, values)
      { }
    }

    public enum IndexedSQLColumns
    {
      _Id
      , Contact_ID
      , PersonName
      , CompanyName
      , Company_Contact_ID
      , Business_Phone
      , Department
      , Job_Title
      , Mobile_Phone
      , Email_Address
      , Contact_name
    }

    private static object[] CastColumn(IndexedSQLColumns column, object[] values)
    {
      List<object> convertedValues = new List<object>(values.Length);
		  foreach (object value in values)
		  {
        switch (column)
        {
        case IndexedSQLColumns.Contact_ID:
          convertedValues.Add(Convert.ToString(value));
          break;
        case IndexedSQLColumns.PersonName:
          convertedValues.Add(Convert.ToString(value));
          break;
        case IndexedSQLColumns.CompanyName:
          convertedValues.Add(Convert.ToString(value));
          break;
        case IndexedSQLColumns.Company_Contact_ID:
          convertedValues.Add(Convert.ToString(value));
          break;
        case IndexedSQLColumns.Business_Phone:
          convertedValues.Add(Convert.ToString(value));
          break;
        case IndexedSQLColumns.Department:
          convertedValues.Add(Convert.ToString(value));
          break;
        case IndexedSQLColumns.Job_Title:
          convertedValues.Add(Convert.ToString(value));
          break;
        case IndexedSQLColumns.Mobile_Phone:
          convertedValues.Add(Convert.ToString(value));
          break;
        case IndexedSQLColumns.Email_Address:
          convertedValues.Add(Convert.ToString(value));
          break;
        case IndexedSQLColumns.Contact_name:
          convertedValues.Add(Convert.ToString(value));
          break;
        default:
          convertedValues.Add(value);
          break;
        }
	    }
		  return convertedValues.ToArray();
    }

    private static object[] CastColumn(SQLColumns column, object[] values)
    {
      List<object> convertedValues = new List<object>(values.Length);
		  foreach (object value in values)
		  {
        switch (column)
        {
        case SQLColumns._Id:
          convertedValues.Add(System.Guid.Parse(value.ToString()));
          break;
        case SQLColumns.Contact_ID:
          convertedValues.Add(Convert.ToString(value));
          break;
        case SQLColumns.PersonName:
          convertedValues.Add(Convert.ToString(value));
          break;
        case SQLColumns.CompanyName:
          convertedValues.Add(Convert.ToString(value));
          break;
        case SQLColumns.Company_Contact_ID:
          convertedValues.Add(Convert.ToString(value));
          break;
        case SQLColumns.Business_Phone:
          convertedValues.Add(Convert.ToString(value));
          break;
        case SQLColumns.Department:
          convertedValues.Add(Convert.ToString(value));
          break;
        case SQLColumns.Job_Title:
          convertedValues.Add(Convert.ToString(value));
          break;
        case SQLColumns.Mobile_Phone:
          convertedValues.Add(Convert.ToString(value));
          break;
        case SQLColumns.Email_Address:
          convertedValues.Add(Convert.ToString(value));
          break;
        case SQLColumns.Contact_name:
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
    /// Collection of WhereTerm objects used to filter the results of an object query by column.
    /// </summary>
    public class WhereTerms : List<AddressBookPersonView.WhereTerm>
    {
      #region Fields
      private DyadicOperator dyadic = DyadicOperator.And;
      private List<AddressBookPersonView.WhereTerms> innerTerms = new List<AddressBookPersonView.WhereTerms>();
      #endregion // Fields

      #region Constructors
      /// <summary>
      /// Create a Where expression by term using an operator that will separate the terms in the clause. Sage.SQL.DyadicOperator.And is the default.
      /// </summary>
      public WhereTerms() : base() {}

      /// <summary>
      /// Create a Where expression by term using an operator that will separate the terms in the clause.
      /// </summary>
      public WhereTerms(string dyadicOperator) : base()
      {
        dyadic = (DyadicOperator)dyadicOperator;
      }

      /// <summary>
      /// Create a Where expression by term using an operator that will separate the terms in the clause.
      /// </summary>
      public WhereTerms(DyadicOperator dyadicOperator) : base()
      {
        dyadic = dyadicOperator;
      }
      #endregion // Constructors

      #region Methods
      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions with values that are compared against a specific SQL column using a comparison operator.
      /// </summary>
      public void Add(string columnName, string op, params object[] values)
      {
        this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
      }

      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions with values that are compared against a specific SQL column using a comparison operator.
      /// </summary>
      public void Add(string columnName, ComparisonOperator op, params object[] values)
      {
        this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
      }

      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions with values that are compared against a specific SQL column using a comparison operator.
      /// </summary>
      public void Add(string columnName, string op, bool caseSensitive, params object[] values)
      {
        this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
      }

      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions with values that are compared against a specific SQL column using a comparison operator.
      /// </summary>
      public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
      }

      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions with values that are compared against a specific SQL column using a comparison operator.
      /// </summary>
      public void Add(IndexedSQLColumns column, string op, params object[] values)
      {
        this.Add(column, (ComparisonOperator)op, false, values);
      }

      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions with values that are compared against a specific SQL column using a comparison operator.
      /// </summary>
      public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
      {
        this.Add(column, op, false, values);
      }

      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions with values that are compared against a specific SQL column using a comparison operator.
      /// </summary>
      public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
      {
        this.Add(column, (ComparisonOperator)op, caseSensitive, values);
      }

      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions with values that are compared against a specific SQL column using a comparison operator.
      /// </summary>
      public new void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        AddressBookPersonView.WhereTerm term = new AddressBookPersonView.WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
        term.CaseSensitive = caseSensitive;
        base.Add(term);
      }

      /// <summary>
      /// Adds a nested WhereTerms clause.
      /// </summary>
      public new void Add(AddressBookPersonView.WhereTerms inner)
      {
        innerTerms.Add(inner);
      }

      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions that performs text matching across an array of SQL columns.
      /// </summary>
      public void SearchColumns(string criteria, bool caseSensitive, params AddressBookPersonView.IndexedSQLColumns[] columns)
      {
        AddressBookPersonView.WhereTerms orTerms = new AddressBookPersonView.WhereTerms(DyadicOperator.Or);
        foreach (AddressBookPersonView.IndexedSQLColumns column in columns)
        {
          orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(orTerms);
      }

      /// <summary>
      /// Adds a comparison WhereTerm to the collection of where clause expressions that performs text matching across an array of SQL columns.
      /// </summary>
      public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
      {
        AddressBookPersonView.WhereTerms orTerms = new AddressBookPersonView.WhereTerms(DyadicOperator.Or);
        foreach (string column in columns)
        {
          orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(orTerms);
      }

      /// <summary>
      /// Search all columns
      /// </summary>
      public void SearchAllColumns(string criteria, bool caseSensitive)
      {
        AddressBookPersonView.WhereTerms orTerms = new AddressBookPersonView.WhereTerms(DyadicOperator.Or);
        foreach (IndexedSQLColumns column in Enum.GetValues(typeof(AddressBookPersonView.IndexedSQLColumns)))
        {
          orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        Add(orTerms);
      }

      public override string ToString()
      {
        if (this.Count == 0 && innerTerms.Count == 0)
        {
          return string.Empty;
        }
        return string.Format("WHERE (({0}))", CreateClause());
      }

      public string CreateClause()
      {
		    List<string> arrClause = new List<string>();
  			foreach (WhereTerm term in this)
	  		{
          arrClause.Add(term.ToString());
		  	}
        foreach (AddressBookPersonView.WhereTerms inner in innerTerms)
        {
          arrClause.Add(inner.CreateClause());
        }
        return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), arrClause));
      }

      public void BindParameters(Sage.SQL.Command command)
      {
        foreach (WhereTerm term in this)
        {
          term.BindParameters(command);
        }
        foreach (AddressBookPersonView.WhereTerms inner in innerTerms)
        {
          inner.BindParameters(command);
        }
      }

      /// <summary>
      /// Indicates whether or not any WhereTerms are relying on the SQL statement to declare @Now and @NowDate before the inline SQL query is executed.
      /// </summary>
      public bool NeedsDateNow()
      {
		    foreach (WhereTerm term in this)
		    {
          if (term.NeedsDateNowDeclaration())
            return true;
		    }
        foreach (AddressBookPersonView.WhereTerms inner in innerTerms)
        {
          if (inner.NeedsDateNow())
            return true;
        }
        return false;
      }
      #endregion // Methods
    } // class WhereTerms
    #endregion // WhereComparisonTerm class

    #region OrderByTerm class
    /// <summary>
    /// An order-by expression used to sort the results of object queries by SQL table column.
    /// </summary>
    public class OrderByTerm : Sage.SQL.OrderByTerm
    {
      /// <summary>
      /// Create an instance of an OrderByTerm by column name using a string to determine whether the direction should be ascending or descending.
      /// </summary>
      public OrderByTerm(string columnName, string direction)
        : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
      { }

      /// <summary>
      /// Create an instance of an OrderByTerm by column enum using a string to determine whether the direction should be ascending or descending.
      /// </summary>
      public OrderByTerm(SQLColumns column, string direction)
        : base(column.ToString(), direction)
      { }

      /// <summary>
      /// Create an instance of an OrderByTerm by column name using an enum to determine whether the direction should be ascending or descending.
      /// </summary>
      public OrderByTerm(string columnName, OrderByDirection direction)
        : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
      { }

      /// <summary>
      /// Create an instance of an OrderByTerm by column enum using an enum to determine whether the direction should be ascending or descending.
      /// </summary>
      public OrderByTerm(SQLColumns column, OrderByDirection direction)
        : base(column.ToString(), direction)
      { }
    }
    #endregion // OrderByTerm class

    #region OrderByTerms class
    /// <summary>
    /// A list of order-by expressions used to sort the results of object queries.
    /// </summary>
    public class OrderByTerms : List<AddressBookPersonView.OrderByTerm>
    {
      /// <summary>
      /// Default constructor.
      /// </summary>
      public OrderByTerms() : base()
      {
        Skip = 0;
        Take = int.MaxValue;
        TotalRowCount = 0;
      }

      /// <summary>
      /// Default constructor with skip and take.
      /// </summary>
      public OrderByTerms(int skip, int take) : base()
      {
        Skip = skip;
        Take = take;
      }

      /// <summary>
      /// The skip to be provided to the stored procedure during selection. Controls pagination.
      /// </summary>
      public int Skip { get; set; }

      /// <summary>
      /// The take to be provided to the stored procedure during selection. Controls pagination.
      /// </summary>
      public int Take { get; protected set; }

      /// <summary>
      /// The total number of objects in the SQL table after filtering by the WhereTerms and ignoring paging from Skip and Take.
      /// </summary>
      public long TotalRowCount { get; set; }

      /// <summary>
      /// Adds an expression to the list of order-by terms using the ascending sort order.
      /// </summary>
      public void Add(string columnName)
      {
        Add(columnName, OrderByDirection.Ascending);
      }

      /// <summary>
      /// Adds an expression to the list of order-by terms.
      /// </summary>
      public void Add(string columnName, string direction)
      {
        Add(new AddressBookPersonView.OrderByTerm(columnName, direction));
      }

      /// <summary>
      /// Adds an expression to the list of order-by terms.
      /// </summary>
      public void Add(AddressBookPersonView.SQLColumns column, string direction = "ASC")
      {
        Add(new AddressBookPersonView.OrderByTerm(column, direction));
      }

      /// <summary>
      /// Adds an expression to the list of order-by terms.
      /// </summary>
      public void Add(string columnName, OrderByDirection direction)
      {
        Add(new AddressBookPersonView.OrderByTerm(columnName, direction));
      }

      /// <summary>
      /// Adds an expression to the list of order-by terms using an enum.
      /// </summary>
      public void Add(AddressBookPersonView.SQLColumns column, OrderByDirection direction)
      {
        Add(new AddressBookPersonView.OrderByTerm(column, direction));
      }

      public override string ToString()
      {
        if (this.Count == 0)
        {
          return string.Empty;
        }
        string clause = string.Format("ORDER BY {0}", string.Join<AddressBookPersonView.OrderByTerm>(", ", ToArray()));
        if (Skip != 0 || Take != int.MaxValue)
        {
          clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
        }
        return clause;
      }
    }
    #endregion // OrderByTerms class

    /// <summary>
    /// A sub-table of a Record type used to by queries.
    /// </summary>
    public class SubTable : Sage.SQL.Table
    {
      /// <summary>
      /// The constructor.
      /// </summary>
      public SubTable(string name) : base(name)
      { }

      /// <summary>
      /// A convenience method to convert a string into a table.
      /// </summary>
      public static implicit operator SubTable(string subTableName)
      {
        return new SubTable(subTableName);
      }
    } // class SubTable
  } // class AddressBookPersonView
} // namespace Sage.ALLAREL.dbo
