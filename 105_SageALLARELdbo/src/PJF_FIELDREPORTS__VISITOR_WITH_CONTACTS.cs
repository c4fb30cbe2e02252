namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json;
    using Sage.ExtensionMethods;
    using Sage.PersistentStorage.Interfaces;
    using Sage.Threading;
    using Sage.Threading.Tasks;

    using SQL = Sage.SQL;


    ///<summary>
    /// This class is responsible for all the database operations for all records of the type
    ///<see cref="PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS"/>.
    ///</summary>
    /// <remarks>Note that parameter values will be truncated if the associated database columns are
    /// too narrow, see: ms-help://MS.SQLCC.v11/MS.SQLSVR.v11.en/s10de6/html/9d7279f1-e2e5-4cf7-9a8b-a43b23b75731.htm</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS : SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        /// <summary>
        /// Gets the Metadata Task Permissions for this type
        /// </summary>
        static readonly string[] metaDataTaskPermissions = new[]
        {
            "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦UnitTest",
            "MP > Field Reports"
        };
        /// <summary>
        /// Gets the SQLColumnNames as a System.String[]
        /// </summary>
        public static string[] SQLColumnNames { get; } = new[] { "_Id", "_RowVersion", "Visitor_Index", "Field_Report_Index", "Arrival_Time", "Departure_Time", "Visitor_Names", "FR_VST_UD_Txt", "FR_VST_UD_Dt", "FR_VST_UD_Chk", "FR_VST_UD_Num", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Row_ID", "Row_Version", "Visitor_Notes", "Internal_Follow_Up_Contact_Name", "Internal_Follow_Up_Contact_ID", "Person_Visited_Contact_ID", "Person_Visited_Contact_Name", "Visiting_Company_Contact_ID", "Visiting_Company_Contact_Name", "_AttachmentsCount" };
        /// <summary>
        /// Represents the table name and column names
        /// </summary>
        public enum SQLColumns : int
        {
            _Id,
            _RowVersion,
            Visitor_Index,
            Field_Report_Index,
            Arrival_Time,
            Departure_Time,
            Visitor_Names,
            FR_VST_UD_Txt,
            FR_VST_UD_Dt,
            FR_VST_UD_Chk,
            FR_VST_UD_Num,
            Operator_Stamp,
            Date_Stamp,
            Time_Stamp,
            Row_ID,
            Row_Version,
            Visitor_Notes,
            Internal_Follow_Up_Contact_Name,
            Internal_Follow_Up_Contact_ID,
            Person_Visited_Contact_ID,
            Person_Visited_Contact_Name,
            Visiting_Company_Contact_ID,
            Visiting_Company_Contact_Name,
            _AttachmentsCount
        }// SQLColumns

        /// <summary>
        /// Represents indexed SQL columns
        /// </summary>
        public enum IndexedSQLColumns : int
        {
            _Id,
            Visitor_Index,
            Field_Report_Index,
            Arrival_Time,
            Departure_Time,
            Visitor_Names,
            FR_VST_UD_Txt,
            FR_VST_UD_Dt,
            FR_VST_UD_Chk,
            FR_VST_UD_Num,
            Row_ID,
            Internal_Follow_Up_Contact_ID,
            Person_Visited_Contact_Name,
            Visiting_Company_Contact_Name
        }//IndexedSQLColumns

        /// <summary>
        ///  This class represents the record's primary key.
        /// </summary>
        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
        {
            /// <summary>
            /// Initializes a new instance of the PrimaryKey class.
            /// </summary>
            public PrimaryKey(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKey other) : base(other)
            {
            }
            /// <summary>
            /// Initializes a new instance of the PrimaryKey class.
            /// </summary>
            public PrimaryKey(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item) : base(item)
            {
            }

            /// <summary>
            /// Initializes a new instance of the PrimaryKey class.
            /// </summary>
            public PrimaryKey(System.Guid id) : base(id)
            {
            }
            /// <summary>
            /// Provides an implicit conversion from System.Guid to PrimaryKey.
            /// </summary>
            public static implicit operator PrimaryKey(System.Guid id)
            {
                return new PrimaryKey(id);
            }
            /// <summary>
            ///  Provides an implicit conversion from PrimaryKey to System.Guid.
            /// </summary>
            public static implicit operator System.Guid(PrimaryKey key)
            {
                return key.Id;
            }
            /// <summary>
            ///  Provides an implicit conversion from PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS to PrimaryKey.
            /// </summary>
            public static implicit operator PrimaryKey(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
                return new PrimaryKey(item._Id);
            }
        }//PrimaryKey

        /// <summary>
        ///  This class represents a collection of PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS objects that are keyed together using their primary keys.
        /// </summary>
        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKey, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>
        {
            private System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> _deleted = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            private bool _dirty = false;
            /// <summary>
            /// Initializes a new instance of the PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer class.
            /// </summary>
            public PrimaryKeyContainer()
            {
            }

            /// <summary>
            /// Converts a PrimaryKeyContainer to a List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>.
            /// </summary>
            public System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> ToList()
            {
                return this.Values.ToList();
            }
            /// <summary>
            /// Gets or sets the TotalCount value for this container.
            /// </summary>
            public int? TotalCount { get; set; }
            /// <summary>
            /// Gets or sets the dirty state of this container.
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    if (this.Values.Any(_ => _._Dirty)) return true;
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }

            /// <summary>
            /// Enrolls all the PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS objects in the given Transaction.
            /// </summary>
            public void EnrollInTransaction(Sage.SQL.Transaction transaction)
            {
                foreach(var record in Values)
                {
                    transaction.EnrollRecord(record);
                }
            }

            /// <summary>
            /// Adds a PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS object using its key value.
            /// </summary>
            public void Add(PrimaryKey key, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
                base.Add(key, item);
                _dirty = true;
            }
            /// <summary>
            /// Adds a PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS object.
            /// </summary>
            public void Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }

            /// <summary>
            /// Removes all keys and values from the PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer.
            /// </summary>
            public new void Clear()
            {
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }

            /// <summary>
            /// Removes the value with the specified key from the Dictionary<PrimaryKey, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>.
            /// </summary>
            public new bool Remove(PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }//PrimaryKeyContainer

        /// <summary>
        /// This class represents an enhanced generic list of PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            /// <summary>
            /// Provides access to the underlying List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>.
            /// </summary>
            public readonly System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> list = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();

            /// <summary>
            ///  Initializes a new instance of the PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList class.
            /// </summary>
            public EnhancedList()
            {
            }

            /// <summary>
            ///  Initializes a new instance of the PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList class with the given initial capacity.
            /// </summary>
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }
            /// <summary>
            ///  Initializes a new instance of the PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList class from an existing List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>
            /// </summary>
            public EnhancedList(System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> other)
            {
                list = other;
            }

            /// <summary>
            /// Adds a PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS object to the end of the list.
            /// </summary>
            public void Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
               list.Add(item);
            }

            /// <summary>
            /// Adds the elements of the specified collection to the end of the list.
            /// </summary>
            public void AddRange(System.Collections.Generic.IEnumerable<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> items)
            {
                list.AddRange(items);
            }

            /// <summary>
            /// Use the default comparer to search the entire sorted list for an element
            ///    and returns the zero-based index of the object within the entire sorted list.
            /// </summary>
            public int BinarySearch(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
                return list.BinarySearch(item);
            }

            /// <summary>
            /// Use the specified comparer to search the entire sorted list for an element
            ///    and returns the zero-based index of the object within the entire sorted list.
            /// </summary>
            public int BinarySearch(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item, IComparer<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            /// <summary>
            /// Use the specified comparer to search a range of elements in the sorted list for an element
            ///    and returns the zero-based index of the object.
            /// </summary>
            public int BinarySearch(int index, int count, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item, IComparer<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }

            /// <summary>
            /// Gets or sets the total number of elements the internal data structure can hold without resizing.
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
            /// Removes all elements from the list.
            /// </summary>
            public void Clear()
            {
                list.Clear();
            }

            /// <summary>
            /// Determines whether the list contains a specific element.
            /// </summary>
            public bool Contains(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
                return list.Contains(item);
            }

            /// <summary>
            /// Copies the entire list to a compatible one-dimensional array.
            /// </summary>
            public void CopyTo(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS[] array)
            {
                list.CopyTo(array);
            }

            /// <summary>
            /// Copies the entire list to a compatible one-dimensional array, starting at the specified index of the target array.
            /// </summary>
            public void CopyTo(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            /// <summary>
            /// Copies a range of elements to a compatible one-dimensional array, starting at the specified index of the target array.
            /// </summary>
            public void CopyTo(int index, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }

            /// <summary>
            /// Gets the number of elements actually contained in the list.
            /// </summary>
            public int Count
            {
                get
                {
                    return list.Count;
                }
            }

            /// <summary>
            /// Determines whether the list contains elements that match the conditions defined by the specified predicate.
            /// </summary>
            public bool Exists(System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.Exists(match);
            }

            /// <summary>
            /// Searches for an element that matches the conditions defined by the specified predicate,
            ///    and returns the first occurrence within the entire list.
            /// </summary>
            public PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS Find(System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.Find(match);
            }

            /// <summary>
            /// Retrieves all the elements that match the conditions defined by the specified predicate.
            /// </summary>
            public System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> FindAll(System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.FindAll(match);
            }

            /// <summary>
            /// Searches for an element that matches the conditions defined by the specified predicate,
            ///    and returns the zero-based index of the first occurrence within the entire list.
            /// </summary>
            public int FindIndex(System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.FindIndex(match);
            }

            /// <summary>
            /// Searches for an element that matches the conditions defined by the specified predicate,
            ///    and returns the zero-based index of the first occurrence within the range of elements in the list that extends from
            ///    the specified index to the last element.
            /// </summary>
            public int FindIndex(int startIndex, System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.FindIndex(startIndex, match);
            }

            /// <summary>
            /// Searches for an element that matches the conditions defined by the specified predicate,
            ///    and returns the zero-based index of the first occurrence within the range of elements in the list that starts at the
            ///    specified index and contains the specified number of elements.
            /// </summary>
            public int FindIndex(int startIndex, int count, System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            /// <summary>
            /// Searches for an element that matches the conditions defined by the specified predicate,
            ///    and returns the last occurrence within the entire list.
            /// </summary>
            public PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS FindLast(System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.FindLast(match);
            }

            /// <summary>
            /// Searches for an element that matches the conditions defined by the specified predicate,
            ///    and returns the zero-based index of the last occurrence within the entire list.
            /// </summary>
            public int FindLastIndex(System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.FindLastIndex(match);
            }

            /// <summary>
            /// Searches for an element that matches the conditions defined by the specified predicate,
            ///    and returns the zero-based index of the last occurrence within the range of elements in the list that extends from the first
            ///    element to the specified index.
            /// </summary>
            public int FindLastIndex(int startIndex, System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            /// <summary>
            /// Searches for an element that matches the conditions defined by the specified predicate,
            ///    and returns the zero-based index of the last occurrence within the range of elements in the list that contains the specified
            ///    number of elements and ends at the specified index.
            /// </summary>
            public int FindLastIndex(int startIndex, int count, System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            /// <summary>
            /// Performs the specified action on each element of the list.
            /// </summary>
            public void ForEach(System.Action<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> action)
            {
                list.ForEach(action);
            }

            /// <summary>
            /// Returns an enumerator that iterates through the list.
            /// </summary>
            public System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            /// <summary>
            /// Creates a shallow copy of a range of elements in the source list.
            /// </summary>
            public System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            /// <summary>
            /// Searches for the specified object and returns the zero-based index of the
            ///    first occurrence within the entire list.
            /// </summary>
            public int IndexOf(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
                return list.IndexOf(item);
            }

            /// <summary>
            /// Searches for the specified object and returns the zero-based index of the
            ///    first occurrence within the range of elements in the list that extends from the specified index
            ///    to the last element.
            /// </summary>
            public int IndexOf(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item, int index)
            {
                return list.IndexOf(item, index);
            }

            /// <summary>
            /// Searches for the specified object and returns the zero-based index of the
            ///    first occurrence within the range of elements in the list that starts at the specified index
            ///    and contains the specified number of elements.
            /// </summary>
            public int IndexOf(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            /// <summary>
            /// Inserts an element into the list at the specified index.
            /// </summary>
            public void Insert(int index, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
                list.Insert(index, item);
            }

            /// <summary>
            /// Inserts the elements of a collection into the list at the specified index.
            /// </summary>
            public void InsertRange(int index, System.Collections.Generic.IEnumerable<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> collection)
            {
                list.InsertRange(index, collection);
            }

            /// <summary>
            /// Searches for the specified object and returns the zero-based index of the last occurrence within
            ///    the entire list.
            /// </summary>
            public int LastIndexOf(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
                return list.LastIndexOf(item);
            }

            /// <summary>
            /// Searches for the specified object and returns the zero-based index of the last occurrence within
            ///    the range of elements in the list that extends from the first element to the specified index.
            /// </summary>
            public int LastIndexOf(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            /// <summary>
            /// Searches for the specified object and returns the zero-based index of the last occurrence within
            ///    the range of elements in the list that contains the specified number of elements and ends at the
            ///    specified index.
            /// </summary>
            public int LastIndexOf(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            /// <summary>
            /// Removes the first occurrence of a specific object from the list.
            /// </summary>
            public bool Remove(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
            {
                return list.Remove(item);
            }

            /// <summary>
            /// Removes the all the elements that match the conditions defined by the specified predicate.
            /// </summary>
            public int RemoveAll(System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.RemoveAll(match);
            }

            /// <summary>
            /// Removes the element at the specified index of the list.
            /// </summary>
            public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }

            /// <summary>
            /// Removes a range of elements from the list.
            /// </summary>
            public void RemoveRange(int index, int count)
            {
                list.RemoveRange(index, count);
            }

            /// <summary>
            /// Reverses the order of the elements in the entire list.
            /// </summary>
            public void Reverse()
            {
                list.Reverse();
            }

            /// <summary>
            /// Reverses the order of the elements in the specified range.
            /// </summary>
            public void Reverse(int index, int count)
            {
                list.Reverse(index, count);
            }

            /// <summary>
            /// Sorts the elements in the entire list.
            /// </summary>
            public void Sort()
            {
                list.Sort();
            }

            /// <summary>
            /// Sorts the entire list using the specified System.Comparison<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>.
            /// </summary>
            public void Sort(System.Comparison<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> comparison)
            {
                list.Sort(comparison);
            }

            /// <summary>
            /// Sorts the elements in the entire list using the specified comparer.
            /// </summary>
            public void Sort(IComparer<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> comparer)
            {
                list.Sort(comparer);
            }

            /// <summary>
            /// Sorts the elements in a range of elements in list using the specified comparer.
            /// </summary>
            public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> comparer)
            {
                list.Sort(index, count, comparer);
            }

            /// <summary>
            /// Copies the elements of the list to a new array.
            /// </summary>
            public PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS[] ToArray()
            {
                return list.ToArray();
            }

            /// <summary>
            /// Sets the capacity to the actual number of elements in the list, if that number is less than 90
            ///    percent of current capacity.
            /// </summary>
            public void TrimExcess()
            {
                list.TrimExcess();
            }

            /// <summary>
            /// Determines whether every element in the list matches the conditions defined by the specified predicate.
            /// </summary>
            public bool TrueForAll(System.Predicate<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> match)
            {
                return list.TrueForAll(match);
            }
            
            /// <summary>
            /// Converts an EnhancedList to a List.
            /// </summary>
            public static implicit operator List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>(EnhancedList eList)
            {
                return eList.list;
            }
            
            /// <summary>
            /// Gets or sets the total number of rows containing in the database for a given search criteria.
            /// </summary>
            public long TotalRowCount {get;set;}

        }//EnhancedList

        /// <summary>
        ///  This class maps SQLColumns enum values to Column objects.
        /// </summary>
        public class ColumnInformation
        {
            /// <summary>
            /// Gets the Column by a column name.
            /// </summary>
            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            /// <summary>
            /// Gets the Column by SQLColumns enum value.
            /// </summary>
            public static Sage.SQL.Column GetFromEnum(SQLColumns column)
            {
                switch(column)
                {
                case SQLColumns._Id:
                    return _Id;
                case SQLColumns._RowVersion:
                    return _RowVersion;
                case SQLColumns.Visitor_Index:
                    return Visitor_Index;
                case SQLColumns.Field_Report_Index:
                    return Field_Report_Index;
                case SQLColumns.Arrival_Time:
                    return Arrival_Time;
                case SQLColumns.Departure_Time:
                    return Departure_Time;
                case SQLColumns.Visitor_Names:
                    return Visitor_Names;
                case SQLColumns.FR_VST_UD_Txt:
                    return FR_VST_UD_Txt;
                case SQLColumns.FR_VST_UD_Dt:
                    return FR_VST_UD_Dt;
                case SQLColumns.FR_VST_UD_Chk:
                    return FR_VST_UD_Chk;
                case SQLColumns.FR_VST_UD_Num:
                    return FR_VST_UD_Num;
                case SQLColumns.Operator_Stamp:
                    return Operator_Stamp;
                case SQLColumns.Date_Stamp:
                    return Date_Stamp;
                case SQLColumns.Time_Stamp:
                    return Time_Stamp;
                case SQLColumns.Row_ID:
                    return Row_ID;
                case SQLColumns.Row_Version:
                    return Row_Version;
                case SQLColumns.Visitor_Notes:
                    return Visitor_Notes;
                case SQLColumns.Internal_Follow_Up_Contact_Name:
                    return Internal_Follow_Up_Contact_Name;
                case SQLColumns.Internal_Follow_Up_Contact_ID:
                    return Internal_Follow_Up_Contact_ID;
                case SQLColumns.Person_Visited_Contact_ID:
                    return Person_Visited_Contact_ID;
                case SQLColumns.Person_Visited_Contact_Name:
                    return Person_Visited_Contact_Name;
                case SQLColumns.Visiting_Company_Contact_ID:
                    return Visiting_Company_Contact_ID;
                case SQLColumns.Visiting_Company_Contact_Name:
                    return Visiting_Company_Contact_Name;
                case SQLColumns._AttachmentsCount:
                    return _AttachmentsCount;
                default:
                    throw new System.InvalidOperationException("Unknown SQL column Name");
                }
            }

            /// <summary>
            /// Gets the Column by IndexedSQLColumns enum value.
            /// </summary>
            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch(column)
                {
                case IndexedSQLColumns._Id:
                    return _Id;
                case IndexedSQLColumns.Visitor_Index:
                    return Visitor_Index;
                case IndexedSQLColumns.Field_Report_Index:
                    return Field_Report_Index;
                case IndexedSQLColumns.Arrival_Time:
                    return Arrival_Time;
                case IndexedSQLColumns.Departure_Time:
                    return Departure_Time;
                case IndexedSQLColumns.Visitor_Names:
                    return Visitor_Names;
                case IndexedSQLColumns.FR_VST_UD_Txt:
                    return FR_VST_UD_Txt;
                case IndexedSQLColumns.FR_VST_UD_Dt:
                    return FR_VST_UD_Dt;
                case IndexedSQLColumns.FR_VST_UD_Chk:
                    return FR_VST_UD_Chk;
                case IndexedSQLColumns.FR_VST_UD_Num:
                    return FR_VST_UD_Num;
                case IndexedSQLColumns.Row_ID:
                    return Row_ID;
                case IndexedSQLColumns.Internal_Follow_Up_Contact_ID:
                    return Internal_Follow_Up_Contact_ID;
                case IndexedSQLColumns.Person_Visited_Contact_Name:
                    return Person_Visited_Contact_Name;
                case IndexedSQLColumns.Visiting_Company_Contact_Name:
                    return Visiting_Company_Contact_Name;
                default:
                    throw new System.InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
            /// <summary>
            /// Gets column object which represents the _Id column
            /// </summary>
            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", SQL.Datatype.UniqueIdentifier);
            /// <summary>
            /// Gets column object which represents the _RowVersion column
            /// </summary>
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", SQL.Datatype.VarBinary);
            /// <summary>
            /// Gets column object which represents the Visitor_Index column
            /// </summary>
            public static readonly Sage.SQL.Column Visitor_Index = new Sage.SQL.Column("Visitor_Index", SQL.Datatype.Int, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Field_Report_Index column
            /// </summary>
            public static readonly Sage.SQL.Column Field_Report_Index = new Sage.SQL.Column("Field_Report_Index", SQL.Datatype.Int, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Arrival_Time column
            /// </summary>
            public static readonly Sage.SQL.Column Arrival_Time = new Sage.SQL.Column("Arrival_Time", SQL.Datatype.NVarchar, size:55, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Departure_Time column
            /// </summary>
            public static readonly Sage.SQL.Column Departure_Time = new Sage.SQL.Column("Departure_Time", SQL.Datatype.NVarchar, size:55, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Visitor_Names column
            /// </summary>
            public static readonly Sage.SQL.Column Visitor_Names = new Sage.SQL.Column("Visitor_Names", SQL.Datatype.NVarchar, size:205, isNullable:true);
            /// <summary>
            /// Gets column object which represents the FR_VST_UD_Txt column
            /// </summary>
            public static readonly Sage.SQL.Column FR_VST_UD_Txt = new Sage.SQL.Column("FR_VST_UD_Txt", SQL.Datatype.NVarchar, size:105, isNullable:true);
            /// <summary>
            /// Gets column object which represents the FR_VST_UD_Dt column
            /// </summary>
            public static readonly Sage.SQL.Column FR_VST_UD_Dt = new Sage.SQL.Column("FR_VST_UD_Dt", SQL.Datatype.DateTime2, isNullable:true);
            /// <summary>
            /// Gets column object which represents the FR_VST_UD_Chk column
            /// </summary>
            public static readonly Sage.SQL.Column FR_VST_UD_Chk = new Sage.SQL.Column("FR_VST_UD_Chk", SQL.Datatype.Bit, isNullable:true);
            /// <summary>
            /// Gets column object which represents the FR_VST_UD_Num column
            /// </summary>
            public static readonly Sage.SQL.Column FR_VST_UD_Num = new Sage.SQL.Column("FR_VST_UD_Num", SQL.Datatype.Decimal, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Operator_Stamp column
            /// </summary>
            public static readonly Sage.SQL.Column Operator_Stamp = new Sage.SQL.Column("Operator_Stamp", SQL.Datatype.NVarchar, size:25, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Date_Stamp column
            /// </summary>
            public static readonly Sage.SQL.Column Date_Stamp = new Sage.SQL.Column("Date_Stamp", SQL.Datatype.DateTime2, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Time_Stamp column
            /// </summary>
            public static readonly Sage.SQL.Column Time_Stamp = new Sage.SQL.Column("Time_Stamp", SQL.Datatype.Time, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Row_ID column
            /// </summary>
            public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", SQL.Datatype.NVarchar, size:41, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Row_Version column
            /// </summary>
            public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", SQL.Datatype.NVarchar, size:25, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Visitor_Notes column
            /// </summary>
            public static readonly Sage.SQL.Column Visitor_Notes = new Sage.SQL.Column("Visitor_Notes", SQL.Datatype.NVarchar, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Internal_Follow_Up_Contact_Name column
            /// </summary>
            public static readonly Sage.SQL.Column Internal_Follow_Up_Contact_Name = new Sage.SQL.Column("Internal_Follow_Up_Contact_Name", SQL.Datatype.NVarchar, size:69, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Internal_Follow_Up_Contact_ID column
            /// </summary>
            public static readonly Sage.SQL.Column Internal_Follow_Up_Contact_ID = new Sage.SQL.Column("Internal_Follow_Up_Contact_ID", SQL.Datatype.NVarchar, size:41, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Person_Visited_Contact_ID column
            /// </summary>
            public static readonly Sage.SQL.Column Person_Visited_Contact_ID = new Sage.SQL.Column("Person_Visited_Contact_ID", SQL.Datatype.NVarchar, size:40, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Person_Visited_Contact_Name column
            /// </summary>
            public static readonly Sage.SQL.Column Person_Visited_Contact_Name = new Sage.SQL.Column("Person_Visited_Contact_Name", SQL.Datatype.NVarchar, size:69, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Visiting_Company_Contact_ID column
            /// </summary>
            public static readonly Sage.SQL.Column Visiting_Company_Contact_ID = new Sage.SQL.Column("Visiting_Company_Contact_ID", SQL.Datatype.NVarchar, size:40, isNullable:true);
            /// <summary>
            /// Gets column object which represents the Visiting_Company_Contact_Name column
            /// </summary>
            public static readonly Sage.SQL.Column Visiting_Company_Contact_Name = new Sage.SQL.Column("Visiting_Company_Contact_Name", SQL.Datatype.NVarchar, size:69, isNullable:true);
            /// <summary>
            /// Gets column object which represents the _AttachmentsCount column
            /// </summary>
            public static readonly Sage.SQL.Column _AttachmentsCount = new Sage.SQL.Column("_AttachmentsCount", SQL.Datatype.Int, isNullable:true);
        }//ColumnInformation

        /// <summary>
        ///  This class represents a column/operator/value comparison for use in a
        ///    SQL WHERE clause
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            /// <summary>
            /// Initialize a new WhereTerm object that compares a column and value, e.g. column equals value.
            /// </summary>
            /// <param name="column">Column name from PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns</param>
            /// <param name="op">A comparison operator (=, <>, >, <, >=, <=, CONTAINS, BEGINSWITH, ENDSWITH)</param>
            /// <param name="values">The values to compare against (the column and value will be joined by an OR operator)</param>
            public WhereTerm(string column, string op, params object[] values)
            : base(System.Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns), column).ToString(), op, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.CastColumn((PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns), column), values))
            {
            }

            /// <summary>
            /// Initialize a new WhereTerm object that compares a column and value, e.g. column equals value.
            /// </summary>
            /// <param name="column">Column name from PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns</param>
            /// <param name="op">A comparison operator</param>
            /// <param name="values">The values to compare against (the column and value will be joined by an OR operator)</param>
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
            : base(System.Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns), column).ToString(), op, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.CastColumn((PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns), column), values))
            {
            }

            /// <summary>
            /// Initialize a new WhereTerm object that compares a column and value, e.g. column equals value.
            /// </summary>
            /// <param name="column">Column name from PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns</param>
            /// <param name="op">A comparison operator</param>
            /// <param name="values">The values to compare against (the column and value will be joined by an OR operator)</param>
            public WhereTerm(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
            : base(column.ToString(), op, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.CastColumn(column, values))
            {
            }

            /// <summary>
            /// Initialize a new WhereTerm object that compares a column and value, e.g. column equals value.
            /// </summary>
            /// <param name="column">Sage.SQL.Column object</param>
            /// <param name="op">A comparison operator</param>
            /// <param name="values">The values to compare against (the column and value will be joined by an OR operator)</param>
            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
            : base(column, op, values)
            {
            }

        }//WhereTerm

        /// <summary>
        ///  This class represents a collection of SQL WHERE clause comparison operations which are separated by AND or OR
        ///    dyadic operator. A WhereTerms object can contain child WhereTerms objects to create nested conditions.
        /// </summary>
        public class WhereTerms : System.Collections.Generic.List<WhereTerm>
        {
            Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();

            /// <summary>
            /// Initialize a new WhereTerms object
            /// </summary>
            public WhereTerms()
            {
            }

            /// <summary>
            /// Initialize a new WhereTerms object
            /// </summary>
            public WhereTerms(string dyadicOperator)
            {
                dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
            }

            /// <summary>
            /// Initialize a new WhereTerms object
            /// </summary>
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
            {
                dyadic = dyadicOperator;
            }

            /// <summary>
            /// Adds a new WhereTerm to this WhereTerms object. A WhereTerm represents a column/operator/value
            ///    comparison for use in a SQL WHERE clause
            /// </summary>
            public void Add(string columnName, string op, params object[] values)
            {
                this.Add((PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
            }

            /// <summary>
            /// Adds a new WhereTerm to this WhereTerms object. A WhereTerm represents a column/operator/value
            ///    comparison for use in a SQL WHERE clause
            /// </summary>
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
            {
                this.Add((PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns), columnName), op, false, values);
            }

            /// <summary>
            /// Adds a new WhereTerm to this WhereTerms object. A WhereTerm represents a column/operator/value
            ///    comparison for use in a SQL WHERE clause
            /// </summary>
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                this.Add((PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Adds a new WhereTerm to this WhereTerms object. A WhereTerm represents a column/operator/value
            ///    comparison for use in a SQL WHERE clause
            /// </summary>
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                this.Add((PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            /// <summary>
            /// Adds a new WhereTerm to this WhereTerms object. A WhereTerm represents a column/operator/value
            ///    comparison for use in a SQL WHERE clause
            /// </summary>
            public void Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns column, string op, params object[] values)
            {
                this.Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
            }

            /// <summary>
            /// Adds a new WhereTerm to this WhereTerms object. A WhereTerm represents a column/operator/value
            ///    comparison for use in a SQL WHERE clause
            /// </summary>
            public void Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
            {
                this.Add(column, op, false, values);
            }

            /// <summary>
            /// Adds a new WhereTerm to this WhereTerms object. A WhereTerm represents a column/operator/value
            ///    comparison for use in a SQL WHERE clause
            /// </summary>
            public void Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                this.Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Adds a new WhereTerm to this WhereTerms object. A WhereTerm represents a column/operator/value
            ///    comparison for use in a SQL WHERE clause
            /// </summary>
            public void Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var term = new WhereTerm(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }

            /// <summary>
            /// Adds a set of inner WhereTerms to this WhereTerms object.
            /// </summary>
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            /// <summary>
            /// Adds a set of inner WhereTerms to this WhereTerms object based on a criteria and columns.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var c in columns)
                {
                    terms.Add(c, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(terms);
            }

            /// <summary>
            /// Adds a set of inner WhereTerms to this WhereTerms object based on criteria and column names.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var c in columns)
                {
                    terms.Add(c, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(terms);
            }

            /// <summary>
            /// Builds a set of WhereTerms based on criteria over all indexed columns.
            /// </summary>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (IndexedSQLColumns c in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    terms.Add(c, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(terms);
            }

            /// <summary>
            /// Returns a string of the entire WHERE clause including terms and inner terms.
            /// </summary>
            public override string ToString()
            {
                if (this.Count == 0 && innerTerms.Count == 0)
                {
                    return string.Empty;
                }
                return string.Format("WHERE (({0}))", CreateClause());
            }

            /// <summary>
            /// Returns a string of the WHERE clause including terms and inner terms without
            ///    the WHERE keyword.
            /// </summary>
            public string CreateClause()
            {
                var terms = new System.Collections.Generic.List<string>();
                foreach (var term in this)
                {
                     terms.Add(term.ToString());
                }
                foreach (var term in innerTerms)
                {
                     terms.Add(term.CreateClause());
                }
                return string.Format("(({0}))", String.Join<string>(string.Format(") {0} (", dyadic), terms));
            }

            /// <summary>
            /// This method is responsible for binding or assigning any values needed prior to executing the command.
            /// For example, any calls to WhereTerm.AddParameters or command.SetParameter should be called from within
            /// this method. This method will typically be called from within an "using" scope see the following:
            /// using(var cmd = new Sage.SQL.Command(transaction)) {BindParameters(cmd); cmd.ExecuteNonQuery();}
            /// </summary>
            public void BindParameters(Sage.SQL.Command command)
            {
                foreach (var term in this)
                {
                    term.BindParameters(command);
                }
                foreach (var term in innerTerms)
                {
                    term.BindParameters(command);
                }
            }

            public bool NeedsDateNow()
            {
                foreach (var term in this)
                {
                    if (term.NeedsDateNowDeclaration()) return true;
                }
                foreach (var term in innerTerms)
                {
                     if (term.NeedsDateNow()) return true;
                }
                return false;
            }
        }//WhereTerms


        /// <summary>
        /// This class represents a sorting term for use in an ORDER BY clause
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="direction" example="A valid OrderByDirection consisting of either 'Ascending', 'Descending', 'ASC', or 'DESC'"></param>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            /// <summary>
            /// Initialize a new OrderByTerm object
            /// </summary>
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.SQLColumns), columnName).ToString(), direction) { }
            /// <summary>
            /// Initialize a new OrderByTerm object
            /// </summary>
            public OrderByTerm(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.SQLColumns column, string direction) : base(column.ToString(), direction) { }
            /// <summary>
            /// Initialize a new OrderByTerm object
            /// </summary>
            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.SQLColumns), columnName).ToString(), direction) { }
            /// <summary>
            /// Initialize a new OrderByTerm object
            /// </summary>
            public OrderByTerm(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
        }// OrderByTerm

        /// <summary>
        /// A collection of OrderByTerm objects.
        /// </summary>
        public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
        {
            /// <summary>
            /// Initialize a new OrderByTerms object
            /// </summary>
            public OrderByTerms() : base()
            {
                Skip = 0;
                Take = int.MaxValue;
                TotalRowCount = 0;
            }

            /// <summary>
            /// Initialize a new OrderByTerms object
            /// </summary>
            public OrderByTerms(int skip, int take) : base()
            {
                Skip = skip;
                Take = take;
            }

            /// <summary>
            /// Gets or sets the number rows to skip for paging.
            /// </summary>
            public int Skip { get; set; }
            /// <summary>
            /// Gets or sets the number rows to take for paging.
            /// </summary>
            public int Take { get; protected set; }
            /// <summary>
            /// Gets or sets the total number of records based on the criteria.
            /// </summary>
            public long TotalRowCount { get; set; }

            /// <summary>
            /// Adds a column to be sorted by.
            /// </summary>
            public new void Add(string columnName)
            {
                base.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
            }

            /// <summary>
            /// Adds a column and direction to be sorted by.
            /// </summary>
            public new void Add(string columnName, string direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }

            /// <summary>
            /// Adds a column and direction to be sorted by using a SQLColumns value.
            /// </summary>
            public new void Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.SQLColumns column, string direction = "ASC")
            {
                base.Add(new OrderByTerm(column, direction));
            }

            /// <summary>
            /// Adds a column and direction to be sorted by.
            /// </summary>
            public new void Add(string columnName, Sage.SQL.OrderByDirection direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }

            /// <summary>
            /// Adds a column and direction to be sorted by using a SQLColumns value.
            /// </summary>
            public new void Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.SQLColumns column, Sage.SQL.OrderByDirection direction)
            {
                base.Add(new OrderByTerm(column, direction));
            }

            /// <summary>
            /// Returns a string of the entire ORDER BY clause.
            /// </summary>
            public override string ToString()
            {
                if (this.Count == 0)
                {
                    return string.Empty;
                }
                string orderby = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                
                // SQL Server 2012 OFFSET/FETCH support
                if (Skip != 0 || Take != int.MaxValue)
                {
                    orderby += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }
                return orderby;
            }
        }// OrderByTerms

        /// <summary>
        ///  This class represents a Sub-Table with a name but no meta data.
        /// </summary>
        public class SubTable : Sage.SQL.Table
        {
            /// <summary>
            ///  Initializes a new instance of the PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.SubTable class with a name.
            /// </summary>
            public SubTable(string name) : base(name)
            {
            }
            /// <summary>
            /// Provides an implicit conversion from System.String to SubTable.
            /// </summary>
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }//SubTable

        private int? _Visitor_Index;
        private int? _Field_Report_Index;
        private string _Arrival_Time;
        private string _Departure_Time;
        private string _Visitor_Names;
        private string _FR_VST_UD_Txt;
        private System.DateTime? _FR_VST_UD_Dt;
        private bool? _FR_VST_UD_Chk;
        private decimal? _FR_VST_UD_Num;
        private string _Operator_Stamp;
        private System.DateTime? _Date_Stamp;
        private System.TimeSpan? _Time_Stamp;
        private string _Row_ID;
        private string _Row_Version;
        private string _Visitor_Notes;
        private string _Internal_Follow_Up_Contact_Name;
        private string _Internal_Follow_Up_Contact_ID;
        private string _Person_Visited_Contact_ID;
        private string _Person_Visited_Contact_Name;
        private string _Visiting_Company_Contact_ID;
        private string _Visiting_Company_Contact_Name;
        private int? __AttachmentsCount;

        /// <summary>
        /// Gets or sets the Visitor_Index value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        [JsonIgnoreAttribute]
        public int? Visitor_Index
        {
            get
            {
                return this._Visitor_Index;
            }
            set
            {
                this._Visitor_Index = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Visitor_Index

        /// <summary>
        /// Gets or sets the Visitor_Index value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        public int? VisitorIndex
        {
            get
            {
                return this.Visitor_Index;
            }
            set
            {
                this.Visitor_Index = value;
            }
        }// Visitor_Index


        /// <summary>
        /// Gets or sets the Field_Report_Index value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        [JsonIgnoreAttribute]
        public int? Field_Report_Index
        {
            get
            {
                return this._Field_Report_Index;
            }
            set
            {
                this._Field_Report_Index = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Field_Report_Index

        /// <summary>
        /// Gets or sets the Field_Report_Index value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        public int? FieldReportIndex
        {
            get
            {
                return this.Field_Report_Index;
            }
            set
            {
                this.Field_Report_Index = value;
            }
        }// Field_Report_Index


        /// <summary>
        /// Gets or sets the Arrival_Time value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 55</exception>
        [JsonIgnoreAttribute]
        public string Arrival_Time
        {
            get
            {
                return this._Arrival_Time;
            }
            set
            {
                if(value != null && value.Length> 55)
                {
                    throw new ArgumentOutOfRangeException("Arrival_Time", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Arrival_Time.Length cannot be greater than 55.");
                }
                this._Arrival_Time = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Arrival_Time

        /// <summary>
        /// Gets or sets the Arrival_Time value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 55</exception>
        public string ArrivalTime
        {
            get
            {
                return this.Arrival_Time;
            }
            set
            {
                this.Arrival_Time = value;
            }
        }// Arrival_Time


        /// <summary>
        /// Gets or sets the Departure_Time value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 55</exception>
        [JsonIgnoreAttribute]
        public string Departure_Time
        {
            get
            {
                return this._Departure_Time;
            }
            set
            {
                if(value != null && value.Length> 55)
                {
                    throw new ArgumentOutOfRangeException("Departure_Time", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Departure_Time.Length cannot be greater than 55.");
                }
                this._Departure_Time = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Departure_Time

        /// <summary>
        /// Gets or sets the Departure_Time value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 55</exception>
        public string DepartureTime
        {
            get
            {
                return this.Departure_Time;
            }
            set
            {
                this.Departure_Time = value;
            }
        }// Departure_Time


        /// <summary>
        /// Gets or sets the Visitor_Names value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 205</exception>
        [JsonIgnoreAttribute]
        public string Visitor_Names
        {
            get
            {
                return this._Visitor_Names;
            }
            set
            {
                if(value != null && value.Length> 205)
                {
                    throw new ArgumentOutOfRangeException("Visitor_Names", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Visitor_Names.Length cannot be greater than 205.");
                }
                this._Visitor_Names = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Visitor_Names

        /// <summary>
        /// Gets or sets the Visitor_Names value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 205</exception>
        public string VisitorNames
        {
            get
            {
                return this.Visitor_Names;
            }
            set
            {
                this.Visitor_Names = value;
            }
        }// Visitor_Names


        /// <summary>
        /// Gets or sets the FR_VST_UD_Txt value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 105</exception>
        [JsonIgnoreAttribute]
        public string FR_VST_UD_Txt
        {
            get
            {
                return this._FR_VST_UD_Txt;
            }
            set
            {
                if(value != null && value.Length> 105)
                {
                    throw new ArgumentOutOfRangeException("FR_VST_UD_Txt", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.FR_VST_UD_Txt.Length cannot be greater than 105.");
                }
                this._FR_VST_UD_Txt = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// FR_VST_UD_Txt

        /// <summary>
        /// Gets or sets the FR_VST_UD_Txt value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 105</exception>
        public string FRVSTUDTxt
        {
            get
            {
                return this.FR_VST_UD_Txt;
            }
            set
            {
                this.FR_VST_UD_Txt = value;
            }
        }// FR_VST_UD_Txt


        /// <summary>
        /// Gets or sets the FR_VST_UD_Dt value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        [JsonIgnoreAttribute]
        public System.DateTime? FR_VST_UD_Dt
        {
            get
            {
                return this._FR_VST_UD_Dt;
            }
            set
            {
                this._FR_VST_UD_Dt = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// FR_VST_UD_Dt

        /// <summary>
        /// Gets or sets the FR_VST_UD_Dt value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        public System.DateTime? FRVSTUDDt
        {
            get
            {
                return this.FR_VST_UD_Dt;
            }
            set
            {
                this.FR_VST_UD_Dt = value;
            }
        }// FR_VST_UD_Dt


        /// <summary>
        /// Gets or sets the FR_VST_UD_Chk value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        [JsonIgnoreAttribute]
        public bool? FR_VST_UD_Chk
        {
            get
            {
                return this._FR_VST_UD_Chk;
            }
            set
            {
                this._FR_VST_UD_Chk = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// FR_VST_UD_Chk

        /// <summary>
        /// Gets or sets the FR_VST_UD_Chk value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        public bool? FRVSTUDChk
        {
            get
            {
                return this.FR_VST_UD_Chk;
            }
            set
            {
                this.FR_VST_UD_Chk = value;
            }
        }// FR_VST_UD_Chk


        /// <summary>
        /// Gets or sets the FR_VST_UD_Num value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        [JsonIgnoreAttribute]
        public decimal? FR_VST_UD_Num
        {
            get
            {
                return this._FR_VST_UD_Num;
            }
            set
            {
                this._FR_VST_UD_Num = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// FR_VST_UD_Num

        /// <summary>
        /// Gets or sets the FR_VST_UD_Num value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        public decimal? FRVSTUDNum
        {
            get
            {
                return this.FR_VST_UD_Num;
            }
            set
            {
                this.FR_VST_UD_Num = value;
            }
        }// FR_VST_UD_Num


        /// <summary>
        /// Gets or sets the Operator_Stamp value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 25</exception>
        [JsonIgnoreAttribute]
        public string Operator_Stamp
        {
            get
            {
                return this._Operator_Stamp;
            }
            set
            {
                if(value != null && value.Length> 25)
                {
                    throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Operator_Stamp.Length cannot be greater than 25.");
                }
                this._Operator_Stamp = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Operator_Stamp

        /// <summary>
        /// Gets or sets the Operator_Stamp value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 25</exception>
        public string OperatorStamp
        {
            get
            {
                return this.Operator_Stamp;
            }
            set
            {
                this.Operator_Stamp = value;
            }
        }// Operator_Stamp


        /// <summary>
        /// Gets or sets the Date_Stamp value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        [JsonIgnoreAttribute]
        public System.DateTime? Date_Stamp
        {
            get
            {
                return this._Date_Stamp;
            }
            set
            {
                this._Date_Stamp = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Date_Stamp

        /// <summary>
        /// Gets or sets the Date_Stamp value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        public System.DateTime? DateStamp
        {
            get
            {
                return this.Date_Stamp;
            }
            set
            {
                this.Date_Stamp = value;
            }
        }// Date_Stamp


        /// <summary>
        /// Gets or sets the Time_Stamp value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        [JsonIgnoreAttribute]
        public System.TimeSpan? Time_Stamp
        {
            get
            {
                return this._Time_Stamp;
            }
            set
            {
                this._Time_Stamp = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Time_Stamp

        /// <summary>
        /// Gets or sets the Time_Stamp value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        public System.TimeSpan? TimeStamp
        {
            get
            {
                return this.Time_Stamp;
            }
            set
            {
                this.Time_Stamp = value;
            }
        }// Time_Stamp


        /// <summary>
        /// Gets or sets the Row_ID value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 41</exception>
        public string Row_ID
        {
            get
            {
                return this._Row_ID;
            }
            set
            {
                if(value != null && value.Length> 41)
                {
                    throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Row_ID.Length cannot be greater than 41.");
                }
                this._Row_ID = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Row_ID


        /// <summary>
        /// Gets or sets the Row_Version value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 25</exception>
        public string Row_Version
        {
            get
            {
                return this._Row_Version;
            }
            set
            {
                if(value != null && value.Length> 25)
                {
                    throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Row_Version.Length cannot be greater than 25.");
                }
                this._Row_Version = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Row_Version


        /// <summary>
        /// Gets or sets the Visitor_Notes value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        [JsonIgnoreAttribute]
        public string Visitor_Notes
        {
            get
            {
                return this._Visitor_Notes;
            }
            set
            {
                this._Visitor_Notes = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Visitor_Notes

        /// <summary>
        /// Gets or sets the Visitor_Notes value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        public string VisitorNotes
        {
            get
            {
                return this.Visitor_Notes;
            }
            set
            {
                this.Visitor_Notes = value;
            }
        }// Visitor_Notes


        /// <summary>
        /// Gets or sets the Internal_Follow_Up_Contact_Name value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 69</exception>
        [JsonIgnoreAttribute]
        public string Internal_Follow_Up_Contact_Name
        {
            get
            {
                return this._Internal_Follow_Up_Contact_Name;
            }
            set
            {
                if(value != null && value.Length> 69)
                {
                    throw new ArgumentOutOfRangeException("Internal_Follow_Up_Contact_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Internal_Follow_Up_Contact_Name.Length cannot be greater than 69.");
                }
                this._Internal_Follow_Up_Contact_Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Internal_Follow_Up_Contact_Name

        /// <summary>
        /// Gets or sets the Internal_Follow_Up_Contact_Name value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 69</exception>
        public string InternalFollowUpContactName
        {
            get
            {
                return this.Internal_Follow_Up_Contact_Name;
            }
            set
            {
                this.Internal_Follow_Up_Contact_Name = value;
            }
        }// Internal_Follow_Up_Contact_Name


        /// <summary>
        /// Gets or sets the Internal_Follow_Up_Contact_ID value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 41</exception>
        [JsonIgnoreAttribute]
        public string Internal_Follow_Up_Contact_ID
        {
            get
            {
                return this._Internal_Follow_Up_Contact_ID;
            }
            set
            {
                if(value != null && value.Length> 41)
                {
                    throw new ArgumentOutOfRangeException("Internal_Follow_Up_Contact_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Internal_Follow_Up_Contact_ID.Length cannot be greater than 41.");
                }
                this._Internal_Follow_Up_Contact_ID = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Internal_Follow_Up_Contact_ID

        /// <summary>
        /// Gets or sets the Internal_Follow_Up_Contact_ID value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 41</exception>
        public string InternalFollowUpContactID
        {
            get
            {
                return this.Internal_Follow_Up_Contact_ID;
            }
            set
            {
                this.Internal_Follow_Up_Contact_ID = value;
            }
        }// Internal_Follow_Up_Contact_ID


        /// <summary>
        /// Gets or sets the Person_Visited_Contact_ID value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 40</exception>
        [JsonIgnoreAttribute]
        public string Person_Visited_Contact_ID
        {
            get
            {
                return this._Person_Visited_Contact_ID;
            }
            set
            {
                if(value != null && value.Length> 40)
                {
                    throw new ArgumentOutOfRangeException("Person_Visited_Contact_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Person_Visited_Contact_ID.Length cannot be greater than 40.");
                }
                this._Person_Visited_Contact_ID = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Person_Visited_Contact_ID

        /// <summary>
        /// Gets or sets the Person_Visited_Contact_ID value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 40</exception>
        public string PersonVisitedContactID
        {
            get
            {
                return this.Person_Visited_Contact_ID;
            }
            set
            {
                this.Person_Visited_Contact_ID = value;
            }
        }// Person_Visited_Contact_ID


        /// <summary>
        /// Gets or sets the Person_Visited_Contact_Name value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 69</exception>
        [JsonIgnoreAttribute]
        public string Person_Visited_Contact_Name
        {
            get
            {
                return this._Person_Visited_Contact_Name;
            }
            set
            {
                if(value != null && value.Length> 69)
                {
                    throw new ArgumentOutOfRangeException("Person_Visited_Contact_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Person_Visited_Contact_Name.Length cannot be greater than 69.");
                }
                this._Person_Visited_Contact_Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Person_Visited_Contact_Name

        /// <summary>
        /// Gets or sets the Person_Visited_Contact_Name value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 69</exception>
        public string PersonVisitedContactName
        {
            get
            {
                return this.Person_Visited_Contact_Name;
            }
            set
            {
                this.Person_Visited_Contact_Name = value;
            }
        }// Person_Visited_Contact_Name


        /// <summary>
        /// Gets or sets the Visiting_Company_Contact_ID value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 40</exception>
        [JsonIgnoreAttribute]
        public string Visiting_Company_Contact_ID
        {
            get
            {
                return this._Visiting_Company_Contact_ID;
            }
            set
            {
                if(value != null && value.Length> 40)
                {
                    throw new ArgumentOutOfRangeException("Visiting_Company_Contact_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Visiting_Company_Contact_ID.Length cannot be greater than 40.");
                }
                this._Visiting_Company_Contact_ID = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Visiting_Company_Contact_ID

        /// <summary>
        /// Gets or sets the Visiting_Company_Contact_ID value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 40</exception>
        public string VisitingCompanyContactID
        {
            get
            {
                return this.Visiting_Company_Contact_ID;
            }
            set
            {
                this.Visiting_Company_Contact_ID = value;
            }
        }// Visiting_Company_Contact_ID


        /// <summary>
        /// Gets or sets the Visiting_Company_Contact_Name value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 69</exception>
        [JsonIgnoreAttribute]
        public string Visiting_Company_Contact_Name
        {
            get
            {
                return this._Visiting_Company_Contact_Name;
            }
            set
            {
                if(value != null && value.Length> 69)
                {
                    throw new ArgumentOutOfRangeException("Visiting_Company_Contact_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Visiting_Company_Contact_Name.Length cannot be greater than 69.");
                }
                this._Visiting_Company_Contact_Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// Visiting_Company_Contact_Name

        /// <summary>
        /// Gets or sets the Visiting_Company_Contact_Name value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When value.Length > 69</exception>
        public string VisitingCompanyContactName
        {
            get
            {
                return this.Visiting_Company_Contact_Name;
            }
            set
            {
                this.Visiting_Company_Contact_Name = value;
            }
        }// Visiting_Company_Contact_Name


        /// <summary>
        /// Gets or sets the _AttachmentsCount value for this PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.
        /// </summary>
        public int? _AttachmentsCount
        {
            get
            {
                return this.__AttachmentsCount;
            }
            set
            {
                this.__AttachmentsCount = value;
                _Modified = System.DateTime.UtcNow;
            }
        }// _AttachmentsCount



        /// <summary>
        /// 
        /// <para>Stored Procedure - S </para>
        /// <para>Get list ordered by Id</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_S?skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦S]")) if(reader.HasRows) Read(reader, result);
            }
            result._Dirty = false;
            return result;

        }// Select


        /// <summary>
        /// 
        /// <para>Stored Procedure - S </para>
        /// <para>Get list ordered by Id</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_S?skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦S]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - _Id</para>
        /// <para>Get one by unique Id</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-__Id?Id={Id:guid}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
        {
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"_Id", id);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦_Id]"))
                {
                    if(reader.HasRows && reader.Read())
                    {
                        var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;

        }// SelectOne_By_Id


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Field_Report_Index</para>
        /// <para>Get collection by non-unique Field_Report_Index</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Field_Report_Index?Field_Report_Index={Field_Report_Index}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Field_Report_Index", Field_Report_Index);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Field_Report_Index]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_Field_Report_Index


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Visitor_Index</para>
        /// <para>Get collection by non-unique Visitor_Index</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Visitor_Index?Visitor_Index={Visitor_Index}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_Visitor_Index(Sage.SQL.Transaction transaction, int? Visitor_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Visitor_Index", Visitor_Index);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Visitor_Index]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_Visitor_Index


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Arrival_Time</para>
        /// <para>Get collection by non-unique Arrival_Time</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Arrival_Time?Arrival_Time={Arrival_Time}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_Arrival_Time(Sage.SQL.Transaction transaction, string Arrival_Time, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Arrival_Time", Arrival_Time);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Arrival_Time]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_Arrival_Time


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Departure_Time</para>
        /// <para>Get collection by non-unique Departure_Time</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Departure_Time?Departure_Time={Departure_Time}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_Departure_Time(Sage.SQL.Transaction transaction, string Departure_Time, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Departure_Time", Departure_Time);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Departure_Time]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_Departure_Time


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Visitor_Names</para>
        /// <para>Get collection by non-unique Visitor_Names</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Visitor_Names?Visitor_Names={Visitor_Names}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_Visitor_Names(Sage.SQL.Transaction transaction, string Visitor_Names, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Visitor_Names", Visitor_Names);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Visitor_Names]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_Visitor_Names


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - FR_VST_UD_Txt</para>
        /// <para>Get collection by non-unique FR_VST_UD_Txt</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_FR_VST_UD_Txt?FR_VST_UD_Txt={FR_VST_UD_Txt}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_FR_VST_UD_Txt(Sage.SQL.Transaction transaction, string FR_VST_UD_Txt, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"FR_VST_UD_Txt", FR_VST_UD_Txt);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦FR_VST_UD_Txt]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_FR_VST_UD_Txt


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - FR_VST_UD_Dt</para>
        /// <para>Get collection by non-unique FR_VST_UD_Dt</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_FR_VST_UD_Dt?FR_VST_UD_Dt={FR_VST_UD_Dt}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_FR_VST_UD_Dt(Sage.SQL.Transaction transaction, System.DateTime? FR_VST_UD_Dt, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"FR_VST_UD_Dt", FR_VST_UD_Dt);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦FR_VST_UD_Dt]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_FR_VST_UD_Dt


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - FR_VST_UD_Chk</para>
        /// <para>Get collection by non-unique FR_VST_UD_Chk</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_FR_VST_UD_Chk?FR_VST_UD_Chk={FR_VST_UD_Chk}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_FR_VST_UD_Chk(Sage.SQL.Transaction transaction, bool? FR_VST_UD_Chk, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"FR_VST_UD_Chk", FR_VST_UD_Chk);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦FR_VST_UD_Chk]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_FR_VST_UD_Chk


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - FR_VST_UD_Num</para>
        /// <para>Get collection by non-unique FR_VST_UD_Num</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_FR_VST_UD_Num?FR_VST_UD_Num={FR_VST_UD_Num}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_FR_VST_UD_Num(Sage.SQL.Transaction transaction, decimal? FR_VST_UD_Num, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"FR_VST_UD_Num", FR_VST_UD_Num);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦FR_VST_UD_Num]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_FR_VST_UD_Num


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Internal_Follow_Up_Contact_ID</para>
        /// <para>Get collection by non-unique Internal_Follow_Up_Contact_ID</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Internal_Follow_Up_Contact_ID?Internal_Follow_Up_Contact_ID={Internal_Follow_Up_Contact_ID}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_Internal_Follow_Up_Contact_ID(Sage.SQL.Transaction transaction, string Internal_Follow_Up_Contact_ID, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Internal_Follow_Up_Contact_ID", Internal_Follow_Up_Contact_ID);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Internal_Follow_Up_Contact_ID]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_Internal_Follow_Up_Contact_ID


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Person_Visited_Contact_Name</para>
        /// <para>Get collection by non-unique Person_Visited_Contact_Name</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Person_Visited_Contact_Name?Person_Visited_Contact_Name={Person_Visited_Contact_Name}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_Person_Visited_Contact_Name(Sage.SQL.Transaction transaction, string Person_Visited_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Person_Visited_Contact_Name", Person_Visited_Contact_Name);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Person_Visited_Contact_Name]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_Person_Visited_Contact_Name


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Visiting_Company_Contact_Name</para>
        /// <para>Get collection by non-unique Visiting_Company_Contact_Name</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Visiting_Company_Contact_Name?Visiting_Company_Contact_Name={Visiting_Company_Contact_Name}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_By_Visiting_Company_Contact_Name(Sage.SQL.Transaction transaction, string Visiting_Company_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Visiting_Company_Contact_Name", Visiting_Company_Contact_Name);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Visiting_Company_Contact_Name]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// Select_By_Visiting_Company_Contact_Name


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Row_ID</para>
        /// <para>Get one by unique Row_ID</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Row_ID?Row_ID={Row_ID}</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
        {
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Row_ID", Row_ID);
                cmd.SetParameter(@"_Skip", 0);
                cmd.SetParameter(@"_Take", 1);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Row_ID]"))
                {
                    if(reader.HasRows && reader.Read())
                    {
                        var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;

        }// SelectOne_By_Row_ID


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Field_Report_Index</para>
        /// <para>Get collection by non-unique Field_Report_Index</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Field_Report_Index?Field_Report_Index={Field_Report_Index}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Field_Report_Index", Field_Report_Index);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Field_Report_Index]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_Field_Report_Index


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Visitor_Index</para>
        /// <para>Get collection by non-unique Visitor_Index</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Visitor_Index?Visitor_Index={Visitor_Index}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_Visitor_Index(Sage.SQL.Transaction transaction, int? Visitor_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Visitor_Index", Visitor_Index);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Visitor_Index]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_Visitor_Index


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Arrival_Time</para>
        /// <para>Get collection by non-unique Arrival_Time</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Arrival_Time?Arrival_Time={Arrival_Time}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_Arrival_Time(Sage.SQL.Transaction transaction, string Arrival_Time, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Arrival_Time", Arrival_Time);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Arrival_Time]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_Arrival_Time


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Departure_Time</para>
        /// <para>Get collection by non-unique Departure_Time</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Departure_Time?Departure_Time={Departure_Time}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_Departure_Time(Sage.SQL.Transaction transaction, string Departure_Time, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Departure_Time", Departure_Time);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Departure_Time]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_Departure_Time


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Visitor_Names</para>
        /// <para>Get collection by non-unique Visitor_Names</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Visitor_Names?Visitor_Names={Visitor_Names}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_Visitor_Names(Sage.SQL.Transaction transaction, string Visitor_Names, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Visitor_Names", Visitor_Names);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Visitor_Names]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_Visitor_Names


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - FR_VST_UD_Txt</para>
        /// <para>Get collection by non-unique FR_VST_UD_Txt</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_FR_VST_UD_Txt?FR_VST_UD_Txt={FR_VST_UD_Txt}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_FR_VST_UD_Txt(Sage.SQL.Transaction transaction, string FR_VST_UD_Txt, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"FR_VST_UD_Txt", FR_VST_UD_Txt);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦FR_VST_UD_Txt]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_FR_VST_UD_Txt


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - FR_VST_UD_Dt</para>
        /// <para>Get collection by non-unique FR_VST_UD_Dt</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_FR_VST_UD_Dt?FR_VST_UD_Dt={FR_VST_UD_Dt}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_FR_VST_UD_Dt(Sage.SQL.Transaction transaction, System.DateTime? FR_VST_UD_Dt, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"FR_VST_UD_Dt", FR_VST_UD_Dt);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦FR_VST_UD_Dt]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_FR_VST_UD_Dt


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - FR_VST_UD_Chk</para>
        /// <para>Get collection by non-unique FR_VST_UD_Chk</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_FR_VST_UD_Chk?FR_VST_UD_Chk={FR_VST_UD_Chk}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_FR_VST_UD_Chk(Sage.SQL.Transaction transaction, bool? FR_VST_UD_Chk, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"FR_VST_UD_Chk", FR_VST_UD_Chk);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦FR_VST_UD_Chk]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_FR_VST_UD_Chk


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - FR_VST_UD_Num</para>
        /// <para>Get collection by non-unique FR_VST_UD_Num</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_FR_VST_UD_Num?FR_VST_UD_Num={FR_VST_UD_Num}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_FR_VST_UD_Num(Sage.SQL.Transaction transaction, decimal? FR_VST_UD_Num, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"FR_VST_UD_Num", FR_VST_UD_Num);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦FR_VST_UD_Num]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_FR_VST_UD_Num


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Internal_Follow_Up_Contact_ID</para>
        /// <para>Get collection by non-unique Internal_Follow_Up_Contact_ID</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Internal_Follow_Up_Contact_ID?Internal_Follow_Up_Contact_ID={Internal_Follow_Up_Contact_ID}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_Internal_Follow_Up_Contact_ID(Sage.SQL.Transaction transaction, string Internal_Follow_Up_Contact_ID, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Internal_Follow_Up_Contact_ID", Internal_Follow_Up_Contact_ID);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Internal_Follow_Up_Contact_ID]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_Internal_Follow_Up_Contact_ID


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Person_Visited_Contact_Name</para>
        /// <para>Get collection by non-unique Person_Visited_Contact_Name</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Person_Visited_Contact_Name?Person_Visited_Contact_Name={Person_Visited_Contact_Name}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_Person_Visited_Contact_Name(Sage.SQL.Transaction transaction, string Person_Visited_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Person_Visited_Contact_Name", Person_Visited_Contact_Name);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Person_Visited_Contact_Name]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_Person_Visited_Contact_Name


        /// <summary>
        /// 
        /// <para>Stored Procedure - B - Visiting_Company_Contact_Name</para>
        /// <para>Get collection by non-unique Visiting_Company_Contact_Name</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_B_-_Visiting_Company_Contact_Name?Visiting_Company_Contact_Name={Visiting_Company_Contact_Name}&amp;skip={skip}&amp;take={take}</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_By_Visiting_Company_Contact_Name(Sage.SQL.Transaction transaction, string Visiting_Company_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter(@"Visiting_Company_Contact_Name", Visiting_Company_Contact_Name);
                cmd.SetParameter(@"_Skip", skip);
                cmd.SetParameter(@"_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦Visiting_Company_Contact_Name]")) if(reader.HasRows) Read(reader, result);
            }
            return result;

        }// SelectList_By_Visiting_Company_Contact_Name


        /// <summary>
        /// 
        /// <para>Stored Procedure - S - WhereTerms OrderBy</para>
        /// <para>Search using criteria enchanced</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_S_-_WhereTerms_OrderBy</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms whereTerms, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.OrderByTerms orderBy)
        {
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                if(whereTerms == null)
                {
                    whereTerms = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms();
                }
                if(orderBy == null)
                {
                    orderBy = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                
                var paginated = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(cmd);

                var declare = string.Empty;
                if (whereTerms.NeedsDateNow()) 
                {
                    declare = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                var selectCount = string.Empty;
                if (paginated)
                {
                    selectCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS] {0};", whereTerms);
                }
                string sql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS] {0} {1};\r\nEXEC [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦_Ids] @_Ids;", whereTerms, orderBy, declare, selectCount);
                sql = transaction.Connection.Database.AdjustCollation(sql);
				using(var reader = cmd.ExecuteQuery(sql))
                {
                    if(paginated)
                    {
                        if(reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if(reader.NextResult() && reader.HasRows) Read(reader, result);
                    }
                    else
                    {
                        if(reader.HasRows) Read(reader, result);
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }

            return result;

        }// Select_WithCriteriaOrderBy


        /// <summary>
        /// 
        /// <para>Stored Procedure - S - WhereTerms OrderBy</para>
        /// <para>Search using criteria enchanced</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_S_-_WhereTerms_OrderBy</c></para>
        /// </summary>
        public static System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms whereTerms, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.OrderByTerms orderBy)
        {
            var result = new System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>();
            using(var cmd = transaction.CreateCommand())
            {
                if(whereTerms == null)
                {
                    whereTerms = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms();
                }
                if(orderBy == null)
                {
                    orderBy = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                
                var paginated = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(cmd);

                var declare = string.Empty;
                if (whereTerms.NeedsDateNow()) 
                {
                    declare = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                var selectCount = string.Empty;
                if (paginated)
                {
                    selectCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS] {0};", whereTerms);
                }
                string sql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS] {0} {1};\r\nEXEC [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS¦B¦_Ids] @_Ids;", whereTerms, orderBy, declare, selectCount);
                sql = transaction.Connection.Database.AdjustCollation(sql);
				using(var reader = cmd.ExecuteQuery(sql))
                {
                    if(paginated)
                    {
                        if(reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if(reader.NextResult() && reader.HasRows) Read(reader, result);
                    }
                    else
                    {
                        if(reader.HasRows) Read(reader, result);
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }

            return result;

        }// SelectList_WithCriteriaOrderBy


        /// <summary>
        /// 
        /// <para>Stored Procedure - S - WhereTerms OrderBy</para>
        /// <para>Search using criteria enchanced</para>
        /// <para><c> ~/api/data/PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS/_Stored_Procedure_-_S_-_WhereTerms_OrderBy</c></para>
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms whereTerms, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.OrderByTerms orderBy)
        {
            if(orderBy == null)
            {
                orderBy = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.OrderByTerms();
                orderBy.Add(PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
            }
            var list = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
            var result = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList(list);
            result.TotalRowCount = orderBy.TotalRowCount;
            return result;

        }// SelectEnhancedList_WithCriteriaOrderBy


        /// <summary>
        /// Gets enhanced list using search criteria
        /// </summary>
        public static PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList GridSearch(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms whereTerms, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.OrderByTerms orderBy, List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns> searchColumns, string criteria)
        {
            var regex = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");

            IEnumerable<string> criteriaMatches = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

            var criteriaTerms = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms(Sage.SQL.DyadicOperator.Or);
            
            foreach (IndexedSQLColumns column in searchColumns)
            {
                var subTerms = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms(Sage.SQL.DyadicOperator.And);
                foreach (var value in criteriaMatches.Where(x => !String.IsNullOrEmpty(x)))
                {
                    subTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, value);
                }
                criteriaTerms.Add(subTerms);
            }

            var terms = new WhereTerms(Sage.SQL.DyadicOperator.And);

            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                terms.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && criteriaMatches.Any(x => !String.IsNullOrEmpty(x)))
            {
                terms.Add(criteriaTerms);
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, terms, orderBy);

        }// GridSearch


        /// <summary>
        /// Gets the Id of row from given transaction
        /// </summary>
        /// <param name="transaction">The transaction which may be holding the row</param>
        /// <param name="rowId">The row identifier</param>
        /// <returns>The Id of the object in the database</returns>
        public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
        {
            using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Row_ID", rowId);
                return (System.Guid)cmd.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS] WHERE [Row_ID] = @Row_ID;");
            }

        }//Get_Id


        /// <summary>
        /// Gets the count of rows using search criteria
        /// </summary>
        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms whereTerms)
        {
            using (var cmd = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms();
                }
                whereTerms.BindParameters(cmd);
                string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);

                return (long)cmd.ExecuteScalar(sql);
            }

        }// SelectCount_WithCriteria


        /// <summary>
        /// Checks for the existence of rows using search criteria
        /// </summary>
        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms whereTerms)
        {
            using (var cmd = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.WhereTerms();
                }
                whereTerms.BindParameters(cmd);
                string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);

                return (bool)cmd.ExecuteScalar(sql);
            }

        }// RowExists_WithCriteria

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var casted = new System.Collections.Generic.List<object>(values.Length);
            foreach (var v in values)
            {
                switch(column)
                {
                case IndexedSQLColumns.Visitor_Index:
                    casted.Add(System.Convert.ToInt32(v));
                    continue;
                case IndexedSQLColumns.Field_Report_Index:
                    casted.Add(System.Convert.ToInt32(v));
                    continue;
                case IndexedSQLColumns.Arrival_Time:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case IndexedSQLColumns.Departure_Time:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case IndexedSQLColumns.Visitor_Names:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case IndexedSQLColumns.FR_VST_UD_Txt:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case IndexedSQLColumns.FR_VST_UD_Dt:
                    casted.Add(System.Convert.ToDateTime(v));
                    continue;
                case IndexedSQLColumns.FR_VST_UD_Chk:
                    casted.Add(System.Convert.ToBoolean(v));
                    continue;
                case IndexedSQLColumns.FR_VST_UD_Num:
                    casted.Add(System.Convert.ToDecimal(v));
                    continue;
                case IndexedSQLColumns.Row_ID:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case IndexedSQLColumns.Internal_Follow_Up_Contact_ID:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case IndexedSQLColumns.Person_Visited_Contact_Name:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case IndexedSQLColumns.Visiting_Company_Contact_Name:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                default:
                    casted.Add(v);
                    continue;
                }
            }
            return casted.ToArray();
        }// CastColumn

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var casted = new System.Collections.Generic.List<object>(values.Length);
            foreach (var v in values)
            {
                switch(column)
                {
                case SQLColumns._Id:
                    casted.Add(System.Guid.Parse(v.ToString()));
                    continue;
                case SQLColumns.Visitor_Index:
                    casted.Add(System.Convert.ToInt32(v));
                    continue;
                case SQLColumns.Field_Report_Index:
                    casted.Add(System.Convert.ToInt32(v));
                    continue;
                case SQLColumns.Arrival_Time:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Departure_Time:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Visitor_Names:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.FR_VST_UD_Txt:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.FR_VST_UD_Dt:
                    casted.Add(System.Convert.ToDateTime(v));
                    continue;
                case SQLColumns.FR_VST_UD_Chk:
                    casted.Add(System.Convert.ToBoolean(v));
                    continue;
                case SQLColumns.FR_VST_UD_Num:
                    casted.Add(System.Convert.ToDecimal(v));
                    continue;
                case SQLColumns.Operator_Stamp:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Date_Stamp:
                    casted.Add(System.Convert.ToDateTime(v));
                    continue;
                case SQLColumns.Time_Stamp:
                    casted.Add(TimeSpan.Parse(v.ToString()));
                    continue;
                case SQLColumns.Row_ID:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Row_Version:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Visitor_Notes:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Internal_Follow_Up_Contact_Name:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Internal_Follow_Up_Contact_ID:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Person_Visited_Contact_ID:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Person_Visited_Contact_Name:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Visiting_Company_Contact_ID:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns.Visiting_Company_Contact_Name:
                    casted.Add(System.Convert.ToString(v));
                    continue;
                case SQLColumns._AttachmentsCount:
                    casted.Add(System.Convert.ToInt32(v));
                    continue;
                default:
                    casted.Add(v);
                    continue;
                }
            }
            return casted.ToArray();
        }// CastColumn


        /// <summary>
        /// Gets the SQL column name of a mobile virtual property
        /// </summary>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            switch (mobilePropertyName)
            {
                case "VisitorIndex":
                    return "Visitor_Index";
                case "FieldReportIndex":
                    return "Field_Report_Index";
                case "ArrivalTime":
                    return "Arrival_Time";
                case "DepartureTime":
                    return "Departure_Time";
                case "VisitorNames":
                    return "Visitor_Names";
                case "FRVSTUDTxt":
                    return "FR_VST_UD_Txt";
                case "FRVSTUDDt":
                    return "FR_VST_UD_Dt";
                case "FRVSTUDChk":
                    return "FR_VST_UD_Chk";
                case "FRVSTUDNum":
                    return "FR_VST_UD_Num";
                case "OperatorStamp":
                    return "Operator_Stamp";
                case "DateStamp":
                    return "Date_Stamp";
                case "TimeStamp":
                    return "Time_Stamp";
                case "VisitorNotes":
                    return "Visitor_Notes";
                case "InternalFollowUpContactName":
                    return "Internal_Follow_Up_Contact_Name";
                case "InternalFollowUpContactID":
                    return "Internal_Follow_Up_Contact_ID";
                case "PersonVisitedContactID":
                    return "Person_Visited_Contact_ID";
                case "PersonVisitedContactName":
                    return "Person_Visited_Contact_Name";
                case "VisitingCompanyContactID":
                    return "Visiting_Company_Contact_ID";
                case "VisitingCompanyContactName":
                    return "Visiting_Company_Contact_Name";
                default:
                    return mobilePropertyName;
            }

        }// GetSQLColumnNameFromMobilePropertyName

        /// <summary>
        /// Gets a string[] of the SQL Columns names
        /// </summary>
        public string[] SQLColumnNamesList
        {
            get
            {
                return SQLColumnNames;
            }

        }// SQLColumnNamesList

        /// <summary>
        /// Gets a value indicating whether the mobile virtual property is indexed in SQL.
        /// </summary>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            switch (GetSQLColumnNameFromMobilePropertyName(mobilePropertyName))
            {
                case "Row_ID":
                    return true;
                case "Field_Report_Index":
                    return true;
                case "Visitor_Index":
                    return true;
                case "Arrival_Time":
                    return true;
                case "Departure_Time":
                    return true;
                case "Visitor_Names":
                    return true;
                case "FR_VST_UD_Txt":
                    return true;
                case "FR_VST_UD_Dt":
                    return true;
                case "FR_VST_UD_Chk":
                    return true;
                case "FR_VST_UD_Num":
                    return true;
                case "Internal_Follow_Up_Contact_ID":
                    return true;
                case "Person_Visited_Contact_Name":
                    return true;
                case "Visiting_Company_Contact_Name":
                    return true;
                default:
                    return false;
            }

        }//IsPropertyIndexedInSQL


        /// <summary>
        /// Read a result set from a reader, starting with the given column index.
        /// </summary>
        public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex);
            columnIndex++;
            item._RowVersion = reader.GetByteArray(columnIndex, 8);
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Visitor_Index = reader.GetInt32(columnIndex);
            }
            else
            {
                item.Visitor_Index = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Field_Report_Index = reader.GetInt32(columnIndex);
            }
            else
            {
                item.Field_Report_Index = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Arrival_Time = reader.GetString(columnIndex);
            }
            else
            {
                item.Arrival_Time = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Departure_Time = reader.GetString(columnIndex);
            }
            else
            {
                item.Departure_Time = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Visitor_Names = reader.GetString(columnIndex);
            }
            else
            {
                item.Visitor_Names = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.FR_VST_UD_Txt = reader.GetString(columnIndex);
            }
            else
            {
                item.FR_VST_UD_Txt = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.FR_VST_UD_Dt = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.FR_VST_UD_Dt = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.FR_VST_UD_Chk = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.FR_VST_UD_Chk = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.FR_VST_UD_Num = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.FR_VST_UD_Num = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Operator_Stamp = reader.GetString(columnIndex);
            }
            else
            {
                item.Operator_Stamp = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Date_Stamp = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.Date_Stamp = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Time_Stamp = reader.GetTimespan(columnIndex);
            }
            else
            {
                item.Time_Stamp = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Row_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Row_ID = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Row_Version = reader.GetString(columnIndex);
            }
            else
            {
                item.Row_Version = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Visitor_Notes = reader.GetString(columnIndex);
            }
            else
            {
                item.Visitor_Notes = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Internal_Follow_Up_Contact_Name = reader.GetString(columnIndex);
            }
            else
            {
                item.Internal_Follow_Up_Contact_Name = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Internal_Follow_Up_Contact_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Internal_Follow_Up_Contact_ID = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Person_Visited_Contact_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Person_Visited_Contact_ID = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Person_Visited_Contact_Name = reader.GetString(columnIndex);
            }
            else
            {
                item.Person_Visited_Contact_Name = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Visiting_Company_Contact_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Visiting_Company_Contact_ID = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Visiting_Company_Contact_Name = reader.GetString(columnIndex);
            }
            else
            {
                item.Visiting_Company_Contact_Name = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item._AttachmentsCount = reader.GetInt32(columnIndex);
            }
            else
            {
                item._AttachmentsCount = null;
            }
            columnIndex++;
            reader.Command.Transaction.EnrollRecord(item);
        }// Read

        /// <summary>
        /// Read a single PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS from a SQL reader
        /// </summary>
        public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS item)
        {
            var columnIndex = 0;
            Read(reader, item, ref columnIndex);

        }// Read

        /// <summary>
        /// Read PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS objects from a SQL reader into a keyed container
        /// </summary>
        public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.PrimaryKeyContainer result)
        {
            while(reader.Read())
            {
                var columnIndex = 0;
                var item = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }// Read

        /// <summary>
        /// Read PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS objects from a SQL reader into an ordered list
        /// </summary>
        public static void Read(Sage.SQL.Reader reader, System.Collections.Generic.List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> orderedResult)
        {
            while(reader.Read())
            {
                var columnIndex = 0;
                var item = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }// Read
    }//PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS
}//Sage.ALLAREL.dbo
