#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Linq;
using Sage;

namespace Sage.SQL.Security
{
    /// <summary>
    /// Account that allows a user to gain access to the database system.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class User : GuidRecord
    {
        
        
        /// <summary>
        /// Array of SQL column names in the order defined by the SQLColumn enumeration.
        /// </summary>
        public static string[] SQLColumnNames { get; } =
        {
            "_Id",
            "_RowVersion",
            "Name",
            "Enabled",
            "Source",
            "IntegratedSecurity",
            "Password",
            "HasLogin",
            "Description",
            "Attachments",
            "_AttachmentsCount",
        };
        
        #region Strongly Typed Primary Key
        
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(User.PrimaryKey other)
                : base(other)
            {
            }
            
            public PrimaryKey(User item)
                : base(item)
            {
            }
            
            public PrimaryKey(System.Guid id)
                : base(id)
            {
            }
            
            public static implicit operator Sage.SQL.Security.User.PrimaryKey(System.Guid id)
            {
                return new PrimaryKey(id);
            }
            
            public static implicit operator System.Guid(Sage.SQL.Security.User.PrimaryKey key)
            {
                return key.Id;
            }
            
            public static implicit operator Sage.SQL.Security.User.PrimaryKey(User item)
            {
                return new PrimaryKey(item._Id);
            }
        }
        
        public class PrimaryKeyContainer : SortedDictionary<User.PrimaryKey, User>
        {
            #region Dirty Code
            
            private bool _dirty = false;
            
            private List<User> _deleted = new List<User>();
            
            #endregion // Dirty Code
            
            #region Container Cast
            
            public List<User> ToList()
            {
                return Values.ToList();
            }
            
            public int? TotalCount { get; set; }
            
            #endregion // Container Cast
            
            #region Dirty Code
            
            public bool _Dirty
            {
                get
                {
                    foreach (var item in this.Values)
                    {
                        if (item._Dirty) return true;
                    }
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }
            
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var item in this.Values)
                {
                    transaction.EnrollRecord(item);
                }
            }
            
            public new void Add(User.PrimaryKey key, User item)
            {
                base.Add(key, item);
                _dirty = true;
            }
            
            public void Add(User item)
            {
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }
            
            public new void Clear()
            {
                _deleted.AddRange(this.Values);
                _dirty = true;
                base.Clear();
            }
            
            public new bool Remove(User.PrimaryKey key)
            {
                if (!this.ContainsKey(key)) return false;
                this._deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
            
            public void Upsert(Transaction transaction, params Sage.SQL.Security.User.SubTable[] subTables)
            {
                foreach (User item in _deleted)
                {
                    User.Delete(transaction, item);
                }
                _deleted.Clear();
                
                foreach (User item in this.Values)
                {
                    User.Upsert(transaction, item, subTables);
                }
            }
            
            #endregion // Dirty Code
        }
        
        #endregion // Strongly Typed Primary Key
        
        #region Enhanced List
        
        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            
            /// <summary>
            /// List of User records.
            /// This member exists to allow List comparison with "==",which can then
            /// take advantage of implicit casting.
            /// </summary>
            public readonly List<User> list = new List<User>();
            
            public EnhancedList()
            {
            }
            
            public EnhancedList(int capacity)
            {
                this.list.Capacity = capacity;
            }
            
            public EnhancedList(List<User> other)
            {
                this.list = other;
            }
            
