using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sage.SQL;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using System.Text.RegularExpressions;

namespace Sage.ALLAREL.dbo
{
    #region C#
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class CNC_ACTIVE__CONTRACT_ITEM_Thin : GuidRecord, IPOCOCommon
    {
        #region Constants and Enums
        private static readonly String[] metaDataTaskPermissions = new String[]{"Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin¦UnitTest", "MP > Change Requests"};
        /// <summary>
        /// Names of valid SQL columns in the [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] table
        /// </summary>
        public static String[] SQLColumnNames { get; } = new String[] { "_Id", "_RowVersion", "Job", "Contract", "Contract_Item", "Description", "Status", "Billing_Type", "Unit_Price", "Contract_Item_Sort" };

        /// <summary>
        /// Valid SQL columns in the [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] table
        /// </summary>
        public enum SQLColumns
        {
             _Id,
             _RowVersion,
             Job,
             Contract,
             Contract_Item,
             Description,
             Status,
             Billing_Type,
             Unit_Price,
             Contract_Item_Sort
        }
        public enum IndexedSQLColumns
        {
             _Id,
             Job,
             Contract,
             Contract_Item,
             Billing_Type,
             Contract_Item_Sort
        }
        #endregion Constants and Enums

        #region PrimaryKey
        /// <summary>
        /// Implicitly convertable instance of the primary key of <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin"/>
        /// </summary>
        public new class PrimaryKey : GuidRecord.PrimaryKey
        {
            /// <summary>
            /// Create an instance of the primary key from another key.
            /// </summary>
            public PrimaryKey(CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKey other) : base(other)
            {
            }

            /// <summary>
            /// Create an instance of this primary key using an instance of the <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin"/>
            /// </summary>
            public PrimaryKey(CNC_ACTIVE__CONTRACT_ITEM_Thin item) : base(item)
            {
            }

            public PrimaryKey(Guid id) : base(id)
            {
            }

            /// <summary>
            /// Implicitly create an instance of the <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKey"/> from the Guid of the _Id
            /// </summary>
            public static implicit operator PrimaryKey(Guid id)
            {
                return new CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKey(id);
            }

            /// <summary>
            /// Implicitly cast an instance of the primary key into the key itself (Guid)
            /// </summary>
            public static implicit operator Guid(PrimaryKey key)
            {
                return key.Id;
            }

            /// <summary>
            /// Implicitly create an instance using the actual instance of the <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin"/>
            /// </summary>
            public static implicit operator PrimaryKey(CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                return new CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKey(item._Id);
            }
        }
        #endregion PrimaryKey

        #region Class Properties
        /// <summary>
        /// Container of PrimaryKey and CNC_ACTIVE__CONTRACT_ITEM_Thin, used in bulk operations
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, CNC_ACTIVE__CONTRACT_ITEM_Thin>
        {
            private bool _dirty = false;
            private List<CNC_ACTIVE__CONTRACT_ITEM_Thin> _deleted = new List<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
            /// <summary>
            /// PrimaryKeyContainer constructor
            /// </summary>
            public PrimaryKeyContainer()
            {
            }

            /// <summary>
            /// Convert the dictionary's values (the CNC_ACTIVE__CONTRACT_ITEM_Thin instances) to a list of CNC_ACTIVE__CONTRACT_ITEM_Thin
            /// </summary>
            public List<CNC_ACTIVE__CONTRACT_ITEM_Thin> ToList()
            {
                return this.Values.ToList();
            }

            /// <summary>
            /// This is only needed if event EnableTotalCount is enabled. It represents the total number of rows in the database
            /// for the appropriate table or view in the absence of any WHERE clauses.
            /// </summary>
            public int? TotalCount
            {
                get;
                set;
            }

            /// <summary>
            /// Does anything in this container require persisting?
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin record in this.Values)
                    {
                        if (record._Dirty)
                        {
                            return true;
                        }
                    }

                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }

