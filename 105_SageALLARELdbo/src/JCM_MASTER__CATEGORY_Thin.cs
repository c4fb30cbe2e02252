#pragma warning disable CS1591, CS1573, CS0419, CS8019, CS1570
namespace Sage.ALLAREL.dbo
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Security;
	using System.Security.Cryptography;
	using System.ComponentModel;
	using System.Linq;
	using System.Data.Common;
	using System.Data;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	using System.Net.Sockets;
	using System.Dynamic;
	using Sage.SQL;
	using Sage.Threading.Tasks;
	using Sage.PersistentStorage.Interfaces;
#pragma warning restore CS1591, CS1573, CS0419, CS8019, CS1570

	/// <summary>
	/// Thin mobile object corresponding to the table or view [dbo].[JCM_MASTER__CATEGORY_Thin]
	/// </summary>
	[GeneratedCode("Thoth", "1.0.0.0")]
	public class JCM_MASTER__CATEGORY_Thin : GuidRecord, IPOCOCommon
	{
		#region Primary Key Type

		/// <summary>
		/// Primary key(s) for <see cref="JCM_MASTER__CATEGORY_Thin"/>
		/// </summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(JCM_MASTER__CATEGORY_Thin.PrimaryKey other) : base(other) { }
			public PrimaryKey(JCM_MASTER__CATEGORY_Thin item) : base(item) { }
			public PrimaryKey(Guid id) : base(id) { }

			public static implicit operator JCM_MASTER__CATEGORY_Thin.PrimaryKey(Guid id)
			{
				return new JCM_MASTER__CATEGORY_Thin.PrimaryKey(id);
			}

			public static implicit operator Guid(JCM_MASTER__CATEGORY_Thin.PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator JCM_MASTER__CATEGORY_Thin.PrimaryKey(JCM_MASTER__CATEGORY_Thin item)
			{
				return new JCM_MASTER__CATEGORY_Thin.PrimaryKey(item._Id);
			}
		}

		/// <summary>
		/// Provides a sorted container for persisting loaded objects
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<JCM_MASTER__CATEGORY_Thin.PrimaryKey, JCM_MASTER__CATEGORY_Thin>
		{
			List<JCM_MASTER__CATEGORY_Thin> _deleted = new List<JCM_MASTER__CATEGORY_Thin>();
			bool _dirty;

			public PrimaryKeyContainer() { }

			/// <summary>
			/// Returns all items as a list
			/// </summary>
			/// <returns></returns>
			public List<JCM_MASTER__CATEGORY_Thin> ToList()
			{
				return this.Values.ToList();
			}

			/// <summary>
			/// Gets or sets the total count of a paged query
			/// </summary>
			public int? TotalCount { get; set; }

			/// <summary>
			/// True if any item has changed or if <see cref="_dirty"/> is true
			/// </summary>
			public bool _Dirty
			{
				get
				{
					foreach (JCM_MASTER__CATEGORY_Thin item in this.Values)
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

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (JCM_MASTER__CATEGORY_Thin item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			/// <summary>
			/// Add a <see cref="JCM_MASTER__CATEGORY_Thin"/> to the container
			/// </summary>
			/// <param name="key">Primary key</param>
			/// <param name="item">item</param>
			public void Add(PrimaryKey key, JCM_MASTER__CATEGORY_Thin item)
			{
				base.Add(key, item);
				this._dirty = true;
			}

			/// <summary>
			/// Add a <see cref="JCM_MASTER__CATEGORY_Thin"/> to the container
			/// </summary>
			/// <param name="item">item</param>
			public void Add(JCM_MASTER__CATEGORY_Thin item)
			{
				base.Add(new PrimaryKey(item), item);
				this._dirty = true;
			}

			public new void Clear()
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

		#region Enhanced List with TotalRowCount
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<JCM_MASTER__CATEGORY_Thin> list = new List<JCM_MASTER__CATEGORY_Thin>();

			public EnhancedList() { }
			public EnhancedList(int capacity)
			{
				this.list.Capacity = capacity;
			}
			public EnhancedList(List<JCM_MASTER__CATEGORY_Thin> other)
			{
				this.list = other;
			}

			public void Add(JCM_MASTER__CATEGORY_Thin item)
			{
				this.list.Add(item);
			}

			public void AddRange(IEnumerable<JCM_MASTER__CATEGORY_Thin> items)
			{
				this.list.AddRange(items);
			}

			public int BinarySearch(JCM_MASTER__CATEGORY_Thin item)
			{
				return this.list.BinarySearch(item);
			}

			public int BinarySearch(JCM_MASTER__CATEGORY_Thin item, IComparer<JCM_MASTER__CATEGORY_Thin> comparer)
			{
				return this.list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, JCM_MASTER__CATEGORY_Thin item, IComparer<JCM_MASTER__CATEGORY_Thin> comparer)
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

			public bool Contains(JCM_MASTER__CATEGORY_Thin item)
			{
				return this.list.Contains(item);
			}

			public void CopyTo(JCM_MASTER__CATEGORY_Thin[] array)
			{
				this.list.CopyTo(array);
			}

			public void CopyTo(JCM_MASTER__CATEGORY_Thin[] array, int arrayIndex)
			{
				this.list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, JCM_MASTER__CATEGORY_Thin[] array, int arrayIndex, int count)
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

			public bool Exists(Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.Exists(match);
			}

			public JCM_MASTER__CATEGORY_Thin Find(Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.Find(match);
			}

			public List<JCM_MASTER__CATEGORY_Thin> FindAll(Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.FindAll(match);
			}

			public int FindIndex(Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.FindIndex(startIndex, count, match);
			}

			public JCM_MASTER__CATEGORY_Thin FindLast(Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.FindLast(match);
			}

			public int FindLastIndex(Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<JCM_MASTER__CATEGORY_Thin> action)
			{
				this.list.ForEach(action);
			}

			public List<JCM_MASTER__CATEGORY_Thin>.Enumerator GetEnumerator()
			{
				return this.list.GetEnumerator();
			}

			public List<JCM_MASTER__CATEGORY_Thin> GetRange(int index, int count)
			{
				return this.list.GetRange(index, count);
			}

			public int IndexOf(JCM_MASTER__CATEGORY_Thin item)
			{
				return this.list.IndexOf(item);
			}

			public int IndexOf(JCM_MASTER__CATEGORY_Thin item, int index)
			{
				return this.list.IndexOf(item, index);
			}

			public int IndexOf(JCM_MASTER__CATEGORY_Thin item, int index, int count)
			{
				return this.list.IndexOf(item, index, count);
			}

			public void Insert(int index, JCM_MASTER__CATEGORY_Thin item)
			{
				this.list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<JCM_MASTER__CATEGORY_Thin> collection)
			{
				this.list.InsertRange(index, collection);
			}

			public int LastIndexOf(JCM_MASTER__CATEGORY_Thin item)
			{
				return this.list.LastIndexOf(item);
			}

			public int LastIndexOf(JCM_MASTER__CATEGORY_Thin item, int index)
			{
				return this.list.LastIndexOf(item, index);
			}

			public int LastIndexOf(JCM_MASTER__CATEGORY_Thin item, int index, int count)
			{
				return this.list.LastIndexOf(item, index, count);
			}

			public bool Remove(JCM_MASTER__CATEGORY_Thin item)
			{
				return this.list.Remove(item);
			}

			public int RemoveAll(Predicate<JCM_MASTER__CATEGORY_Thin> match)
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

			public void Sort(Comparison<JCM_MASTER__CATEGORY_Thin> comparison)
			{
				this.list.Sort(comparison);
			}

			public void Sort(IComparer<JCM_MASTER__CATEGORY_Thin> comparer)
			{
				this.list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<JCM_MASTER__CATEGORY_Thin> comparer)
			{
				this.list.Sort(index, count, comparer);
			}

			public JCM_MASTER__CATEGORY_Thin[] ToArray()
			{
				return this.list.ToArray();
			}

			public void TrimExcess()
			{
				this.list.TrimExcess();
			}

			public bool TrueForAll(Predicate<JCM_MASTER__CATEGORY_Thin> match)
			{
				return this.list.TrueForAll(match);
			}

			public static implicit operator List<JCM_MASTER__CATEGORY_Thin>(EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }
		}
		#endregion

		#region Column Information

		public class ColumnInformation
		{
			public static readonly Column _Id = new Column("_Id", Sage.SQL.Datatype.UniqueIdentifier);
			public static readonly Column _RowVersion = new Column("_RowVersion", Sage.SQL.Datatype.VarBinary);
			public static readonly Column Job = new Column("Job", Sage.SQL.Datatype.NVarchar, true, 0, 15); 
			public static readonly Column Extra = new Column("Extra", Sage.SQL.Datatype.NVarchar, true, 0, 15); 
			public static readonly Column Cost_Code = new Column("Cost_Code", Sage.SQL.Datatype.NVarchar, true, 0, 17); 
			public static readonly Column Category = new Column("Category", Sage.SQL.Datatype.NVarchar, true, 0, 8); 
			public static readonly Column Description = new Column("Description", Sage.SQL.Datatype.NVarchar, true, 0, 35); 
			public static readonly Column Row_ID = new Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41); 
			public static readonly Column Row_Version = new Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25); 

			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				var enumValue = (JCM_MASTER__CATEGORY_Thin.SQLColumns)Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.SQLColumns), columnName, ignoreCase);
				return GetFromEnum(enumValue);
			}

			public static Sage.SQL.Column GetFromEnum(JCM_MASTER__CATEGORY_Thin.SQLColumns column)
			{
				switch (column)
				{
					case JCM_MASTER__CATEGORY_Thin.SQLColumns._Id:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation._Id;
					case JCM_MASTER__CATEGORY_Thin.SQLColumns._RowVersion:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation._RowVersion;
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Job:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Job;
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Extra:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Extra;
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Cost_Code:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Cost_Code;
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Category:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Category;
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Description:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Description;
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Row_ID:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Row_ID;
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Row_Version:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Row_Version;
					default:
						throw new System.InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Sage.SQL.Column GetFromIndexedEnum(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns column)
			{
				switch (column)
				{
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns._Id:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation._Id;
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Job:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Job;
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Extra:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Extra;
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Cost_Code:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Cost_Code;
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Category:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Category;
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Row_ID:
						return JCM_MASTER__CATEGORY_Thin.ColumnInformation.Row_ID;
					default:
						throw new System.InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}

		#endregion

		#region Where

		/// <summary>
		/// A where term for <see cref="JCM_MASTER__CATEGORY_Thin"/>
		/// </summary>
		new public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns), column).ToString(), op, CastColumn((JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns), column), values)) { }
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns), column).ToString(), op, CastColumn((JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns), column), values)) { }
			public WhereTerm(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, JCM_MASTER__CATEGORY_Thin.CastColumn(column, values)) { }
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}

		/// <summary>
		/// A List<WhereTerm> for a Where query
		/// </summary>
		new public class WhereTerms : List<JCM_MASTER__CATEGORY_Thin.WhereTerm>
		{
			DyadicOperator dyadic = DyadicOperator.And;
			List<WhereTerms> innerTerms = new List<WhereTerms>();
			public WhereTerms() { }
			public WhereTerms(string dyadicOperator)
			{
				this.dyadic = (DyadicOperator)dyadicOperator;
			}
			public WhereTerms(DyadicOperator dyadicOperator)
			{
				this.dyadic = dyadicOperator;
			}

			/// <summary>
			/// Add a term 
			/// </summary>
			/// <param name="columnName"></param>
			/// <param name="op">DB comparison operator string e.g., ">"</param>
			/// <param name="values"></param>
			public void Add(string columnName, string op, params object[] values)
			{
				Add((JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns), columnName), op, caseSensitive: false, values: values);
			}

			/// <summary>
			/// Add a term 
			/// </summary>
			/// <param name="columnName"></param>
			/// <param name="op">Comparison operator</param>
			/// <param name="values"></param>
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns), columnName), op, caseSensitive: false, values: values);
			}

			/// <summary>
			/// Add a term 
			/// </summary>
			/// <param name="columnName"></param>
			/// <param name="op">DB comparison operator string e.g., ">"</param>
			/// <param name="caseSensitive"></param>
			/// <param name="values"></param>
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns), columnName), op, caseSensitive: caseSensitive, values: values);
			}

			/// <summary>
			/// Add a term 
			/// </summary>
			/// <param name="columnName"></param>
			/// <param name="op">Comparison operator</param>
			/// <param name="caseSensitive"></param>
			/// <param name="values"></param>
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns), columnName), op, caseSensitive: caseSensitive, values: values);
			}

			/// <summary>
			/// Add a term 
			/// </summary>
			/// <param name="column"></param>
			/// <param name="op">DB comparison operator string e.g., ">"</param>
			/// <param name="values"></param>
			public void Add(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, op, caseSensitive: false, values: values);
			}

			/// <summary>
			/// Add a term 
			/// </summary>
			/// <param name="column"></param>
			/// <param name="op">Comparison operator</param>
			/// <param name="values"></param>
			public void Add(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, caseSensitive: false, values: values);
			}

			/// <summary>
			/// Add a term 
			/// </summary>
			/// <param name="column"></param>
			/// <param name="op">DB comparison operator string e.g., ">"</param>
			/// <param name="caseSensitive"></param>
			/// <param name="values"></param>
			public void Add(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			/// <summary>
			/// Add a term 
			/// </summary>
			/// <param name="column"></param>
			/// <param name="op">Comparison operator</param>
			/// <param name="caseSensitive"></param>
			/// <param name="values"></param>
			public void Add(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var term = new JCM_MASTER__CATEGORY_Thin.WhereTerm(JCM_MASTER__CATEGORY_Thin.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				this.Add(term);
			}

			/// <summary>
			/// Add an inner term collection. Results will look like (x = y AND (q = r OR a >= b))
			/// </summary>
			/// <param name="inner"></param>
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			/// <summary>
			/// Simple ORed, case insensitive search columns
			/// </summary>
			/// <param name="criteria"></param>
			/// <param name="caseSensitive"></param>
			/// <param name="columns"></param>
			public void SearchColumns(string criteria, bool caseSensitive, params JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns[] columns)
			{
				var orTerms = new WhereTerms(DyadicOperator.Or);
				foreach (var c in columns)
				{
					orTerms.Add(c, ComparisonOperator.Contains, caseSensitive: caseSensitive, values: criteria);
				}
				this.Add(orTerms);
			}

			/// <summary>
			/// Simple ORed, case insensitive search columns
			/// </summary>
			/// <param name="criteria"></param>
			/// <param name="caseSensitive"></param>
			/// <param name="columns"></param>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var orTerms = new WhereTerms(DyadicOperator.Or);
				foreach (var c in columns)
				{
					orTerms.Add(c, ComparisonOperator.Contains, caseSensitive: caseSensitive, values: criteria);
				}
				this.Add(orTerms);
			}

			/// <summary>
			/// Simple ORed, case insensitive search all columns
			/// </summary>
			/// <param name="criteria"></param>
			/// <param name="caseSensitive"></param>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var orTerms = new WhereTerms(DyadicOperator.Or);
				foreach (JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns c in Enum.GetValues(typeof(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns)))
				{
					orTerms.Add(c, ComparisonOperator.Contains, caseSensitive: caseSensitive, values: criteria);
				}
				Add(orTerms);
			}

			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0)
					return string.Empty;

				return string.Format("WHERE (({0}))", CreateClause());
			}

			public string CreateClause()
			{
				var terms = new List<string>();
				foreach (var term in this)
				{
					terms.Add(term.ToString());
				}
				foreach (var innerTerm in innerTerms)
				{
					terms.Add(innerTerm.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
			}

			public void BindParameters(Command command)
			{
				foreach (var item in this)
				{
					item.BindParameters(command);
				}
				foreach (var innerTerm in innerTerms)
				{
					innerTerm.BindParameters(command);
				}
			}

			public bool NeedsDateNow()//So to adjust for when GetDate, GetDate-Now, etc is used in a WHERE clause, we need to do this WHERE clause trick
			{
					foreach (var term in this)
					{
							if (term.NeedsDateNowDeclaration())
									return true;
					}
					foreach (var innerTerm in innerTerms)
					{
							if (innerTerm.NeedsDateNow())
									return true;
					}
					return false;
			}
		}
		#endregion

		#region Order By

		/// <summary>
		/// An order by term for <see cref="JCM_MASTER__CATEGORY_Thin"/>.
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(JCM_MASTER__CATEGORY_Thin.SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(JCM_MASTER__CATEGORY_Thin.SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(JCM_MASTER__CATEGORY_Thin.SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}

		/// <summary>
		/// A list<OrderByTerm>, with skip and take, for order by query
		/// </summary>
		public class OrderByTerms : List<OrderByTerm>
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
			/// Gets or sets the no. of records to skip
			/// </summary>
			public int Skip { get; set; }
			/// <summary>
			/// Gets the no. to take
			/// </summary>
			public int Take { get; protected set; }
			/// <summary>
			/// Gets or sets the total number of rows, as currently known
			/// </summary>
			public long TotalRowCount { get; set; }

			/// <summary>
			/// Add an ascending order by term
			/// </summary>
			/// <param name="columnName"></param>
			public void Add(string columnName)
			{
				this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			/// <summary>
			/// Add an order by term with a string direction
			/// </summary>
			/// <param name="columnName"></param>
			/// <param name="direction"></param>
			public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Add an order by term with a string direction
			/// </summary>
			/// <param name="column"></param>
			/// <param name="direction"></param>
			public void Add(JCM_MASTER__CATEGORY_Thin.SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Add an order by term with a enum direction
			/// </summary>
			/// <param name="columnName"></param>
			/// <param name="direction"></param>
			public void Add(string columnName, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Add an order by term with a enum direction
			/// </summary>
			/// <param name="column"></param>
			/// <param name="direction"></param>
			public void Add(JCM_MASTER__CATEGORY_Thin.SQLColumns column, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (this.Count == 0)
					return string.Empty;

				string clause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
				if (Skip != 0 || Take != int.MaxValue)
				{
					clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return clause;
			}
		}
		#endregion

		#region SubTable
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		#endregion

		/// <summary>
		/// Common SQL column names
		/// </summary>
		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id",
			"_RowVersion",
			"Job",
			"Extra",
			"Cost_Code",
			"Category",
			"Description",
			"Row_ID",
			"Row_Version",
		};

		/// <summary>
		/// Common SQL columns
		/// </summary>
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Job,
			Extra,
			Cost_Code,
			Category,
			Description,
			Row_ID,
			Row_Version,
		}

		/// <summary>
		/// Enum returning only SQL Table indexed columns
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id,
			Job,
			Extra,
			Cost_Code,
			Category,
			Row_ID,
		}


		private static readonly string[] metaDataTaskPermissions = new string[] {
					"Sage.ALLAREL.dbo.JCM_MASTER__CATEGORY_Thin¦UnitTest",
					"MP > Field Reports",
		};

		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}

		public static String GetSQLColumnNameFromMobilePropertyName(String mobilePropertyName){
			switch (mobilePropertyName){
			case "CostCode": // property: Cost_Code
				return "Cost_Code";
			}
			return mobilePropertyName;
		}


		public static bool IsPropertyIndexedInSQL(String mobilePropertyName){
			var sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			switch (sqlColumnName){
				case "Row_ID": // Remember Mobile - it is row_id
					return true;
				case "Job":
					return true;
				case "Extra":
					return true;
				case "Cost_Code":
					return true;
				case "Category":
					return true;
				default:
					return false;
			}
		}

		private static object[] CastColumn(JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns column, object[] values)
		{
			var result = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Job:
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Extra:
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Cost_Code:
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Category:
					case JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns.Row_ID:
						result.Add(Convert.ToString(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		private static object[] CastColumn(JCM_MASTER__CATEGORY_Thin.SQLColumns column, object[] values)
		{
			var result = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case JCM_MASTER__CATEGORY_Thin.SQLColumns._Id:
						result.Add(Guid.Parse(value.ToString()));
						break;
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Job:
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Extra:
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Cost_Code:
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Category:
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Description:
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Row_ID:
					case JCM_MASTER__CATEGORY_Thin.SQLColumns.Row_Version:
						result.Add(Convert.ToString(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}


		public JCM_MASTER__CATEGORY_Thin() : base() { }

		#region Properties

		private string _Job;
		private string _Extra;
		private string _Cost_Code;
		private string _Category;
		private string _Description;
		private string _Row_ID;
		private string _Row_Version;

		public string Job
		{
			get
			{
				return _Job;
			}
			set
			{
				if (value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.JCM_MASTER__CATEGORY_Thin.Job.Length cannot be greater than 15.");
				_Job = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public string Extra
		{
			get
			{
				return _Extra;
			}
			set
			{
				if (value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.JCM_MASTER__CATEGORY_Thin.Extra.Length cannot be greater than 15.");
				_Extra = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string Cost_Code
		{
			get
			{
				return _Cost_Code;
			}
			set
			{
				if (value != null && value.Length > 17)
					throw new ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.JCM_MASTER__CATEGORY_Thin.Cost_Code.Length cannot be greater than 17.");
				_Cost_Code = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public string CostCode
		{
			get
			{
				return Cost_Code;
			}
			set
			{
				Cost_Code = value;
			}
		}

		public string Category
		{
			get
			{
				return _Category;
			}
			set
			{
				if (value != null && value.Length > 8)
					throw new ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.JCM_MASTER__CATEGORY_Thin.Category.Length cannot be greater than 8.");
				_Category = value;
				base._Modified = DateTime.UtcNow;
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
					throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.JCM_MASTER__CATEGORY_Thin.Description.Length cannot be greater than 35.");
				_Description = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public string Row_ID
		{
			get
			{
				return _Row_ID;
			}
			set
			{
				if (value != null && value.Length > 41)
					throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.JCM_MASTER__CATEGORY_Thin.Row_ID.Length cannot be greater than 41.");
				_Row_ID = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public string Row_Version
		{
			get
			{
				return _Row_Version;
			}
			set
			{
				if (value != null && value.Length > 25)
					throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.JCM_MASTER__CATEGORY_Thin.Row_Version.Length cannot be greater than 25.");
				_Row_Version = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Reads an instance of this class
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="item"></param>
		/// <param name="columnIndex"></param>
		public static void Read(Reader reader, JCM_MASTER__CATEGORY_Thin item, ref int columnIndex)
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
				item.Extra = reader.GetString(columnIndex);
			}
			else
			{
				item.Extra = null;
			}
			columnIndex++;

			if (!reader.IsDBNull(columnIndex))
			{
				item.Cost_Code = reader.GetString(columnIndex);
			}
			else
			{
				item.Cost_Code = null;
			}
			columnIndex++;

			if (!reader.IsDBNull(columnIndex))
			{
				item.Category = reader.GetString(columnIndex);
			}
			else
			{
				item.Category = null;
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

			reader.Command.Transaction.EnrollRecord(item);
		}

		/// <summary>
		/// Reads an instance of this class
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="item"></param>
		public static void Read(Reader reader, JCM_MASTER__CATEGORY_Thin item)
		{
			var columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		#endregion

		#region PrimaryKeyContainer Methods
		/// <summary>
		/// Reads in instances of this class into the PrimaryKeyContainer
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="result"></param>
		public static void Read(Reader reader, JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				var columnIndex = 0;
				var item = new JCM_MASTER__CATEGORY_Thin();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}
		#endregion

		#region List Returning Select Methods
		/// <summary>
		/// Reads in instances of this class into the list<JCM_MASTER__CATEGORY_Thin>
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="orderedResult"></param>
		public static void Read(Reader reader, System.Collections.Generic.List<JCM_MASTER__CATEGORY_Thin> orderedResult)
		{
			while (reader.Read())
			{
				var columnIndex = 0;
				var item = new JCM_MASTER__CATEGORY_Thin();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		#endregion

		#region Static Methods

		/// <summary>
		/// Selects instances
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="skip"></param>
		/// <param name="take"></param>
		/// <returns></returns>
		public static JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer Select(
			Transaction transaction,
			int skip = 0,
			int take = int.MaxValue)
		{
			var result = new JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦S]")) 
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				result._Dirty = false;
				return result;
			}
		}

		/// <summary>
		/// Selects instances as a list
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="skip"></param>
		/// <param name="take"></param>
		/// <returns></returns>
		public static List<JCM_MASTER__CATEGORY_Thin> SelectList(
			Transaction transaction,
			int skip = 0,
			int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__CATEGORY_Thin>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦S]")) 
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Select one by _Id.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public static JCM_MASTER__CATEGORY_Thin SelectOne_By_Id(
			Transaction transaction,
			Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦B¦_Id]")) 
				{
					if (reader.HasRows && reader.Read())
					{
						var item = new JCM_MASTER__CATEGORY_Thin();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Select by Job.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="Job"></param>
		/// <param name="skip"></param>
		/// <param name="take"></param>
		/// <returns></returns>
		public static JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer Select_By_Job(
			Transaction transaction,
			string Job,
			int skip = 0,
			int take = int.MaxValue)
		{
			var result = new JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦B¦Job]")) 
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Select by Job_Extra.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="Job"></param>
		/// <param name="Extra"></param>
		/// <param name="skip"></param>
		/// <param name="take"></param>
		/// <returns></returns>
		public static JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer Select_By_Job_Extra(
			Transaction transaction,
			string Job,
			string Extra,
			int skip = 0,
			int take = int.MaxValue)
		{
			var result = new JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦B¦Job¦Extra]")) 
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Select by Job_Extra_Cost_Code.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="Job"></param>
		/// <param name="Extra"></param>
		/// <param name="Cost_Code"></param>
		/// <param name="skip"></param>
		/// <param name="take"></param>
		/// <returns></returns>
		public static JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer Select_By_Job_Extra_Cost_Code(
			Transaction transaction,
			string Job,
			string Extra,
			string Cost_Code,
			int skip = 0,
			int take = int.MaxValue)
		{
			var result = new JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Extra", Extra);
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦B¦Job¦Extra¦Cost_Code]")) 
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Select one by Row_ID.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="Row_ID"></param>
		/// <returns></returns>
		public static JCM_MASTER__CATEGORY_Thin SelectOne_By_Row_ID(
			Transaction transaction,
			string Row_ID)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦B¦Row_ID]")) 
				{
					if (reader.HasRows && reader.Read())
					{
						var item = new JCM_MASTER__CATEGORY_Thin();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Select by Job list.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="Job"></param>
		/// <param name="skip"></param>
		/// <param name="take"></param>
		/// <returns></returns>
		public static List<JCM_MASTER__CATEGORY_Thin> SelectList_By_Job(
			Transaction transaction,
			string Job,
			int skip = 0,
			int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__CATEGORY_Thin>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦B¦Job]")) 
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Select by Job_Extra list.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="Job"></param>
		/// <param name="Extra"></param>
		/// <param name="skip"></param>
		/// <param name="take"></param>
		/// <returns></returns>
		public static List<JCM_MASTER__CATEGORY_Thin> SelectList_By_Job_Extra(
			Transaction transaction,
			string Job,
			string Extra,
			int skip = 0,
			int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__CATEGORY_Thin>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦B¦Job¦Extra]")) 
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Select by Job_Extra_Cost_Code list.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="Job"></param>
		/// <param name="Extra"></param>
		/// <param name="Cost_Code"></param>
		/// <param name="skip"></param>
		/// <param name="take"></param>
		/// <returns></returns>
		public static List<JCM_MASTER__CATEGORY_Thin> SelectList_By_Job_Extra_Cost_Code(
			Transaction transaction,
			string Job,
			string Extra,
			string Cost_Code,
			int skip = 0,
			int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__CATEGORY_Thin>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Extra", Extra);
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦B¦Job¦Extra¦Cost_Code]")) 
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Select one by Job_Extra_Cost_Code_Category.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="Job"></param>
		/// <param name="Extra"></param>
		/// <param name="Cost_Code"></param>
		/// <param name="Category"></param>
		/// <returns></returns>
		public static JCM_MASTER__CATEGORY_Thin SelectOne_By_Job_Extra_Cost_Code_Category(
			Transaction transaction,
			string Job,
			string Extra,
			string Cost_Code,
			string Category)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Extra", Extra);
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("Category", Category);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__CATEGORY_Thin¦B¦Job¦Extra¦Cost_Code¦Category]")) 
				{
					if (reader.HasRows && reader.Read())
					{
						var item = new JCM_MASTER__CATEGORY_Thin();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Selects 
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="whereTerms"></param>
		/// <param name="orderBy"></param>
		/// <returns></returns>
		public static JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer Select_WithCriteriaOrderBy(
			Transaction transaction,
			JCM_MASTER__CATEGORY_Thin.WhereTerms whereTerms,
			JCM_MASTER__CATEGORY_Thin.OrderByTerms orderBy)
		{
			var result = new JCM_MASTER__CATEGORY_Thin.PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{	
				if (whereTerms == null)
						whereTerms = new JCM_MASTER__CATEGORY_Thin.WhereTerms();
				
				if (orderBy == null)
				{
					orderBy = new JCM_MASTER__CATEGORY_Thin.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool needCountQuery = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);
				var getDateDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					getDateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				var countQuery = string.Empty;
				if (needCountQuery)
				{//Need a second query to get total rows if client didn't ask for all
					countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__CATEGORY_Thin] {0};", whereTerms);
				}
				string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[JCM_MASTER__CATEGORY_Thin.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__CATEGORY_Thin] {0} {1};\r\nEXEC [dbo].[JCM_MASTER__CATEGORY_Thin¦B¦_Ids] @_Ids;"
					, whereTerms, orderBy, getDateDeclaration, countQuery);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (Reader reader = command.ExecuteQuery(query)) 
				{
					if (needCountQuery)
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
		/// Selects as a list 
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="whereTerms"></param>
		/// <param name="orderBy"></param>
		/// <returns></returns>
		public static List<JCM_MASTER__CATEGORY_Thin> SelectList_WithCriteriaOrderBy(
			Transaction transaction,
			JCM_MASTER__CATEGORY_Thin.WhereTerms whereTerms,
			JCM_MASTER__CATEGORY_Thin.OrderByTerms orderBy)
		{
			var result = new List<JCM_MASTER__CATEGORY_Thin>();
			using (Command command = transaction.CreateCommand())
			{	
				if (whereTerms == null)
						whereTerms = new JCM_MASTER__CATEGORY_Thin.WhereTerms();
				
				if (orderBy == null)
				{
					orderBy = new JCM_MASTER__CATEGORY_Thin.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool needCountQuery = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);
				var getDateDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					getDateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				var countQuery = string.Empty;
				if (needCountQuery)
				{//Need a second query to get total rows if client didn't ask for all
					countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__CATEGORY_Thin] {0};", whereTerms);
				}
				string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[JCM_MASTER__CATEGORY_Thin.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__CATEGORY_Thin] {0} {1};\r\nEXEC [dbo].[JCM_MASTER__CATEGORY_Thin¦B¦_Ids] @_Ids;"
					, whereTerms, orderBy, getDateDeclaration, countQuery);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (Reader reader = command.ExecuteQuery(query)) 
				{
					if (needCountQuery)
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
		/// Select an enhanced list, containing OrderBy.TotalRowCount value
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="whereTerms"></param>
		/// <param name="orderBy"></param>
		/// <returns></returns>
		public static JCM_MASTER__CATEGORY_Thin.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
			Transaction transaction,
			JCM_MASTER__CATEGORY_Thin.WhereTerms whereTerms,
			JCM_MASTER__CATEGORY_Thin.OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new JCM_MASTER__CATEGORY_Thin.OrderByTerms();
				orderBy.Add(JCM_MASTER__CATEGORY_Thin.SQLColumns._Id, OrderByDirection.Ascending);
			}
			var list = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
			var eList = new JCM_MASTER__CATEGORY_Thin.EnhancedList(list)
			{
				TotalRowCount = orderBy.TotalRowCount,
			};
			return eList;
		}

		/// <summary>
		/// Searches each column for all terms ANDed together. The columns are ORed.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="whereTerms"></param>
		/// <param name="orderBy"></param>
		/// <param name="searchColumns"></param>
		/// <param name="criteria"></param>
		public static JCM_MASTER__CATEGORY_Thin.EnhancedList GridSearch(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy,
			List<IndexedSQLColumns> searchColumns,
			string criteria)
		{
			var wordRegex = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			var matches = wordRegex.Matches(criteria)
					.Cast<System.Text.RegularExpressions.Match>()
					.Where(m => m.Groups["match"].Success)
					.Select(m => m.Groups["match"].Value)
					.ToList();

			var orGroup = new JCM_MASTER__CATEGORY_Thin.WhereTerms(DyadicOperator.Or);
			foreach (var c in searchColumns)
			{
				var andGroup = new JCM_MASTER__CATEGORY_Thin.WhereTerms(DyadicOperator.And);
				foreach (var word in matches.Where(x => !string.IsNullOrEmpty(x)))
				{
					andGroup.Add(c, ComparisonOperator.Contains, word);
				}
				orGroup.Add(andGroup);
			}

			var searchCriteria = new JCM_MASTER__CATEGORY_Thin.WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				searchCriteria.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && matches.Any(x => !string.IsNullOrEmpty(x)))
			{
				searchCriteria.Add(orGroup);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, searchCriteria, orderBy);
		}

		/// <summary>
		/// Gets the _Id.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="rowId"></param>
		/// <returns></returns>
		public static Guid Get_Id(Transaction transaction, string rowId)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[JCM_MASTER__CATEGORY_Thin] WHERE [Row_ID] = @Row_ID;");
 			}
		}

		/// <summary>
		/// Returns the total number of rows according to criteria
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="whereTerms"></param>
		/// <returns></returns>
		public static Int64 SelectCount_WithCriteria(Transaction transaction, JCM_MASTER__CATEGORY_Thin.WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{	
				if (whereTerms == null)
						whereTerms = new JCM_MASTER__CATEGORY_Thin.WhereTerms();
				
				whereTerms.BindParameters(command);
				string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__CATEGORY_Thin] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
						query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				query = transaction.Connection.Database.AdjustCollation(query);
				return (Int64)command.ExecuteScalar(query);
			}
		}

		/// <summary>
		/// Returns true if a row exists according to criteria
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="whereTerms"></param>
		/// <returns></returns>
		public static bool RowExists_WithCriteria(Transaction transaction, JCM_MASTER__CATEGORY_Thin.WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{	
				if (whereTerms == null)
						whereTerms = new JCM_MASTER__CATEGORY_Thin.WhereTerms();
				
				whereTerms.BindParameters(command);
				string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__CATEGORY_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
						query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				query = transaction.Connection.Database.AdjustCollation(query);
				return (bool)command.ExecuteScalar(query);
			}
		}


		#endregion

	}
}