            // Method to do the implicit cast
            public static implicit operator List<User>(EnhancedList eList)
            {
                return eList.list;
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void Add(User item)
            {
                list.Add(item);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void AddRange(IEnumerable<User> items)
            {
                list.AddRange(items);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int BinarySearch(User item)
            {
                return list.BinarySearch(item);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int BinarySearch(User item, IComparer<User> comparer)
            {
                return list.BinarySearch(item, comparer);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int BinarySearch(int index, int count, User item, IComparer<User> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }
            
            /// <summary>
            /// List of User records.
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
            /// List of User records.
            /// </summary>
            public void Clear()
            {
                list.Clear();
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public bool Contains(User item)
            {
                return list.Contains(item);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void CopyTo(User[] array)
            {
                list.CopyTo(array);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void CopyTo(User[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void CopyTo(int index, User[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int Count  // getter only
            {
                get
                {
                    return list.Count;
                }
            }
            
            public long TotalRowCount { get; set; }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public bool Exists(Predicate<User> match)
            {
                return list.Exists(match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public User Find(Predicate<User> match)
            {
                return list.Find(match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public List<User> FindAll(Predicate<User> match)
            {
                return list.FindAll(match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int FindIndex(Predicate<User> match)
            {
                return list.FindIndex(match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int FindIndex(int startIndex, Predicate<User> match)
            {
                return list.FindIndex(startIndex, match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int FindIndex(int startIndex, int count, Predicate<User> match)
            {
                return list.FindIndex(startIndex, count, match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public User FindLast(Predicate<User> match)
            {
                return list.FindLast(match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int FindLastIndex(Predicate<User> match)
            {
                return list.FindLastIndex(match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int FindLastIndex(int startIndex, Predicate<User> match)
            {
                return list.FindLastIndex(startIndex, match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int FindLastIndex(int startIndex, int count, Predicate<User> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void ForEach(Action<User> action)
            {
                list.ForEach(action);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public List<User>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public List<User> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int IndexOf(User item)
            {
                return list.IndexOf(item);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int IndexOf(User item, int index)
            {
                return list.IndexOf(item, index);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int IndexOf(User item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void Insert(int index, User item)
            {
                list.Insert(index, item);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void InsertRange(int index, IEnumerable<User> collection)
            {
                list.InsertRange(index, collection);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int LastIndexOf(User item)
            {
                return list.LastIndexOf(item);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int LastIndexOf(User item, int index)
            {
                return list.LastIndexOf(item, index);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int LastIndexOf(User item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public bool Remove(User item)
            {
                return list.Remove(item);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public int RemoveAll(Predicate<User> match)
            {
                return list.RemoveAll(match);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void RemoveRange(int index, int count)
            {
                list.RemoveRange(index, count);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void Reverse()
            {
                list.Reverse();
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void Reverse(int index, int count)
            {
                list.Reverse(index, count);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void Sort()
            {
                list.Sort();
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void Sort(Comparison<User> comparison)
            {
                list.Sort(comparison);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void Sort(IComparer<User> comparer)
            {
                list.Sort(comparer);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void Sort(int index, int count, IComparer<User> comparer)
            {
                list.Sort(index, count, comparer);
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public User[] ToArray()
            {
                return list.ToArray();
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public void TrimExcess()
            {
                list.TrimExcess();
            }
            
            /// <summary>
            /// List of User records.
            /// </summary>
            public bool TrueForAll(Predicate<User> match)
            {
                return list.TrueForAll(match);
            }
        }
        
        #endregion
        
        #region Columns
        
        public class ColumnInformation
        {
            /// <summary> (<see cref="Guid"/>)</summary>
            public static readonly Column _Id = 
                new Column(
                    "_Id",
                    Datatype.UniqueIdentifier,
                    false);
            
            /// <summary> (<see cref="Byte"/>[])</summary>
            public static readonly Column _RowVersion = 
                new Column(
                    "_RowVersion",
                    Datatype.VarBinary,
                    false);
            
            /// <summary> (<see cref="String"/>)</summary>
            public static readonly Column Name = 
                new Column(
                    "Name",
                    Datatype.NVarchar,
                    false,
                    0,
                    128);
            
            /// <summary> (<see cref="Boolean"/>)</summary>
            public static readonly Column Enabled = 
                new Column(
                    "Enabled",
                    Datatype.Bit,
                    false);
            
            /// <summary> (<see cref="String"/>)</summary>
            public static readonly Column Source = 
                new Column(
                    "Source",
                    Datatype.NVarchar,
                    false,
                    3,
                    9);
            
            /// <summary> (<see cref="Boolean"/>)</summary>
            public static readonly Column IntegratedSecurity = 
                new Column(
                    "IntegratedSecurity",
                    Datatype.Bit,
                    false);
            
            /// <summary> (<see cref="String"/>)</summary>
            public static readonly Column Password = 
                new Column(
                    "Password",
                    Datatype.NVarchar,
                    true,
                    0,
                    128);
            
            /// <summary> (<see cref="Boolean"/>)</summary>
            public static readonly Column HasLogin = 
                new Column(
                    "HasLogin",
                    Datatype.Bit,
                    false);
            
            /// <summary> (<see cref="String"/>)</summary>
            public static readonly Column Description = 
                new Column(
                    "Description",
                    Datatype.NVarchar,
                    true);
            
            /// <summary> (<see cref="Int32"/>)</summary>
            public static readonly Column _AttachmentsCount = 
                new Column(
                    "_AttachmentsCount",
                    Datatype.Int,
                    false);
            
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                SQLColumns column = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
                return User.ColumnInformation.GetFromEnum(column);
            }
            
            public static Column GetFromEnum(SQLColumns column)
            {
                switch(column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Name:
                        return Name;
                    case SQLColumns.Enabled:
                        return Enabled;
                    case SQLColumns.Source:
                        return Source;
                    case SQLColumns.IntegratedSecurity:
                        return IntegratedSecurity;
                    case SQLColumns.Password:
                        return Password;
                    case SQLColumns.HasLogin:
                        return HasLogin;
                    case SQLColumns.Description:
                        return Description;
                    case SQLColumns._AttachmentsCount:
                        return _AttachmentsCount;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }
            
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch(column)
                {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.Name:
                        return Name;
                    case IndexedSQLColumns.Source:
                        return Source;
                    case IndexedSQLColumns._AttachmentsCount:
                        return _AttachmentsCount;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
        
        public enum IndexedSQLColumns
        {
            _Id,
            Name,
            Source,
            _AttachmentsCount,
        }
        
        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            Name,
            Enabled,
            Source,
            IntegratedSecurity,
            Password,
            HasLogin,
            Description,
            _AttachmentsCount,
        }
        
        #endregion // Columns

        #region Where Clause

        /// <summary>
        /// Create instances of this class to create SearchCriteria.WhereTerms items.
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            /// <summary>
            /// Constructs a WhereTerm instance.
            /// </summary>
            /// <param name="column">The SQLColumn corresponding to the database column.</param>
            /// <param name="op">The OperationTerm to be performed in the Where clause.</param>
            /// <param name="values">The Value(s) to be compared by the OperationTerm being performed.  Multi-valued OperationTerms such as
            /// Between, In, and NotIn must have a minimum of two condition values.</param>
            public WhereTerm(string column, string op, params object[] values) :
                base(
                         Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
                         op,
                         CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
                    )
            {
            }

            /// <summary>
            /// Constructs a WhereTerm instance.
            /// </summary>
            /// <param name="column">The SQLColumn corresponding to the database column.</param>
            /// <param name="op">The OperationTerm to be performed in the Where clause.</param>
            /// <param name="values">The Value(s) to be compared by the OperationTerm being performed.  Multi-valued OperationTerms such as
            /// Between, In, and NotIn must have a minimum of two condition values.</param>
            public WhereTerm(string column, ComparisonOperator op, params object[] values) :
                base(
                         Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
                         op,
                         CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
                    )
            {
            }

            /// <summary>
            /// Constructs a WhereTerm instance.
            /// </summary>
            /// <param name="column">The SQLColumn corresponding to the database column.</param>
            /// <param name="op">The OperationTerm to be performed in the Where clause.</param>
            /// <param name="values">The Value(s) to be compared by the OperationTerm being performed.  Multi-valued OperationTerms such as
            /// Between, In, and NotIn must have a minimum of two condition values.</param>
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) :
                base(
                         column.ToString(),
                         op,
                         CastColumn(column, values)
                    )
            {
            }

            /// <summary>
            /// Constructs a WhereTerm instance.
            /// </summary>
            /// <param name="column">The Column object provided from the ColumnInformation nested class.</param>
            /// <param name="op">The OperationTerm to be performed in the Where clause.</param>
            /// <param name="values">The Value(s) to be compared by the OperationTerm being performed.  Multi-valued OperationTerms such as
            /// Between, In, and NotIn must have a minimum of two condition values.</param>
            public WhereTerm(Column column, ComparisonOperator op, params object[] values) :
                base(
                         column,
                         op,
                         values
                    )
            {
            }
        }

        /// <summary>
        /// A collection of <see cref="WhereTerm"/> instances.
        /// </summary>
        /// <remarks>
        /// <para>Use this class to aggregate <see cref="WhereTerm"/> items.
        /// This class acts as a factory class for <see cref="WhereTerm"/> instances
        /// to encourage parameterized queries via strongly typed values for 100% code coverage
        /// over SQL injection.  This class also helps mitigate SQL injection by limiting the
        /// comparison operators to values that make sense for the given type or SQL <see cref="IndexedSQLColumns"/>.</para>
        /// <para>This class contains specific functionality ignored by <see cref="OrderByTerms"/>.</para> 
        /// </remarks>
        public class WhereTerms : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;

            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            /// <summary>
            /// Constructs a new object that has AND as the separator between items in the list.
            /// </summary>
            public WhereTerms() : base() { }

            /// <summary>
            /// Constructs a new object with the separator passed in.
            /// For ANDs use "And", and for OR use "Or".
            /// </summary>
            /// <param name="dyadicOperator">The Dyadic operator separating the whereTerms.</param>
            public WhereTerms(string dyadicOperator)
            {
                this.dyadic = (DyadicOperator)dyadicOperator;
            }

            /// <summary>
            /// Constructs a new object with the separator passed in.
            /// For ANDs use "And", and for OR use "Or".
            /// </summary>
            /// <param name="dyadicOperator">The Dyadic operator separating the whereTerms.</param>
            public WhereTerms(DyadicOperator dyadicOperator) : base()
            {
                this.dyadic = dyadicOperator;
            }

            /// <summary>
            /// Adds to the collection a term to be used when creating the SQL statement.
            /// </summary>
            /// <param name="columnName">The SQLColumn in the database as a string to which the OperationTerm applies.</param>
            /// <param name="op">The OperationTerm to be used in the Where clause.</param>
            /// <param name="values">The Value(s) to be compared in the Where clause.</param>
            public void Add(string columnName, string op, params object[] values)
            {
                Add(
                              (IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName),
                              (ComparisonOperator)op,
                              false,
                              values
                          );
            }

            /// <summary>
            /// Adds to the collection a term to be used when creating the SQL statement.
            /// </summary>
            /// <param name="columnName">The SQLColumn in the database as a string to which the OperationTerm applies.</param>
            /// <param name="op">The OperationTerm to be used in the Where clause.</param>
            /// <param name="values">The Value(s) to be compared in the Where clause.</param>
            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add(
                              (IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName),
                              op,
                              false,
                              values
                          );
            }

            /// <summary>
            /// Adds to the collection a term to be used when creating the SQL statement.
            /// </summary>
            /// <param name="columnName">The SQLColumn in the database as a string to which the OperationTerm applies.</param>
            /// <param name="op">The OperationTerm to be used in the Where clause.</param>
            /// <param name="caseSensitive">To compare with case sensitivity.</param>
            /// <param name="values">The Value(s) to be compared in the Where clause.</param>
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add(
                              (IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName),
                              (ComparisonOperator)op,
                              caseSensitive,
                              values
                          );
            }

            /// <summary>
            /// Adds to the collection a term to be used when creating the SQL statement.
            /// </summary>
            /// <param name="columnName">The SQLColumn in the database as a string to which the OperationTerm applies.</param>
            /// <param name="op">The OperationTerm to be used in the Where clause.</param>
            /// <param name="caseSensitive">To compare with case sensitivity.</param>
            /// <param name="values">The Value(s) to be compared in the Where clause.</param>
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add(
                              (IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName),
                              op,
                              caseSensitive,
                              values
                          );
            }

            /// <summary>
            /// Adds to the collection a term to be used when creating the SQL statement.
            /// </summary>
            /// <param name="column">The SQLColumn in the database to which the OperationTerm applies.</param>
            /// <param name="op">The OperationTerm to be used in the Where clause.</param>
            /// <param name="values">The Value(s) to be compared in the Where clause.</param>
            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (ComparisonOperator)op, false, values);
            }

            /// <summary>
            /// Adds to the collection a term to be used when creating the SQL statement.
            /// </summary>
            /// <param name="column">The SQLColumn in the database to which the OperationTerm applies.</param>
            /// <param name="op">The OperationTerm to be used in the Where clause.</param>
            /// <param name="values">The Value(s) to be compared in the Where clause.</param>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            /// <summary>
            /// Adds to the collection a term to be used when creating the SQL statement.
            /// </summary>
            /// <param name="column">The SQLColumn in the database to which the OperationTerm applies.</param>
            /// <param name="op">The OperationTerm to be used in the Where clause.</param>
            /// <param name="caseSensitive">To compare with case-sensitivity.</param>
            /// <param name="values">The Value(s) to be compared in the Where clause.</param>
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Adds to the collection a term to be used when creating the SQL statement.
            /// </summary>
            /// <param name="column">The SQLColumn in the database to which the OperationTerm applies.</param>
            /// <param name="op">The OperationTerm to be used in the Where clause.</param>
            /// <param name="caseSensitive">To compare with case-sensitivity.</param>
            /// <param name="values">The Value(s) to be compared in the Where clause.</param>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Column semanticColumn = User.ColumnInformation.GetFromIndexedEnum(column);

                WhereTerm temp = new WhereTerm(semanticColumn, op, values);
                temp.CaseSensitive = caseSensitive;
                base.Add(temp);
            }

            /// <summary>
            /// Adds to the collection an inner clause expression term to be used when creating the SQL statement.
            /// </summary>
            /// <param name="inner">Inner expression to be used in the Where clause.</param>
            public void Add(WhereTerms inner)
            {
                this.innerTerms.Add(inner);
            }

            /// <summary>
            /// Searches in the Columns for the Criteria using an OR clause.
            /// </summary>
            /// <param name="criteria">The criteria to search for in the columns.</param>
            /// <param name="caseSensitive">Determines if the WhereTerm should be case-sensitive.</param>
            /// <param name="columns">Array of columns to search.</param>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var orClause = new WhereTerms(DyadicOperator.Or);

                foreach (var column in columns)
                {
                    orClause.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }

                this.Add(orClause);
            }

            /// <summary>
            /// Searches in the Columns for the Criteria using an OR clause.
            /// </summary>
            /// <param name="criteria">The criteria to search for in the columns.</param>
            /// <param name="caseSensitive">Determines if the WhereTerm should be case-sensitive.</param>
            /// <param name="columns">Array of columns to search.</param>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var orClause = new WhereTerms(DyadicOperator.Or);

                foreach (var column in columns)
                {
                    orClause.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }

                this.Add(orClause);
            }

            /// <summary>
            /// Searches in the Columns for the Criteria using an OR clause.
            /// </summary>
            /// <param name="criteria">The criteria to search for in the columns.</param>
            /// <param name="caseSensitive">Determines if the WhereTerm should be case-sensitive.</param>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var orClause = new WhereTerms(DyadicOperator.Or);

                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    orClause.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }

                this.Add(orClause);
            }

            /// <summary>
            /// Creates a string for use in a WHERE clause.
            /// </summary>
            /// <returns>Returns a string containing the "WHERE" portion of a SQL statement.</returns>
            public override string ToString()
            {
                //  If there are no where terms then don't do the where clause!
                if (this.Count == 0 && innerTerms.Count == 0) return string.Empty;

                return string.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause()
            {
                List<string> ormappedColumns = new List<string>();
                foreach (var item in this)
                {
                    ormappedColumns.Add(item.ToString());
                }
                foreach (var item in this.innerTerms)
                {
                    ormappedColumns.Add(item.CreateClause());
                }

                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), ormappedColumns));
            }

            /// <summary>
            /// Binds the needed sql variables into the Command.
            /// </summary>
            /// <param name="command">The used to bind the variables for the query.</param>
            public void BindParameters(Command command)
            {
                foreach (WhereTerm clause in this)
                {
                    clause.BindParameters(command);
                }
                foreach (WhereTerms clause in this.innerTerms)
                {
                    clause.BindParameters(command);
                }
            }

            /// <summary>
            /// Searches all comparison terms and determines if there is a "Now" date, which should be declared for SQL scripting.
            /// </summary>
            /// <returns>Returns true if a declaration is needed.</returns>
            public bool NeedsDateNow()
            {
                foreach (WhereTerm item in this)
                {
                    if (item.NeedsDateNowDeclaration()) return true;
                }
                foreach (WhereTerms item in this.innerTerms)
                {
                    if (item.NeedsDateNow()) return true;
                }
                return false;
            }
        }

        #endregion // WhereTerm

        #region OrderByTerm

        /// <summary>
        /// Use this class to create OrderBy clauses on query results.
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            /// <summary>
            /// Constructs a OrderByTerm object.
            /// </summary>
            /// <param name="columnName">The string name of the column to be ordered.</param>
            /// <param name="direction">The direction the columns should be ordered.
            /// Use the const values "ASC" or "DESC" to not risk a mistake.</param>
            public OrderByTerm(string columnName, string direction) :
                base(
                     Enum.Parse(typeof(SQLColumns), columnName).ToString(),
                     direction
                )
            {
            }

            /// <summary>
            /// Constructs a OrderByTerm object.
            /// </summary>
            /// <param name="column">The enum name of the column to be ordered.</param>
            /// <param name="direction">The direction the columns should be ordered.
            /// Use the const values "ASC" or "DESC" to not risk a mistake.</param>
            public OrderByTerm(SQLColumns column, string direction) :
                base(
                    column.ToString(),
                    direction
                )
            {
            }

            /// <summary>
            /// Constructs a OrderByTerm object.
            /// </summary>
            /// <param name="columnName">The string name of the column to be ordered.</param>
            /// <param name="direction">The direction the columns should be ordered.</param>
            public OrderByTerm(string columnName, OrderByDirection direction) :
                base(
                     Enum.Parse(typeof(SQLColumns), columnName).ToString(),
                     direction
                )
            {
            }

            /// <summary>
            /// Constructs a OrderByTerm object.
            /// </summary>
            /// <param name="column">The enum name of the column to be ordered.</param>
            /// <param name="direction">The direction the columns should be ordered.</param>
            public OrderByTerm(SQLColumns column, OrderByDirection direction) :
                base(
                    column.ToString(),
                    direction
                )
            {
            }
        }

        /// <summary>
        /// This class tells the select procedures how to order the results and to skip XX records and take YY records
        /// to aid in pagination.
        /// </summary>
        /// <remarks>
        /// This class contains specific functionality ignored by WhereTerms.
        /// </remarks>
        public class OrderByTerms : List<OrderByTerm>
        {
            /// <summary>
            /// Construct an OrderByTerms object, set will default to "OFFSET 0 ROWS".
            /// </summary>
            public OrderByTerms()
            {
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0L;
            }

            /// <summary>
            /// Construct an OrderByTerms object.
            /// </summary>
            /// <param name="skip">Determines the number of records in the first part of the result set to skip.</param>
            /// <param name="take">Determines the number of records that the ResultSet should be truncated to in quantity.</param>
            public OrderByTerms(int skip, int take)
            {
                this.Skip = skip;
                this.Take = take;
            }

            /// <summary>
            /// Gets/Sets the number of rows to skip in the ResultSet.  Used in pagination.
            /// </summary>
            public int Skip { get; set; }

            /// <summary>
            /// Gets the number of rows to Take in the ResultSet.  Used in pagination.
            /// </summary>
            public int Take { get; protected set; }

            /// <summary>
            /// This property displays the total number ROWs encountered in the Result Set before pagination (Skip/Take) was executed for display on a page.
            /// </summary>
            public long TotalRowCount { get; set; }

            /// <summary>
            /// Add an OrderByTerm to the list.  Default direction is Ascending.
            /// </summary>
            public void Add(string columnName)
            {
                base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            /// <summary>
            /// Add an OrderByTerm to the list with a direction of either ascending or descending order.
            /// Use with caution with the string overload.
            /// </summary>
            /// <param name="columnName">Name of SQLColumn as parent(child) for use with Complex Column Types.</param>
            /// <param name="direction">String value "ASC" or "DESC", other values will throw an exception or cause an SQL injection risk.</param>
            public void Add(string columnName, string direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }

            /// <summary>
            /// Add an OrderByTerm to the list with a direction of either ascending or descending order.
            /// </summary>
            /// <param name="column">Enum value of C# SQLColumn enumeration.</param>
            /// <param name="direction">String value "ASC" or "DESC", other values will throw an exception or cause an SQL injection risk.</param>
            public void Add(SQLColumns column, string direction = "ASC")
            {
                base.Add(new OrderByTerm(column, direction));
            }

            /// <summary>
            /// Add an OrderByTerm to the list with a direction of either ascending or descending order.
            /// </summary>
            /// <param name="columnName">Name of SQLColumn as parent(child) for use with Complex Column Types.</param>
            /// <param name="direction">Enum value of "ASC" or "DESC", other values will throw an exception or cause an SQL injection risk.</param>
            public void Add(string columnName, OrderByDirection direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }

            /// <summary>
            /// Add an OrderByTerm to the list with a direction of either ascending or descending order.
            /// </summary>
            /// <param name="column">Enum value of C# SQLColumn enumeration.</param>
            /// <param name="direction">Enum value of "ASC" or "DESC", other values will throw an exception or cause an SQL injection risk.</param>
            public void Add(SQLColumns column, OrderByDirection direction)
            {
                base.Add(new OrderByTerm(column, direction));
            }

            /// <summary>
            /// Generates an SQL "ORDER BY" clause to utilize in a query under SQL.
            /// </summary>
            /// <returns>The string representing the "ORDER BY" clause.</returns>
            public override string ToString()
            {
                //  If there are no orderby terms then don't do the order by clause, and return an empty string!
                if (this.Count == 0) return string.Empty;  //  we know that there are now skip or take options if there are no ordering terms.

                string toReturn = string.Format(@"ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));

                if (this.Skip != 0 || this.Take != int.MaxValue)
                {
                    toReturn += string.Format(@" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
                }

                return toReturn;
            }
        }

        #endregion // OrderByTerm

        #region SubTable

        public class SubTable : Table
        {
            public SubTable(string name) : base(name) { }
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }

        #endregion
        
        #region Normal Properties
        
        /// <summary>
        /// The name of the user (default: MachineName\\Username).
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (value == null) throw new System.ArgumentNullException("Name", "Sage.SQL.Security.User.Name cannot be null.");
                if (value.Length > 128) throw new System.ArgumentOutOfRangeException("Name", "Sage.SQL.Security.User.Name.Length cannot be greater than 128.");
                _Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private string _Name;
        
        /// <summary>
        /// Determines if this user instance can gain access to the system.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                _Enabled = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private bool _Enabled = true;
        
        /// <summary>
        /// System is the default PLINQO account that is used to maintain the
        /// protection system.  Pervasive is SQL User stored in SMAulti-File
        /// Table.  SQL is an SQL account in SQL Server.
        /// </summary>
        public string Source
        {
            get
            {
                return _Source;
            }
            set
            {
                if (value != "System" && value != "Pervasive" && value != "SQL") throw new System.ArgumentOutOfRangeException("Source", "Sage.SQL.Security.Source must be one of System, Pervasive, SQL");
                _Source = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private string _Source = "System";
        
        /// <summary>
        /// For purposes of compatibility with General Account Control (GAC),
        /// auto generated passwords can be external to PLINQO.  For this reason
        /// we use externally calculated passwords rather than create
        /// them within the Stored Procedures.  If the password was issued
        /// internally therefore, the "IntegratedSecurity" flag will be false.
        /// </summary>
        public bool IntegratedSecurity
        {
            get
            {
                return _IntegratedSecurity;
            }
            set
            {
                _IntegratedSecurity = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private bool _IntegratedSecurity;
        
        /// <summary>
        /// The password we use PLINQO
        /// </summary>
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                if (value != null && value.Length > 128) throw new System.ArgumentOutOfRangeException("Password", "Sage.SQL.Security.User.Password.Length cannot be greater than 128.");
                _Password = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private string _Password;
        
        /// <summary>
        /// The Account has an SQL and Pervasive account (true)
        /// </summary>
        public bool HasLogin
        {
            get
            {
                return _HasLogin;
            }
            set
            {
                _HasLogin = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private bool _HasLogin;
        
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private string _Description;
        
        #endregion
        
        #region Foreign Key Association Properties
        
        public Sage.SQL.Common.Attachment.PrimaryKeyContainer Attachments
        {
            get
            {
                return _Attachments;
            }
        }
        
        private readonly Sage.SQL.Common.Attachment.PrimaryKeyContainer _Attachments = new Sage.SQL.Common.Attachment.PrimaryKeyContainer();
        
        #endregion
        
        #region Calculated Column Properties
        
        public int _AttachmentsCount
        {
            get
            {
                return __AttachmentsCount;
            }
            set
            {
                __AttachmentsCount = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private int __AttachmentsCount;

        #endregion

        #region Select Procedures

        /// <summary>
        /// Gets the user logged in the transaction.
        /// </summary>
        /// <param name="transaction">The transaction instance.</param>
        /// <param name="subTables">Any subtables that should be executed in the procedure.</param>
        /// <returns>Returns the user record from the security database.</returns>
        public static User Select_CurrentUser(Transaction transaction, params SubTable[] subTables)
        {
            User item = null;
            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);
                using (var reader = command.ExecuteStoredProcedure("[Security].[User¦S¦CurrentUser]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        item = new User();
                        Read(reader, item, subTables);
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// Returns a value indicating the ability to execute a named task.
        /// </summary>
        /// <param name="transaction">The transaction instance.</param>
        /// <param name="taskName">The name of the named task.</param>
        /// <returns>Returns true if the user can execute the named task, otherwise false.</returns>
        public static bool CanCurrentUserExecuteTask(Transaction transaction, string taskName)
        {
            return Security_Extensions.CanCurrentUserExecuteTask(transaction, taskName);
        }

        private static readonly string[] metaDataTaskPermissions =
        {
            "Sage.SQL.Security.User¦UnitTest",
            "MI > Reports"
        };

        /// <summary>
        /// Selects the User records based on the list of User keys.
        /// </summary>
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="skip">Determines the number of records in the first part of the result set to skip.</param>
        /// <param name="take">Determines the number of records that the ResultSet should be truncated to in quantity.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        /// <returns>An TableList of User items.</returns>
        public static User.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };
            User.PrimaryKeyContainer result = new User.PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[Security].[User¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result, subTables);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }

        /// <summary>
        /// Selects the User records based on the list of User keys.
        /// </summary>
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="skip">Determines the number of records in the first part of the result set to skip.</param>
        /// <param name="take">Determines the number of records that the ResultSet should be truncated to in quantity.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        /// <returns>An TableList of User items.</returns>
        public static List<User> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };
            List<User> result = new List<User>();
            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[Security].[User¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result, subTables);
                    }
                }
            }
            return result;
        }
        
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        public static User SelectOne_By_Id(Transaction transaction, System.Guid id, bool deepSelect = false, params SubTable[] subTables)
        {
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };
            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);
                command.SetParameter("_Id", id);
                using (var reader = command.ExecuteStoredProcedure("[Security].[User¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        User item = new User();
                        Read(reader, item, subTables);
                        return item;
                    }
                }
            }
            return null;
        }
        
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="skip">Determines the number of records in the first part of the result set to skip.</param>
        /// <param name="take">Determines the number of records that the ResultSet should be truncated to in quantity.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        public static User.PrimaryKeyContainer Select_By_Source(Transaction transaction, string Source, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            User.PrimaryKeyContainer result = new User.PrimaryKeyContainer();
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Source", Source);

                Table.BindTables(command, subTables);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[Security].[User¦B¦Source]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result, subTables);
                    }
                }
            }
            return result;
        }
        
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="skip">Determines the number of records in the first part of the result set to skip.</param>
        /// <param name="take">Determines the number of records that the ResultSet should be truncated to in quantity.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        public static User.PrimaryKeyContainer Select_By__AttachmentsCount(Transaction transaction, int _AttachmentsCount, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            User.PrimaryKeyContainer result = new User.PrimaryKeyContainer();
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_AttachmentsCount", _AttachmentsCount);

                Table.BindTables(command, subTables);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[Security].[User¦B¦_AttachmentsCount]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result, subTables);
                    }
                }
            }
            return result;
        }
        
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        public static User SelectOne_By_Name(Transaction transaction, string Name, bool deepSelect = false, params SubTable[] subTables)
        {
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);

                Table.BindTables(command, subTables);

				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
                using (var reader = command.ExecuteStoredProcedure("[Security].[User¦B¦Name]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        User item = new User();
                        Read(reader, item, subTables);
                        return item;
                    }
                }
            }
            return null;
        }
        
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="skip">Determines the number of records in the first part of the result set to skip.</param>
        /// <param name="take">Determines the number of records that the ResultSet should be truncated to in quantity.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        public static List<User> SelectList_By_Source(Transaction transaction, string Source, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            List<User> result = new List<User>();
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Source", Source);

                Table.BindTables(command, subTables);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[Security].[User¦B¦Source]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result, subTables);
                    }
                }
            }
            return result;
        }
        
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="skip">Determines the number of records in the first part of the result set to skip.</param>
        /// <param name="take">Determines the number of records that the ResultSet should be truncated to in quantity.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        public static List<User> SelectList_By__AttachmentsCount(Transaction transaction, int _AttachmentsCount, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            List<User> result = new List<User>();
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_AttachmentsCount", _AttachmentsCount);

                Table.BindTables(command, subTables);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[Security].[User¦B¦_AttachmentsCount]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result, subTables);
                    }
                }
            }
            return result;
        }

        #endregion
        
        #region SearchClause SQL Free Form

        /// <summary>
        /// Selects the User records based on the search criteria passed in.
        /// </summary>
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="searchClause">The SQL "WHERE" clause to search on.
        /// If the value contains the string '{0}' the database schema name will be inserted in its place.</param>
        /// <param name="deepSelect">To select all child type properties (Foreign Keys).</param>
        public static User.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
        {
            //  right here we need to set the subtables
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };

            User.PrimaryKeyContainer results = new User.PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);
                
                //  Create some safe default values.
                if (whereTerms == null) whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                //  Again save time by setting a boolean value to determine if there is skip/take info, so we don't do the count twice.
                bool isPaged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                
                //  Bind our parameters
                whereTerms.BindParameters(command);

                string dateNowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNowDeclaration = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                
                //  Save time by only doing the SELECT COUNT_BIG if we need the information
                //  and not merge the skip/take with the where clauses (SQL .Net Warehouse fix number one)
                string selectCountBig = string.Empty;
                if (isPaged) selectCountBig = string.Format(@"SELECT COUNT_BIG(*) FROM [Security].[User] {0};", whereTerms);

                /*  This is the first combined Result Set of the stored procedure to pass back the User items.
 The Select Count Big is only performed when we haven't optimized away single
 result sets with an override preehader. */
                string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [Security].[User.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[User] {0} {1};
EXEC [Security].[User¦B¦_Ids] @_Ids;",
whereTerms.ToString(),
orderBy.ToString(),
dateNowDeclaration,
selectCountBig
                    );
                
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (var reader = command.ExecuteQuery(sql))
                {
                    if (isPaged)
                    {
                        /* Resolve the Big Integer Count if we will execute a result set later. */
                        if (reader.HasRows && reader.Read()) orderBy.TotalRowCount = reader.GetInt64(0);

                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, results, subTables);
                        }
                    }
                    else
                    {   //  In this mode the Stored procedure does not return the "Count Big" result set nor the preheader.
                        if (reader.HasRows)
                        {
                            Read(reader, results, subTables);
                        }
                        orderBy.TotalRowCount = results.Count;
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Selects the User records based on the search criteria passed in.
        /// </summary>
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="searchClause">The SQL "WHERE" clause to search on.
        /// If the value contains the string '{0}' the database schema name will be inserted in its place.</param>
        /// <param name="deepSelect">To select all child type properties (Foreign Keys).</param>
        public static List<User> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
        {
            //  right here we need to set the subtables
            if (!deepSelect) subTables = new SubTable[] { new User.SubTable("") };

            List<User> User_results = new List<User>();

            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);
                
                //  Create some safe default values.
                if (whereTerms == null) whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                //  Again save time by setting a boolean value to determine if there is skip/take info, so we don't do the count twice.
                bool isPaged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                
                //  Bind our parameters
                whereTerms.BindParameters(command);

                string dateNowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNowDeclaration = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                
                //  Save time by only doing the SELECT COUNT_BIG if we need the information
                //  and not merge the skip/take with the where clauses (SQL .Net Warehouse fix number one)
                string selectCountBig = string.Empty;
                if (isPaged) selectCountBig = string.Format(@"SELECT COUNT_BIG(*) FROM [Security].[User] {0};", whereTerms);

                /*  This is the first combined Result Set of the stored procedure to pass back the User items.
 The Select Count Big is only performed when we haven't optimized away single
 result sets with an override preehader. */
                string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [Security].[User.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[User] {0} {1};
EXEC [Security].[User¦B¦_Ids] @_Ids;",
whereTerms.ToString(),
orderBy.ToString(),
dateNowDeclaration,
selectCountBig
                    );
                
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (var reader = command.ExecuteQuery(sql))
                {
                    if (isPaged)
                    {
                        /* Resolve the Big Integer Count if we will execute a result set later. */
                        if (reader.HasRows && reader.Read()) orderBy.TotalRowCount = reader.GetInt64(0);

                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, User_results, subTables);
                        }
                    }
                    else
                    {   //  In this mode the Stored procedure does not return the "Count Big" result set nor the preheader.
                        if (reader.HasRows)
                        {
                            Read(reader, User_results, subTables);
                        }
                        orderBy.TotalRowCount = User_results.Count;
                    }
                }
            }

            return User_results;
        }

        /// <summary>
        /// Selects the User records based on the search criteria passed in and returns an EnhancedList&lt;User&gt; object which
        /// has an extended TotalRowCount member representing the total number of rows found without regard to Skip and Take
        /// the &quot;TMP.COUNT_BIG&quot; in the empty space before LINQ query.</summary>
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="whereTerms">The <see cref="WhereTerms"/> object to use to determine dynamic criteria for the query.</param>
        /// <param name="orderBy">The <see cref="OrderByTerms"/> object to use to determine the sorting criteria for the query.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        /// <return>Returns an enhanced list of User objects from the data store.</returns>
        public static User.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }

            User.EnhancedList results = new User.EnhancedList(SelectList_WithCriteriaOrderBy (transaction, whereTerms, orderBy, deepSelect, subTables));
            results.TotalRowCount = orderBy.TotalRowCount;
            return results;
        }

        /// <summary>
        /// Selects the User records based on the search criteria passed in and returns an EnhancedList&lt;User&gt; object which
        /// has an extended TotalRowCount member representing the total number of rows found without regard to Skip and Take
        /// the &quot;TMP.COUNT_BIG&quot; in the empty space before LINQ query.</summary>
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="whereTerms">The <see cref="WhereTerms"/> object to use to determine dynamic criteria for the query.</param>
        /// <param name="orderBy">The <see cref="OrderByTerms"/> object to use to determine the sorting criteria for the query.</param>
        /// <param name="deepSelect">True to get child members associated from Foreign Keys.</param>
        /// <return>Returns an enhanced list of User objects from the data store.</returns>
        public static User.EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria, bool deepSelect = false, params SubTable[] subTables)
        {
            Regex re = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            var searchParts = re.Matches(criteria)
                .Cast<Match>()
                .Where(m => m.Groups["match"].Success)
                .Select(m => m.Groups["match"].Value)
                .ToList();

            var searchClause = new WhereTerms(DyadicOperator.Or);
            foreach(var column in searchColumns)
            {
                var andtermsScope = new WhereTerms(DyadicOperator.And);
                foreach(var part in searchParts.Where(x => !string.IsNullOrEmpty(x)))
                {
                    andtermsScope.Add(column, ComparisonOperator.Contains, part);
                }
                searchClause.Add(andtermsScope);
            }

            WhereTerms termsScope = new WhereTerms(DyadicOperator.And);

            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                termsScope.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && searchParts.Any(x => !string.IsNullOrEmpty(x)))
            {
                termsScope.Add(searchClause);      //  this is an or clause nested in the And Clause.
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, termsScope, orderBy, deepSelect, subTables);
        }

        /// <summary>
        /// Returns the number of records in the database that fits the where clause criteria.
        /// </summary>
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="whereTerms">Where clause criteria.</param>
        /// <returns>Returns the number of records in the database that match criteria.</returns>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);

                string sql = string.Format(@"SELECT COUNT_BIG(*) FROM [Security].[User] {0};", whereTerms);
                if (whereTerms.NeedsDateNow()) sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)command.ExecuteScalar(sql);
            }
        }

        /// <summary>
        /// Does a count of a where clause search to determine if a record exists.
        /// </summary>
        /// <param name="transaction">The <see cref="Transaction"/> object to use when communicating with the database.</param>
        /// <param name="whereTerms">Where clause criteria.</param>
        /// <returns>A boolean value indicating if a record that matches the criteria exists.</returns>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);

                string sql = string.Format(@"IF (EXISTS(SELECT * FROM [Security].[User] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow()) sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql);
            }
        }
        #endregion

        #region Upsert Procedures
        public static void Upsert(Transaction transaction, User item)
        {
            Upsert(transaction, item, null);
        }

        public static void Upsert(Transaction transaction, User item, params SubTable[] subTables)
        {
            if (item._Dirty) {
                using (Command command = transaction.CreateCommand()) {
                    BindParametersForUpsert(command, item);
                    using (Reader reader = command.ExecuteStoredProcedure("[Security].[User¦P]")) {
                        if ((reader.HasRows && reader.Read()))
                        {
                            int columnIndex = 0;
                            Read(reader, item, ref columnIndex);
                        }
                    }
                }
            }

            if (Table.Contains("Security.User.Attachments", subTables))
            {
                Sage.SQL.Common.Attachment.Upsert(transaction, item.Attachments);
                using (Command command = transaction.CreateCommand())
                {
                    foreach (var subitem in item.Attachments.Values)
                    {
                        command.SetParameter("User_Id", item._Id);
                        command.SetParameter("Attachment_Id", subitem._Id);
                        command.ExecuteStoredProcedure("[Security].[User↔Attachments¦P]").Dispose();
                    }
                }
            }
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", item._Id);
                item._AttachmentsCount = (int)command.ExecuteScalar(@"SELECT [_AttachmentsCount] FROM [Security].[User] WHERE [_Id] = @_Id;");
            }
        }

        public static void Upsert(Transaction transaction, PrimaryKeyContainer items, params SubTable[] subTables)
        {
            items.Upsert(transaction, subTables);
            items._Dirty = false;
        }

        public static void Upsert(Transaction transaction, List<User> items, params SubTable[] subTables)
        {
            foreach (User item in items)
            {
                Upsert(transaction, item, subTables);
            }
        }
        #endregion

        #region Delete Procedures
        public static void Delete(Transaction transaction, User item)
        {
            using (Command command = transaction.CreateCommand()) {
                BindParametersForDelete(command, item);
                command.ExecuteStoredProcedure("[Security].[User¦D]").Dispose();
            }
        }

        public static void Delete(Transaction transaction, PrimaryKeyContainer items)
        {
            using (Command command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, items);
                command.ExecuteStoredProcedure("[Security].[User¦X]").Dispose();
            }
        }