            /// <summary>
            /// Enrolls all items in this container in the provided transaction
            /// </summary>
            public void EnrollInTransaction(Sage.SQL.Transaction transaction)
            {
                foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin record in this.Values)
                {
                    transaction.EnrollRecord(record);
                }
            }

            #region Sorted Dictionary Parts
            /// <summary>
            /// Add a new instance of <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin" /> to the dictionary, using the specified primary key
            /// </summary>
            /// <param name="key">Primary key</param>
            /// <param name="item">CNC_ACTIVE__CONTRACT_ITEM_Thin</param>
            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKey key, CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                base.Add(key, item);
                this._dirty = true;
            }

            /// <summary>
            /// Add a new instance of <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin" /> to the dictionary, implicitly converting it to a Primary Key
            /// </summary>
            /// <param name="item">Instance of the CNC_ACTIVE__CONTRACT_ITEM_Thin</param>
            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                base.Add(new CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKey(item), item);
                this._dirty = true;
            }

            /// <summary>
            /// Clear the dictionary.
            /// </summary>
            public new void Clear()
            {
                this._deleted.AddRange(this.Values);
                this._dirty = true;
                base.Clear();
            }

            /// <summary>
            /// Remove an item from the dictionary, using its <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKey"/>
            /// </summary>
            /// <param name="key">CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKey</param>
            public new bool Remove(CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKey key)
            {
                if (!this.ContainsKey(key)) return false;
                this._deleted.Add(base[key]);
                this._dirty = true;
                return base.Remove(key);
            }
            #endregion Sorted Dictionary Parts
        }

        /// <summary>
        /// A list with a TotalRowCount property to aid in GridSearch.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            /// <summary>
            /// The actual internal list representation.
            /// </summary>
            public readonly System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_ITEM_Thin> list = new System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_ITEM_Thin>();

            public EnhancedList()
            {
            }
            public EnhancedList(int capacity)
            {
                this.list.Capacity = capacity;
            }
            public EnhancedList(System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_ITEM_Thin> other)
            {
                this.list = other;
            }
            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                list.Add(item);
            }
            public void AddRange(IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> items)
            {
                list.AddRange(items);
            }
            public int BinarySearch(CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                return list.BinarySearch(item);
            }
            public int BinarySearch(CNC_ACTIVE__CONTRACT_ITEM_Thin item, IComparer<CNC_ACTIVE__CONTRACT_ITEM_Thin> comparer)
            {
                return list.BinarySearch(item, comparer);
            }
            public int BinarySearch(int index, int count, CNC_ACTIVE__CONTRACT_ITEM_Thin item, IComparer<CNC_ACTIVE__CONTRACT_ITEM_Thin> comparer)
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
            public bool Contains(CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                return list.Contains(item);
            }
            public void CopyTo(CNC_ACTIVE__CONTRACT_ITEM_Thin[] array)
            {
                list.CopyTo(array);
            }
            public void CopyTo(CNC_ACTIVE__CONTRACT_ITEM_Thin[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }
            public void CopyTo(int index, CNC_ACTIVE__CONTRACT_ITEM_Thin[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }
            public int Count
            {
                get
                {
                    return list.Count;
                }
            }
            public bool Exists(System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.Exists(match);
            }
            public CNC_ACTIVE__CONTRACT_ITEM_Thin Find(System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.Find(match);
            }
            public List<CNC_ACTIVE__CONTRACT_ITEM_Thin> FindAll(System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.FindAll(match);
            }
            public int FindIndex(System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.FindIndex(match);
            }
            public int FindIndex(int startIndex, System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.FindIndex(startIndex, match);
            }
            public int FindIndex(int startIndex, int count, System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.FindIndex(startIndex, count, match);
            }
            public CNC_ACTIVE__CONTRACT_ITEM_Thin FindLast(System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.FindLast(match);
            }
            public int FindLastIndex(System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.FindLastIndex(match);
            }
            public int FindLastIndex(int startIndex, System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.FindLastIndex(startIndex, match);
            }
            public int FindLastIndex(int startIndex, int count, System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }
            public void ForEach(System.Action<CNC_ACTIVE__CONTRACT_ITEM_Thin> action)
            {
                list.ForEach(action);
            }
            /// <summary>
            /// Returns an enumerator that iterates through a collection.
            /// </summary>
            public System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_ITEM_Thin>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }
            public List<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }
            public int IndexOf(CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                return list.IndexOf(item);
            }
            public int IndexOf(CNC_ACTIVE__CONTRACT_ITEM_Thin item, int index)
            {
                return list.IndexOf(item, index);
            }
            public int IndexOf(CNC_ACTIVE__CONTRACT_ITEM_Thin item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }
            public void Insert(int index, CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                list.Insert(index, item);
            }
            public void InsertRange(int index, IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> collection)
            {
                list.InsertRange(index, collection);
            }
            public int LastIndexOf(CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                return list.LastIndexOf(item);
            }
            public int LastIndexOf(CNC_ACTIVE__CONTRACT_ITEM_Thin item, int index)
            {
                return list.LastIndexOf(item, index);
            }
            public int LastIndexOf(CNC_ACTIVE__CONTRACT_ITEM_Thin item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }
            public bool Remove(CNC_ACTIVE__CONTRACT_ITEM_Thin item)
            {
                return list.Remove(item);
            }
            public int RemoveAll(System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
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
            public void Sort(System.Comparison<CNC_ACTIVE__CONTRACT_ITEM_Thin> comparison)
            {
                list.Sort(comparison);
            }
            public void Sort(System.Collections.Generic.IComparer<CNC_ACTIVE__CONTRACT_ITEM_Thin> comparer)
            {
                list.Sort(comparer);
            }
            public void Sort(int index, int count, System.Collections.Generic.IComparer<CNC_ACTIVE__CONTRACT_ITEM_Thin> comparer)
            {
                list.Sort(index, count, comparer);
            }
            public CNC_ACTIVE__CONTRACT_ITEM_Thin[] ToArray()
            {
                return list.ToArray();
            }
            public void TrimExcess()
            {
                list.TrimExcess();
            }
            public bool TrueForAll(System.Predicate<CNC_ACTIVE__CONTRACT_ITEM_Thin> match)
            {
                return list.TrueForAll(match);
            }
            /// <summary>
            /// Reveals the internal list member to any outside consumers.
            /// </summary>
            public static implicit operator List<CNC_ACTIVE__CONTRACT_ITEM_Thin>(EnhancedList eList)
            {
                return eList.list;
            }

            /// <summary>
            /// Represents the total number of rows in the database without any WHERE clauses applied.
            /// </summary>
            public long TotalRowCount { get; set; }
        }
        #region ColumnInformation
        /// <summary>
        /// Provides read-only information about each of the columns in the [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] table
        /// </summary>
        public class ColumnInformation
        {
            #region GetFromName
            /// <summary>
            /// Gets a <see cref="Column"/> instance based upon the column name string
            /// </summary>
            /// <param name="columnName">CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns column name</param>
            /// <param name="ignoreCase">A boolean to determine case insensitive parsing</param>
            /// <exception cref="InvalidOperationException"><see cref="Column"/> runs out of valid SQL column names.</exception>
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns)Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns), columnName, ignoreCase));
            }

            /// <summary>
            /// Gets a <see cref="Column"/> instance given by the column enumeration
            /// </summary>
            /// <exception cref="InvalidOperationException"><see cref="Column"/> runs out of valid SQL column names.</exception>
            public static Column GetFromEnum(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns column)
            {
                switch (column)
                {
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns._Id:
                        return _Id;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns._RowVersion:
                        return _RowVersion;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Job:
                        return Job;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Contract:
                        return Contract;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Contract_Item:
                        return Contract_Item;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Description:
                        return Description;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Status:
                        return Status;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Billing_Type:
                        return Billing_Type;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Unit_Price:
                        return Unit_Price;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Contract_Item_Sort:
                        return Contract_Item_Sort;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Column GetFromIndexedEnum(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns column)
            {
                switch (column)
                {
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns._Id:
                        return _Id;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Job:
                        return Job;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Contract:
                        return Contract;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Contract_Item:
                        return Contract_Item;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Billing_Type:
                        return Billing_Type;
                    case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Contract_Item_Sort:
                        return Contract_Item_Sort;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
            #endregion GetFromName

            #region Column Information
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, default(bool));
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, default(bool));
            public static readonly Column Job = new Column("Job", Datatype.NVarchar, true, new int? (0),new int? (15),default(int?),default(int?),default(decimal?),default(decimal?));
            public static readonly Column Contract = new Column("Contract", Datatype.NVarchar, true, new int? (0),new int? (16),default(int?),default(int?),default(decimal?),default(decimal?));
            public static readonly Column Contract_Item = new Column("Contract_Item", Datatype.NVarchar, true, new int? (0),new int? (15),default(int?),default(int?),default(decimal?),default(decimal?));
            public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, new int? (0),new int? (35),default(int?),default(int?),default(decimal?),default(decimal?));
            public static readonly Column Status = new Column("Status", Datatype.NVarchar, true, new int? (0),new int? (25),default(int?),default(int?),default(decimal?),default(decimal?));
            public static readonly Column Billing_Type = new Column("Billing_Type", Datatype.NVarchar, true, new int? (0),new int? (25),default(int?),default(int?),default(decimal?),default(decimal?));
            public static readonly Column Unit_Price = new Column("Unit_Price", Datatype.Decimal, true);
            public static readonly Column Contract_Item_Sort = new Column("Contract_Item_Sort", Datatype.NVarchar, true, new int? (0),new int? (15),default(int?),default(int?),default(decimal?),default(decimal?));
            #endregion Column Information
        }
        #endregion ColumnInformation
        #region Sort Criteria
        /// <summary>
        /// Allows for filtering by specific <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns"/>. Standard operator/value filters are provided in addition to set operators (In, NotIn, Any, All).
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values) : base(((CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns)Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns), column)).ToString(), op, CNC_ACTIVE__CONTRACT_ITEM_Thin.CastColumn((CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns)Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns), column), values)) { /* intentionally left empty */ }

            public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(((CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns)Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns), column)).ToString(), op, CNC_ACTIVE__CONTRACT_ITEM_Thin.CastColumn((CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns)Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns), column), values)) { /* intentionally left empty */ }

            public WhereTerm(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CNC_ACTIVE__CONTRACT_ITEM_Thin.CastColumn(column, values)) { /* intentionally left empty */ }

            public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { /* intentionally left empty */ }
        }

        /// <summary>
        /// Represents the criteria for a query in filtering with query operators.
        /// </summary>
        public class WhereTerms : System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerm>
        {
            private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            private System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms> innerTerms = new System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms>();
            public WhereTerms()
            {
            }

            public WhereTerms(string dyadicOperator)
            {
                this.dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
            }
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
            {
                this.dyadic = dyadicOperator;
            }

            /// <summary>
            /// Append a Where clause term to this instance. Overload of Add instances with value operators assumes a case insensitive search is in order (unless overloaded).
            /// </summary>
            /// <param name="columnName">A valid <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns"/>.</param>
            /// <param name="op">Comparison operator value provided as a string (<see cref="Sage.SQL.ComparisonOperator"/>).</param>
            /// <param name="values">The values to search.</param>
            public void Add(string columnName, string op, params object[] values)
            {
                Add((CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns)Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }

            /// <summary>
            /// Append a Where clause term to this instance. Overload of Add instances with value operators assumes a case insensitive search is in order (unless overloaded).
            /// </summary>
            /// <param name="columnName">A valid <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns"/>.</param>
            /// <param name="op">Comparison operator (<see cref="Sage.SQL.ComparisonOperator"/>).</param>
            /// <param name="values">The values to search.</param>
            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add((CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns)Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns), columnName), op, false, values);
            }

            /// <summary>
            /// Append a Where clause term to this instance with sensitivity to case (optional; default is false).
            /// </summary>
            /// <param name="columnName">A valid <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns"/>.</param>
            /// <param name="op">Comparison operator value provided as a string (<see cref="Sage.SQL.ComparisonOperator"/>).</param>
            /// <param name="caseSensitive">Bool value signalling case sensitivity for the column.</param>
            /// <param name="values">The values to search.</param>
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns)Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Append a Where clause term to this instance with sensitivity to case (optional; default is false).
            /// </summary>
            /// <param name="columnName">A valid <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns"/>.</param>
            /// <param name="op">Comparison operator (<see cref="Sage.SQL.ComparisonOperator"/>).</param>
            /// <param name="caseSensitive">Bool value signalling case sensitivity for the column.</param>
            /// <param name="values">The values to search.</param>
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns)Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            /// <summary>
            /// Append a Where clause term to this instance with sensitivity to case (optional; default is false).
            /// </summary>
            /// <param name="column">A valid <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns"/>.</param>
            /// <param name="op">Comparison operator value provided as a string (<see cref="Sage.SQL.ComparisonOperator"/>).</param>
            /// <param name="values">The values to search.</param>
            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (ComparisonOperator)op, false, values);
            }

            /// <summary>
            /// Append a Where clause term to this instance with sensitivity to case (optional; default is false).
            /// </summary>
            /// <param name="column">A valid <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns"/>.</param>
            /// <param name="op">Comparison operator (<see cref="Sage.SQL.ComparisonOperator"/>).</param>
            /// <param name="values">The values to search.</param>
            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            /// <summary>
            /// Append a Where clause term to this instance with sensitivity to case (optional; default is false).
            /// </summary>
            /// <param name="column">A valid <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns"/>.</param>
            /// <param name="op">Comparison operator value provided as a string (<see cref="Sage.SQL.ComparisonOperator"/>).</param>
            /// <param name="caseSensitive">Bool value signalling case sensitivity for the column.</param>
            /// <param name="values">The values to search.</param>
            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Append a Where clause term to this instance with sensitivity to case (optional; default is false).
            /// </summary>
            /// <param name="column">A valid <see cref="CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns"/>.</param>
            /// <param name="op">Comparison operator (<see cref="Sage.SQL.ComparisonOperator"/>).</param>
            /// <param name="caseSensitive">Bool value signalling case sensitivity for the column.</param>
            /// <param name="values">The values to search.</param>
            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerm term = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerm(CNC_ACTIVE__CONTRACT_ITEM_Thin.ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }

            /// <summary>
            /// Create a WhereTerms instance that builds a clause out with nested parentheses.
            /// </summary>
            /// <param name="inner">Another WhereTerms instance.</param>
            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms inner)
            {
                this.innerTerms.Add(inner);
            }

            /// <summary>
            /// Search an array of columns for a string of criteria. Provides the ability to control case sensitivity.
            /// </summary>
            /// <param name="criteria">Search string value.</param>
            /// <param name="caseSensitive">True if each part of the search string must match the case of the searched column value in the database.</param>
            /// <param name="columns">Array of indexed SQL columns.</param>
            public void SearchColumns(string criteria, bool caseSensitive, params CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns[] columns)
            {
                CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms terms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns sqlColumn in columns)
                {
                    terms.Add(sqlColumn, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(terms);
            }

            /// <summary>
            /// Search an array of columns for a string of criteria. Provides the ability to control case sensitivity.
            /// </summary>
            /// <param name="criteria">Search string value.</param>
            /// <param name="caseSensitive">True if each part of the search string must match the case of the searched column value in the database.</param>
            /// <param name="columns">Array of SQL columns in a string format.</param>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms terms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (string column in columns)
                {
                    terms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(terms);
            }

            /// <summary>
            /// Search all indexed columns for a string of criteria. Provides the ability to control case sensitivity.
            /// </summary>
            /// <param name="criteria">Search string value.</param>
            /// <param name="caseSensitive">True if each part of the search string must match the case of the searched column value in the database.</param>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms terms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns sqlColumn in Enum.GetValues(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns)))
                {
                    terms.Add(sqlColumn, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(terms);
            }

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
                List<string> clauses = new List<string>();
                foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerm term in this)
                {
                    clauses.Add(term.ToString());
                }
                foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms inner in this.innerTerms)
                {
                    clauses.Add(inner.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), clauses));
            }

            public void BindParameters(Sage.SQL.Command command)
            {
                foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerm term in this)
                {
                    term.BindParameters(command);
                }
                foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms inner in this.innerTerms)
                {
                    inner.BindParameters(command);
                }
            }

            public bool NeedsDateNow()
            {
                foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }
                foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms inner in this.innerTerms)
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
        /// Implementation of the Sage.SQL.OrderByTerm class for CNC_ACTIVE__CONTRACT_ITEM_Thin
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns column, string direction) : base(column.ToString(), direction)
            {
            }

            public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction)
            {
            }
        }

        /// <summary>
        /// Provides a list of OrderByTerm(s) used for sorting queries including the number of records to return
        /// </summary>
        public class OrderByTerms : System.Collections.Generic.List<CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerm>
        {
            public OrderByTerms()
            {
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0;
            }
            public OrderByTerms(int skip, int take)
            {
                this.Skip = skip;
                this.Take = take;
            }
            /// <summary>
            /// Number of rows to skip. Must be greater than or equal to zero
            /// </summary>
            public int Skip { get; set; }
            /// <summary>
            /// Number of rows to take. Must be greater than zero
            /// </summary>
            public int Take { get; protected set; }

            /// <summary>
            /// When OrderByTerm is a reference to a procedure that pages through the result set, this represents the absolute number of rows in the database.
            /// </summary>
            public long TotalRowCount { get; set; }

            /// <summary>
            /// Quick inline for adding Ascending order by.
            /// </summary>
            public void Add(string columnName)
            {
                base.Add(new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            /// <summary>
            /// Quick inline for adding a specific order by direction.
            /// </summary>
            public void Add(string columnName, string direction)
            {
                base.Add(new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerm(columnName, direction));
            }

            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns column, string direction = "ASC")
            {
                base.Add(new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerm(column, direction));
            }

            public void Add(string columnName, OrderByDirection direction)
            {
                base.Add(new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerm(columnName, direction));
            }

            public void Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns column, OrderByDirection direction)
            {
                base.Add(new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerm(column, direction));
            }

            public override string ToString()
            {
                if (this.Count == 0)
                {
                    return string.Empty;
                }

                string clause = string.Format("ORDER BY {0}", string.Join<CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerm>(", ", this.ToArray()));
                if (this.Skip != 0 || this.Take != int.MaxValue)
                {
                    clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
                }

                return clause;
            }
        }
        #endregion Sort Criteria

        public class SubTable : Sage.SQL.Table
        {
            public SubTable(string name) : base(name)
            {
            }
            public static implicit operator SubTable(string subTableName)
            {
                return new CNC_ACTIVE__CONTRACT_ITEM_Thin.SubTable(subTableName);
            }
        }
        #endregion Class Properties

        #region Properties
        private string _Job;
        private string _Contract;
        private string _Contract_Item;
        private string _Description;
        private string _Status;
        private string _Billing_Type;
        private decimal? _Unit_Price;
        private string _Contract_Item_Sort;

        public string Job
        {
            get
            {
                return _Job;
            }
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin.Job.Length cannot be greater than 15.");
                }
                _Job = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string Contract
        {
            get
            {
                return _Contract;
            }
            set
            {
                if (value != null && value.Length > 16)
                {
                    throw new ArgumentOutOfRangeException("Contract", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin.Contract.Length cannot be greater than 16.");
                }
                _Contract = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        [JsonIgnore]
        public string Contract_Item
        {
            get
            {
                return _Contract_Item;
            }
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("Contract_Item", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin.Contract_Item.Length cannot be greater than 15.");
                }
                _Contract_Item = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string ContractItem
        {
            get
            {
                return Contract_Item;
            }
            set
            {
                Contract_Item = value;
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
                if (value != null && value.Length > 35)
                {
                    throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin.Description.Length cannot be greater than 35.");
                }
                _Description = value;
                this._Modified = DateTime.UtcNow;
            }
        }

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
                    throw new ArgumentOutOfRangeException("Status", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin.Status.Length cannot be greater than 25.");
                }
                _Status = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        [JsonIgnore]
        public string Billing_Type
        {
            get
            {
                return _Billing_Type;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Billing_Type", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin.Billing_Type.Length cannot be greater than 25.");
                }
                _Billing_Type = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string BillingType
        {
            get
            {
                return Billing_Type;
            }
            set
            {
                Billing_Type = value;
            }
        }

        [JsonIgnore]
        public decimal? Unit_Price
        {
            get
            {
                return _Unit_Price;
            }
            set
            {
                _Unit_Price = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public decimal? UnitPrice
        {
            get
            {
                return Unit_Price;
            }
            set
            {
                Unit_Price = value;
            }
        }

        [JsonIgnore]
        public string Contract_Item_Sort
        {
            get
            {
                return _Contract_Item_Sort;
            }
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("Contract_Item_Sort", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin.Contract_Item_Sort.Length cannot be greater than 15.");
                }
                _Contract_Item_Sort = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string ContractItemSort
        {
            get
            {
                return Contract_Item_Sort;
            }
            set
            {
                Contract_Item_Sort = value;
            }
        }
        #endregion Properties

        #region Select
        public static CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer result = new CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦S]", null))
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

        public static List<CNC_ACTIVE__CONTRACT_ITEM_Thin> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<CNC_ACTIVE__CONTRACT_ITEM_Thin> result = new List<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦S]", null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CNC_ACTIVE__CONTRACT_ITEM_Thin SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦_Id]", null))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        CNC_ACTIVE__CONTRACT_ITEM_Thin item = new CNC_ACTIVE__CONTRACT_ITEM_Thin();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

        public static CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer Select_By_Contract(Sage.SQL.Transaction transaction, string Contract, int skip = 0, int take = int.MaxValue)
        {
            CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer result = new CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Contract", Contract);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦Contract]", null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer Select_By_Job(Sage.SQL.Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer result = new CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦Job]", null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer Select_By_Billing_Type(Sage.SQL.Transaction transaction, string Billing_Type, int skip = 0, int take = int.MaxValue)
        {
            CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer result = new CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Billing_Type", Billing_Type);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦Billing_Type]", null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static List<CNC_ACTIVE__CONTRACT_ITEM_Thin> SelectList_By_Contract(Sage.SQL.Transaction transaction, string Contract, int skip = 0, int take = int.MaxValue)
        {
            List<CNC_ACTIVE__CONTRACT_ITEM_Thin> result = new List<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Contract", Contract);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦Contract]", null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CNC_ACTIVE__CONTRACT_ITEM_Thin SelectOne_By_Contract_Contract_Item(Sage.SQL.Transaction transaction, string Contract, string Contract_Item)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Contract", Contract);
                command.SetParameter("Contract_Item", Contract_Item);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦Contract¦Contract_Item]", null))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        CNC_ACTIVE__CONTRACT_ITEM_Thin item = new CNC_ACTIVE__CONTRACT_ITEM_Thin();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

        public static List<CNC_ACTIVE__CONTRACT_ITEM_Thin> SelectList_By_Job(Sage.SQL.Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            List<CNC_ACTIVE__CONTRACT_ITEM_Thin> result = new List<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦Job]", null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static List<CNC_ACTIVE__CONTRACT_ITEM_Thin> SelectList_By_Billing_Type(Sage.SQL.Transaction transaction, string Billing_Type, int skip = 0, int take = int.MaxValue)
        {
            List<CNC_ACTIVE__CONTRACT_ITEM_Thin> result = new List<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Billing_Type", Billing_Type);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦Billing_Type]", null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CNC_ACTIVE__CONTRACT_ITEM_Thin SelectOne_By_Contract_Contract_Item_Sort(Sage.SQL.Transaction transaction, string Contract, string Contract_Item_Sort)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Contract", Contract);
                command.SetParameter("Contract_Item_Sort", Contract_Item_Sort);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦Contract¦Contract_Item_Sort]", null))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        CNC_ACTIVE__CONTRACT_ITEM_Thin item = new CNC_ACTIVE__CONTRACT_ITEM_Thin();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

        public static CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms whereTerms, CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms orderBy)
        {
            CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer result = new CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms();
                }
                if (orderBy == null)
                {
                    orderBy = new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool isPaged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);

                string dateDeclaration = whereTerms.NeedsDateNow()
                    ? "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"
                    : string.Empty;
                string countQuery = isPaged
                    ? string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] {0};", whereTerms)
                    : string.Empty;
                string query = string.Format("{0}\r\n{1}\r\nDECLARE @_Ids [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] {2} {3};\r\nEXEC [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦_Ids] @_Ids;", dateDeclaration, countQuery, whereTerms, orderBy);
                query = transaction.Connection.Database.AdjustCollation(query);

                using (Sage.SQL.Reader reader = command.ExecuteQuery(query, null))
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

        public static List<CNC_ACTIVE__CONTRACT_ITEM_Thin> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms whereTerms, CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms orderBy)
        {
            List<CNC_ACTIVE__CONTRACT_ITEM_Thin> result = new List<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms();
                }
                if (orderBy == null)
                {
                    orderBy = new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool isPaged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);

                string dateDeclaration = whereTerms.NeedsDateNow()
                    ? "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"
                    : string.Empty;
                string countQuery = isPaged
                    ? string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] {0};", whereTerms)
                    : string.Empty;
                string query = string.Format("{0}\r\n{1}\r\nDECLARE @_Ids [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] {2} {3};\r\nEXEC [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin¦B¦_Ids] @_Ids;", dateDeclaration, countQuery, whereTerms, orderBy);
                query = transaction.Connection.Database.AdjustCollation(query);

                using (Sage.SQL.Reader reader = command.ExecuteQuery(query, null))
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

        public static CNC_ACTIVE__CONTRACT_ITEM_Thin.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms whereTerms, CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms();
                orderBy.Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns._Id, OrderByDirection.Ascending);
            }
            return new CNC_ACTIVE__CONTRACT_ITEM_Thin.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>
        /// Splits the criteria into words (or quoted phrases) and finds the rows where any of the search columns contains all of them.
        /// </summary>
        public static CNC_ACTIVE__CONTRACT_ITEM_Thin.EnhancedList GridSearch(Sage.SQL.Transaction transaction, CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms whereTerms, CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms orderBy, List<CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns> searchColumns, string criteria)
        {
            Regex tokenizer = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
            List<string> tokens = tokenizer.Matches(criteria)
                .Cast<Match>()
                .Where(match => match.Groups["match"].Success)
                .Select(match => match.Groups["match"].Value)
                .ToList();

            CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms searchTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms(Sage.SQL.DyadicOperator.Or);
            foreach (CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns column in searchColumns)
            {
                CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms columnTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms(Sage.SQL.DyadicOperator.And);
                foreach (string token in tokens.Where(token => !string.IsNullOrEmpty(token)))
                {
                    columnTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, token);
                }
                searchTerms.Add(columnTerms);
            }

            CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms combined = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms(Sage.SQL.DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                combined.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && tokens.Any(token => !string.IsNullOrEmpty(token)))
            {
                combined.Add(searchTerms);
            }
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, combined, orderBy);
        }

        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms whereTerms)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms();
                }
                whereTerms.BindParameters(command);
                string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (long)command.ExecuteScalar(query, null);
            }
        }

        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms whereTerms)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms();
                }
                whereTerms.BindParameters(command);
                string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (bool)command.ExecuteScalar(query, null);
            }
        }
        #endregion Select

        #region SQL/.NET Name converters
        /// <summary>
        /// Names of valid SQL columns in the [dbo].[CNC_ACTIVE__CONTRACT_ITEM_Thin] table
        /// </summary>
        public String[] SQLColumnNamesList
        {
            get
            {
                return CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumnNames;
            }
        }

        /// <summary>
        /// Gets the name of the SQL column associated with a .NET/JSON property
        /// </summary>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            if (mobilePropertyName == "ContractItem")
            {
                return "Contract_Item";
            }
            if (mobilePropertyName == "BillingType")
            {
                return "Billing_Type";
            }
            if (mobilePropertyName == "UnitPrice")
            {
                return "Unit_Price";
            }
            if (mobilePropertyName == "ContractItemSort")
            {
                return "Contract_Item_Sort";
            }
            return mobilePropertyName;
        }
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            // Only want to allow our GridSearch to exercise indexed SQL columns. We do this in order to avoid unnecessary SQL standard table scans.

            string column = CNC_ACTIVE__CONTRACT_ITEM_Thin.GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

            if (column == "Contract") return true;

            // Check unique constraints next
            if ((column == "Contract" || column == "Contract_Item")) return true;

            // Finally check the indexes
            if ((column == "Job")) return true;
            if ((column == "Billing_Type")) return true;
            if ((column == "Contract" || column == "Contract_Item_Sort")) return true;

            return false;
        }
        #endregion SQL/.NET Name converters

        #region Read
        public static void Read(Sage.SQL.Reader reader, CNC_ACTIVE__CONTRACT_ITEM_Thin item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if (!reader.IsDBNull(columnIndex))
            {
                item.Job = reader.GetString(columnIndex);
            }
            else
            {
                item.Job = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Contract = reader.GetString(columnIndex);
            }
            else
            {
                item.Contract = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Contract_Item = reader.GetString(columnIndex);
            }
            else
            {
                item.Contract_Item = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Description = reader.GetString(columnIndex);
            }
            else
            {
                item.Description = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Status = reader.GetString(columnIndex);
            }
            else
            {
                item.Status = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Billing_Type = reader.GetString(columnIndex);
            }
            else
            {
                item.Billing_Type = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Unit_Price = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Unit_Price = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Contract_Item_Sort = reader.GetString(columnIndex);
            }
            else
            {
                item.Contract_Item_Sort = null;
            }
            columnIndex++;

            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, CNC_ACTIVE__CONTRACT_ITEM_Thin item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Sage.SQL.Reader reader, CNC_ACTIVE__CONTRACT_ITEM_Thin.PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                CNC_ACTIVE__CONTRACT_ITEM_Thin item = new CNC_ACTIVE__CONTRACT_ITEM_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);

                result.Add(item._Id, item);
            }

            result._Dirty = false;
        }

        /// <summary>
        /// Pulls data from the IDataReader into the list without keying on the primary key. This is useful when paging or sorting the result
        /// of a stored procedure that returns a subset or different sequence of records.
        /// </summary>
        public static void Read(Sage.SQL.Reader reader, List<CNC_ACTIVE__CONTRACT_ITEM_Thin> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                CNC_ACTIVE__CONTRACT_ITEM_Thin item = new CNC_ACTIVE__CONTRACT_ITEM_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);

                orderedResult.Add(item);
            }
        }
        #endregion Read

        #region Type Conversion
        /// <summary>
        /// Private method used to convert legal .NET types to Sage.SQL types. Useful when a value is supplied as an object value
        /// versus with strong typing and Sage.SQL has a datatype issue with that.
        /// </summary>
        private static object[] CastColumn(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns column, object[] values)
        {
            System.Collections.Generic.List<object> parsed = new System.Collections.Generic.List<object>(values.Length);
            foreach (object value in values)
            {
            switch (column)
            {

                case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Job:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Contract:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Contract_Item:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Billing_Type:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Contract_Item_Sort:
                    parsed.Add(Convert.ToString(value));
                    break;
                default:
                    parsed.Add(value);
                    break;
            }
            }
            return parsed.ToArray();
        }
        private static object[] CastColumn(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns column, object[] values)
        {
            System.Collections.Generic.List<object> parsed = new System.Collections.Generic.List<object>(values.Length);
            foreach (object value in values)
            {
            switch (column)
            {
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns._Id:
                    parsed.Add(Guid.Parse(value.ToString()));
                    break;

                case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Job:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Contract:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Contract_Item:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Description:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Status:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Billing_Type:
                    parsed.Add(Convert.ToString(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Unit_Price:
                    parsed.Add(Convert.ToDecimal(value));
                    break;
                case CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Contract_Item_Sort:
                    parsed.Add(Convert.ToString(value));
                    break;
                default:
                    parsed.Add(value);
                    break;
            }
            }
            return parsed.ToArray();
        }
        #endregion Type Conversion

    }
    #endregion C#
}