        public static void Delete(Transaction transaction, List<User> items)
        {
            foreach (User item in items)
            {
                Delete(transaction, item);
            }
        }
        #endregion

        public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

        private static void BindParametersForUpsert(Command command, User item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            command.SetParameter("@Name", item.Name);
            command.SetParameter("@Enabled", item.Enabled);
            command.SetParameter("@Source", item.Source);
            command.SetParameter("@IntegratedSecurity", item.IntegratedSecurity);
            command.SetParameter("@Password", item.Password ?? (object)DBNull.Value);
            command.SetParameter("@HasLogin", item.HasLogin);
            command.SetParameter("@Description", item.Description ?? (object)DBNull.Value);
            command.Transaction.EnrollRecord(item);
        }

        private static void BindParametersForDelete(Command command, User item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }

        private static void BindParametersForDelete(Command command, PrimaryKeyContainer items)
        {
            using(DataTable table = new DataTable("[Security].[User¦X]"))
            {
                table.Columns.Add("_Id", typeof(System.Guid));
                table.Columns.Add("_RowVersion", typeof(System.Byte[]));
                foreach(var item in items.Values)
                {
                    table.Rows.Add(new object[]{item._Id,item._RowVersion});
                }
                command.SetParameter("items", table);
            }
        }

        public static void Read(Reader reader, User item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Name = reader.GetString(columnIndex++);
            item.Enabled = reader.GetBoolean(columnIndex++);
            item.Source = reader.GetString(columnIndex++);
            item.IntegratedSecurity = reader.GetBoolean(columnIndex++);
            if (!reader.IsDBNull(columnIndex)) item.Password = reader.GetString(columnIndex); else item.Password = null;
            columnIndex += 1;
            item.HasLogin = reader.GetBoolean(columnIndex++);
            if (!reader.IsDBNull(columnIndex)) item.Description = reader.GetString(columnIndex); else item.Description = null;
            columnIndex += 1;
            item._AttachmentsCount = reader.GetInt32(columnIndex++);
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Reader reader, User item, params Table[] subTables)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
            if (Table.Contains("Security.User.Attachments", subTables))
            {
                reader.NextResult();
                if (reader.NextResult() && reader.HasRows)
                {
                    Sage.SQL.Common.Attachment.Read(reader, item.Attachments, subTables);
                }
            }
        }

        public static void Read(Reader reader, User.PrimaryKeyContainer result, params Table[] subTables)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                User item = new User();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add((User.PrimaryKey)item._Id, item);
            }
            result._Dirty = false;

            if (Table.Contains("Security.User.Attachments", subTables))
            {
                HashSet<Tuple<System.Guid, System.Guid>> links = new HashSet<Tuple<System.Guid, System.Guid>>();
                if (reader.NextResult())
                {
                    while (reader.Read())
                    {
                        System.Guid u = reader.GetGuid(0);
                        System.Guid a = reader.GetGuid(1);
                        links.Add(new Tuple<System.Guid, System.Guid>(u,a));
                        result[(User.PrimaryKey)u].Attachments.Clear();
                    }
                }
                if(reader.NextResult())
                {
                    var resultAttachment = new Sage.SQL.Common.Attachment.PrimaryKeyContainer();
                    Sage.SQL.Common.Attachment.Read(reader, resultAttachment, subTables);

                    foreach(var tuple in links)
                    {
                        result[(User.PrimaryKey)tuple.Item1].Attachments.Add(resultAttachment[(Sage.SQL.Common.Attachment.PrimaryKey)tuple.Item2]);
                    }
                }
            }
        }

        public static void Read(Reader reader, List<User> orderedResult, params Table[] subTables)
        {
            User.PrimaryKeyContainer keylookup = new User.PrimaryKeyContainer();
            while (reader.Read())
            {
                int columnIndex = 0;
                User item = new User();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                keylookup.Add((User.PrimaryKey)item._Id, item);
                orderedResult.Add(item);
            }

            if (Table.Contains("Security.User.Attachments", subTables))
            {
                HashSet<Tuple<System.Guid, System.Guid>> links = new HashSet<Tuple<System.Guid, System.Guid>>();
                if (reader.NextResult())
                {
                    while (reader.Read())
                    {
                        System.Guid u = reader.GetGuid(0);
                        System.Guid a = reader.GetGuid(1);
                        links.Add(new Tuple<System.Guid, System.Guid>(u,a));
                        keylookup[(User.PrimaryKey)u].Attachments.Clear();
                    }
                }
                if(reader.NextResult())
                {
                    var resultAttachment = new Sage.SQL.Common.Attachment.PrimaryKeyContainer();
                    Sage.SQL.Common.Attachment.Read(reader, resultAttachment, subTables);

                    foreach(var tuple in links)
                    {
                        keylookup[tuple.Item1].Attachments.Add(resultAttachment[tuple.Item2]);
                    }
                }
            }
        }

        /// <summary>
        /// Casts a SQLColumn enumeration into the appropriate CLR type.
        /// </summary>
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> retval = new List<object>(values.Length);

            foreach (var item in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Name:
                        retval.Add(Convert.ToString(item));
                        continue;
                    case IndexedSQLColumns.Source:
                        retval.Add(Convert.ToString(item));
                        continue;
                    case IndexedSQLColumns._AttachmentsCount:
                        retval.Add(Convert.ToInt32(item));
                        continue;
                    default:
                        retval.Add(item);
                        continue;
                }
            }

            return retval.ToArray();
        }

        /// <summary>
        /// Casts a SQLColumn enumeration into the appropriate CLR type.
        /// </summary>
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> retval = new List<object>(values.Length);

            foreach (var item in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        retval.Add(System.Guid.Parse(item.ToString()));
                        continue;
                    case SQLColumns.Name:
                        retval.Add(Convert.ToString(item));
                        continue;
                    case SQLColumns.Enabled:
                        retval.Add(Convert.ToBoolean(item));
                        continue;
                    case SQLColumns.Source:
                        retval.Add(Convert.ToString(item));
                        continue;
                    case SQLColumns.IntegratedSecurity:
                        retval.Add(Convert.ToBoolean(item));
                        continue;
                    case SQLColumns.Password:
                        retval.Add(Convert.ToString(item));
                        continue;
                    case SQLColumns.HasLogin:
                        retval.Add(Convert.ToBoolean(item));
                        continue;
                    case SQLColumns.Description:
                        retval.Add(Convert.ToString(item));
                        continue;
                    case SQLColumns._AttachmentsCount:
                        retval.Add(Convert.ToInt32(item));
                        continue;
                    default:
                        retval.Add(item);
                        continue;
                }
            }

            return retval.ToArray();
        }
    }
}
