using System;
using System.Collections.Generic;
using System.Linq;
using Sage.SQL;
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class PJVViewDetailsView: Sage.SQL.GuidRecord, IPOCOCommon
	{
		private double? _View_Index;
		private string _Name;
		private string _View_Method;
		private string _View_Type;
		private double? _Freeze_Column;
		private double? _Column_Sequence;
		private string _Column_Name;
		private bool? _Visible;
		private double? _Sort;

		[JsonIgnore]
		public double? View_Index
		{
			get
			{
				return _View_Index;
			}
			set
			{
				_View_Index = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public double? ViewIndex
		{
			get
			{
				return View_Index;
			}
			set
			{
				View_Index = value;
			}
		}

		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 20)
					{
						throw new System.ArgumentOutOfRangeException("Name", "Sage.ALLAREL.dbo.PJVViewDetailsView.Name.Length cannot be greater than 20.");
					}
				}
				_Name = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string View_Method
		{
			get
			{
				return _View_Method;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 20)
					{
						throw new System.ArgumentOutOfRangeException("View_Method", "Sage.ALLAREL.dbo.PJVViewDetailsView.View_Method.Length cannot be greater than 20.");
					}
				}
				_View_Method = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public string ViewMethod
		{
			get
			{
				return View_Method;
			}
			set
			{
				View_Method = value;
			}
		}

		[JsonIgnore]
		public string View_Type
		{
			get
			{
				return _View_Type;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 20)
					{
						throw new System.ArgumentOutOfRangeException("View_Type", "Sage.ALLAREL.dbo.PJVViewDetailsView.View_Type.Length cannot be greater than 20.");
					}
				}
				_View_Type = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public string ViewType
		{
			get
			{
				return View_Type;
			}
			set
			{
				View_Type = value;
			}
		}

		[JsonIgnore]
		public double? Freeze_Column
		{
			get
			{
				return _Freeze_Column;
			}
			set
			{
				_Freeze_Column = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public double? FreezeColumn
		{
			get
			{
				return Freeze_Column;
			}
			set
			{
				Freeze_Column = value;
			}
		}

		[JsonIgnore]
		public double? Column_Sequence
		{
			get
			{
				return _Column_Sequence;
			}
			set
			{
				_Column_Sequence = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public double? ColumnSequence
		{
			get
			{
				return Column_Sequence;
			}
			set
			{
				Column_Sequence = value;
			}
		}

		[JsonIgnore]
		public string Column_Name
		{
			get
			{
				return _Column_Name;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 40)
					{
						throw new System.ArgumentOutOfRangeException("Column_Name", "Sage.ALLAREL.dbo.PJVViewDetailsView.Column_Name.Length cannot be greater than 40.");
					}
				}
				_Column_Name = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public string ColumnName
		{
			get
			{
				return Column_Name;
			}
			set
			{
				Column_Name = value;
			}
		}

		public bool? Visible
		{
			get
			{
				return _Visible;
			}
			set
			{
				_Visible = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public double? Sort
		{
			get
			{
				return _Sort;
			}
			set
			{
				_Sort = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.PJVViewDetailsView¦UnitTest", "MP > Change Requests" };

		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "View_Index", "Name", "View_Method", "View_Type", "Freeze_Column", "Column_Sequence", "Column_Name", "Visible", "Sort" };

		public class PrimaryKey: Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other) { }

			public PrimaryKey(PJVViewDetailsView item) : base(item) { }

			public PrimaryKey(System.Guid id) : base(id) { }

			public static implicit operator PrimaryKey(System.Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator System.Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(PJVViewDetailsView item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, PJVViewDetailsView>
		{
			private bool _dirty;
			private System.Collections.Generic.List<PJVViewDetailsView> _deleted = new System.Collections.Generic.List<PJVViewDetailsView>();

			public PrimaryKeyContainer() { }

			/// <summary>
			/// A generic list of Sage.ALLAREL.dbo.PJVViewDetailsView
			/// </summary>
			public System.Collections.Generic.List<PJVViewDetailsView> ToList()
			{
				return Values.ToList();
			}

			/// <summary>
			/// Total number of records, regardless the limit constraint
			/// </summary>
			public int? TotalCount { get; set; }

			/// <summary>
			/// This flag will return true if this container or any of its Sage.ALLAREL.dbo.PJVViewDetailsViews is dirty
			/// </summary>
			public new bool _Dirty
			{
				get
				{
					foreach (var item in Values)
					{
						if (item._Dirty)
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
			/// Enrolls this entire collection in a transaction.
			/// </summary>
			/// <param name="transaction">A previously opened Transaction object.</param>
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (PJVViewDetailsView item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			/// <summary>
			/// Overridden Add(key, value) so that it will mark the collection as dirty.
			/// </summary>
			/// <param name="key">An instance of the PJVViewDetailsView.PrimaryKey value object.</param>
			/// <param name="item">An instance of a Sage.ALLAREL.dbo.PJVViewDetailsView</param>
			public new void Add(PrimaryKey key, PJVViewDetailsView item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			/// <summary>
			/// Overridden Add(item) so that it will mark the collection as dirty.
			/// </summary>
			/// <param name="item">An instance of a Sage.ALLAREL.dbo.PJVViewDetailsView</param>
			public new void Add(PJVViewDetailsView item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			/// <summary>
			/// Overridden Clear() so that it will mark the collection as dirty.
			/// </summary>
			public new void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}

			/// <summary>
			/// Overridden Remove(key) so that it will mark the collection as dirty.
			/// </summary>
			/// <param name="key">An instance of the PJVViewDetailsView.PrimaryKey  value object.</param>
			public new bool Remove(PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}

		/// <summary>
		/// An enhanced list with public access to the list and automatic implicit operation into a generic list.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly System.Collections.Generic.List<PJVViewDetailsView> list = new System.Collections.Generic.List<PJVViewDetailsView>();

			public EnhancedList() { }

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<PJVViewDetailsView> other)
			{
				list = other;
			}

			public void Add(PJVViewDetailsView item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<PJVViewDetailsView> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(PJVViewDetailsView item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(PJVViewDetailsView item, IComparer<PJVViewDetailsView> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, PJVViewDetailsView item, IComparer<PJVViewDetailsView> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity
			{
				set
				{
					list.Capacity = value;
				}
				get
				{
					return list.Capacity;
				}
			}

			public void Clear()
			{
				list.Clear();
			}

			public bool Contains(PJVViewDetailsView item)
			{
				return list.Contains(item);
			}

			public void CopyTo(PJVViewDetailsView[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(PJVViewDetailsView[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, PJVViewDetailsView[] array, int arrayIndex, int count)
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

			public bool Exists(Predicate<PJVViewDetailsView> match)
			{
				return list.Exists(match);
			}

			public PJVViewDetailsView Find(Predicate<PJVViewDetailsView> match)
			{
				return list.Find(match);
			}

			public List<PJVViewDetailsView> FindAll(Predicate<PJVViewDetailsView> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<PJVViewDetailsView> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<PJVViewDetailsView> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<PJVViewDetailsView> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public PJVViewDetailsView FindLast(Predicate<PJVViewDetailsView> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<PJVViewDetailsView> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<PJVViewDetailsView> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<PJVViewDetailsView> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<PJVViewDetailsView> action)
			{
				list.ForEach(action);
			}

			public List<PJVViewDetailsView>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<PJVViewDetailsView> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(PJVViewDetailsView item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(PJVViewDetailsView item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(PJVViewDetailsView item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, PJVViewDetailsView item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<PJVViewDetailsView> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(PJVViewDetailsView item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(PJVViewDetailsView item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(PJVViewDetailsView item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(PJVViewDetailsView item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<PJVViewDetailsView> match)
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

			public void Sort(Comparison<PJVViewDetailsView> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<PJVViewDetailsView> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<PJVViewDetailsView> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public PJVViewDetailsView[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<PJVViewDetailsView> match)
			{
				return list.TrueForAll(match);
			}

			/// <summary>
			/// Returns the internal generic list object.
			/// </summary>
			/// <param name="eList">PJVViewDetailsView.EnhancedList object.</param>
			public static implicit operator List<PJVViewDetailsView>(EnhancedList eList)
			{
				return eList.list;
			}

			/// <summary>
			/// Total number of records, regardless the limit constraint
			/// </summary>
			public long TotalRowCount { get; set; }
		}

		/// <summary>
		/// Column information specific to the Sage.ALLAREL.dbo.PJVViewDetailsView record definition.
		/// </summary>
		public class ColumnInformation
		{
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false);
			public static readonly Sage.SQL.Column View_Index = new Sage.SQL.Column("View_Index", Sage.SQL.Datatype.Float, true);
			public static readonly Sage.SQL.Column Name = new Sage.SQL.Column("Name", Sage.SQL.Datatype.NVarchar, true, 0, 20);
			public static readonly Sage.SQL.Column View_Method = new Sage.SQL.Column("View_Method", Sage.SQL.Datatype.NVarchar, true, 0, 20);
			public static readonly Sage.SQL.Column View_Type = new Sage.SQL.Column("View_Type", Sage.SQL.Datatype.NVarchar, true, 0, 20);
			public static readonly Sage.SQL.Column Freeze_Column = new Sage.SQL.Column("Freeze_Column", Sage.SQL.Datatype.Float, true);
			public static readonly Sage.SQL.Column Column_Sequence = new Sage.SQL.Column("Column_Sequence", Sage.SQL.Datatype.Float, true);
			public static readonly Sage.SQL.Column Column_Name = new Sage.SQL.Column("Column_Name", Sage.SQL.Datatype.NVarchar, true, 0, 40);
			public static readonly Sage.SQL.Column Visible = new Sage.SQL.Column("Visible", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Sort = new Sage.SQL.Column("Sort", Sage.SQL.Datatype.Float, true);

			/// <summary>
			/// Gets the predefined instance of the Sage.SQL.Column given either the column name as it exists in the SQL database.
			/// </summary>
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((PJVViewDetailsView.SQLColumns) Enum.Parse(typeof(PJVViewDetailsView.SQLColumns), columnName, ignoreCase));
			}

			/// <summary>
			/// Gets the predefined instance of the Sage.SQL.Column given either the column name enum as it exists in the SQL database.
			/// </summary>
			public static Sage.SQL.Column GetFromEnum(Sage.ALLAREL.dbo.PJVViewDetailsView.SQLColumns column)
			{
				switch (column)
				{
					case PJVViewDetailsView.SQLColumns._Id:
						return _Id;
					case PJVViewDetailsView.SQLColumns._RowVersion:
						return _RowVersion;
					case PJVViewDetailsView.SQLColumns.View_Index:
						return View_Index;
					case PJVViewDetailsView.SQLColumns.Name:
						return Name;
					case PJVViewDetailsView.SQLColumns.View_Method:
						return View_Method;
					case PJVViewDetailsView.SQLColumns.View_Type:
						return View_Type;
					case PJVViewDetailsView.SQLColumns.Freeze_Column:
						return Freeze_Column;
					case PJVViewDetailsView.SQLColumns.Column_Sequence:
						return Column_Sequence;
					case PJVViewDetailsView.SQLColumns.Column_Name:
						return Column_Name;
					case PJVViewDetailsView.SQLColumns.Visible:
						return Visible;
					case PJVViewDetailsView.SQLColumns.Sort:
						return Sort;
					default:
						throw new System.InvalidOperationException("Unknown SQL column Name");
				}
			}

			/// <summary>
			/// Gets the predefined instance of the Sage.SQL.Column given either the column name enum as it exists in the SQL database.
			/// </summary>
			public static Sage.SQL.Column GetFromIndexedEnum(Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns column)
			{
				switch (column)
				{
					case PJVViewDetailsView.IndexedSQLColumns._Id:
						return _Id;
					default:
						throw new System.InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

		}

		/// <summary>
		/// Represents a WHERE clause term, consisting of a left operand, an operator, and a right operand.
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <summary>
			/// Instantiates a new WHERE clause term.
			/// </summary>
			/// <param name="column">Column name.</param>
			/// <param name="op">Operator to be used for comparison.</param>
			/// <param name="value">Value or values to test against using the operator.</param>
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(PJVViewDetailsView.IndexedSQLColumns), column).ToString(), op, CastColumn((PJVViewDetailsView.IndexedSQLColumns) Enum.Parse(typeof(PJVViewDetailsView.IndexedSQLColumns), column), values)) { }

			/// <summary>
			/// Instantiates a new where term.
			/// </summary>
			/// <param name="column">Column name.</param>
			/// <param name="op">Operator to be used for comparison.</param>
			/// <param name="value">Value or values to test against using the operator.</param>
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(PJVViewDetailsView.IndexedSQLColumns), column).ToString(), op, CastColumn((PJVViewDetailsView.IndexedSQLColumns) Enum.Parse(typeof(PJVViewDetailsView.IndexedSQLColumns), column), values)) { }

			/// <summary>
			/// Instantiates a new where term.
			/// </summary>
			/// <param name="column">Column name.</param>
			/// <param name="op">Operator to be used for comparison.</param>
			/// <param name="value">Value or values to test against using the operator.</param>
			public WhereTerm(Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
			
			/// <summary>
			/// Instantiates a new where term.
			/// </summary>
			/// <param name="column">Column name.</param>
			/// <param name="op">Operator to be used for comparison.</param>
			/// <param name="value">Value or values to test against using the operator.</param>
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}

		/// <summary>
		/// List type that provides convenience methods for easily composing and consuming WHERE clauses related to Sage.ALLAREL.dbo.PJVViewDetailsView items.
		/// </summary>
		public class WhereTerms: System.Collections.Generic.List<PJVViewDetailsView.WhereTerm>
		{
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();

			/// <summary>
			/// Instantiates a new WhereTerms object.
			/// </summary>
			public WhereTerms() : base() { }

			/// <summary>
			/// Instantiates a new WhereTerms object.
			/// </summary>
			public WhereTerms(string dyadicOperator) : base()
			{
				dyadic = (Sage.SQL.DyadicOperator) dyadicOperator;
			}

			/// <summary>
			/// Instantiates a new WhereTerms object.
			/// </summary>
			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) : base()
			{
				dyadic = dyadicOperator;
			}

			/// <summary>
			/// Add method that supports strings for column name and operator, instead of requiring enum values.
			/// </summary>
			public void Add(string columnName, string op, params object[] values)
			{
				this.Add((Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns) Enum.Parse(typeof(Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator) op, false, values);
			}

			/// <summary>
			/// Add method that supports strings for column name and operator, instead of requiring enum values.
			/// </summary>
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				this.Add((Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns) Enum.Parse(typeof(Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns), columnName), op, false, values);
			}

			/// <summary>
			/// Add method that supports strings for column name and operator, instead of requiring enum values.
			/// </summary>
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				this.Add((Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns) Enum.Parse(typeof(Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator) op, caseSensitive, values);
			}

			/// <summary>
			/// Add method that supports strings for column name and operator, instead of requiring enum values.
			/// </summary>
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				this.Add((Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns) Enum.Parse(typeof(Sage.ALLAREL.dbo.PJVViewDetailsView.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			/// <summary>
			/// Add method that supports strings for column name and operator, instead of requiring enum values.
			/// </summary>
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				this.Add(column, (Sage.SQL.ComparisonOperator) op, false, values);
			}

			/// <summary>
			/// Add method that supports strings for column name and operator, instead of requiring enum values.
			/// </summary>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				this.Add(column, op, false, values);
			}

			/// <summary>
			/// Add method that supports strings for column name and operator, instead of requiring enum values.
			/// </summary>
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				this.Add(column, (Sage.SQL.ComparisonOperator) op, caseSensitive, values);
			}

			/// <summary>
			/// Add method that supports strings for column name and operator, instead of requiring enum values.
			/// </summary>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				this.Add(term);
			}

			/// <summary>
			/// Takes another instance of WhereTerms as a parameter and adds it to the collection.
			/// </summary>
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var matchesTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (var column in columns)
				{
					matchesTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(matchesTerms);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var matchesTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (var column in columns)
				{
					matchesTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(matchesTerms);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var matchesTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					matchesTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(matchesTerms);
			}

			/// <summary>
			/// Serializes this WhereTerms object into its WHERE clause representration. For instance: WHERE ([ID] = 4)
			/// </summary>
			public override string ToString()
			{
				if ((Count == 0) && (innerTerms.Count == 0))
				{
					return string.Empty;
				}
				return string.Format("WHERE (({0}))", CreateClause());
			}

			/// <summary>
			/// Creates the WHERE clause
			/// </summary>
			/// <returns></returns>
			public string CreateClause()
			{
				var strings = new List<string>();

				//do the local terms first
				foreach (var term in this)
				{
					strings.Add(term.ToString());
				}
				//now do the nested terms
				foreach (var term in innerTerms)
				{
					strings.Add(term.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), strings));
			}

			/// <summary>
			/// Method used to bind the local dictionary of parameters to the SQL command object.
			/// </summary>
			/// <param name="command">An open command object.</param>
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

			/// <summary>
			/// Determines if any Sage.ALLAREL.dbo.PJVViewDetailsView.WhereTerms requires to have @Now stored procedure variable defined by inspecting to see if @Now was used.
			/// </summary>
			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				foreach (WhereTerms terms in innerTerms)
				{
					if (terms.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}

		}

		/// <summary>
		/// OrderByTerm represents a single term in an ORDER By clause (for example, PJVViewDetailsView.fieldname or fieldname ASC or fieldname DESC).
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			/// <summary>
			/// Instantiates a new OrderByTerm.
			/// </summary>
			/// <param name="columnName">Column name</param>
			/// <param name="direction">Sorting direction, which valid values are "ASC" and "DESC"</param>
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(Sage.ALLAREL.dbo.PJVViewDetailsView.SQLColumns), columnName).ToString(), direction) { }

			/// <summary>
			/// Instantiates a new OrderByTerm.
			/// </summary>
			/// <param name="column">Column name</param>
			/// <param name="direction">Sorting direction, which valid values are "ASC" and "DESC"</param>
			public OrderByTerm(PJVViewDetailsView.SQLColumns column, string direction) : base(column.ToString(), direction) { }

			/// <summary>
			/// Instantiates a new OrderByTerm.
			/// </summary>
			/// <param name="columnName">Column name</param>
			/// <param name="direction">Sorting direction, which valid values are ASC or DESC</param>
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(Sage.ALLAREL.dbo.PJVViewDetailsView.SQLColumns), columnName).ToString(), direction) { }

			/// <summary>
			/// Instantiates a new OrderByTerm.
			/// </summary>
			/// <param name="column">Column name</param>
			/// <param name="direction">Sorting direction, which valid values are ASC or DESC</param>
			public OrderByTerm(PJVViewDetailsView.SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
		}

		/// <summary>
		/// List type that provides convenience methods for easily composing and consuming ORDER BY clauses related to Sage.ALLAREL.dbo.PJVViewDetailsView items.
		/// </summary>
		public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
		{
			/// <summary>
			/// Instantiates a new OrderByTerms object.
			/// </summary>
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}

			/// <summary>
			/// Instantiates a new OrderByTerms object.
			/// </summary>
			/// <param name="skip">Number of records to skip</param>
			/// <param name="take">Number of records to return</param>
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			/// <summary>
			/// Total number of rows skipped, ignored if Take is int.MaxValue.
			/// </summary>
			public int Skip { get; set; }

			///  <summary>
			/// Total number of rows returned, when Take is less than int.MaxValue
			/// </summary>
			public int Take { get; protected set; }

			/// <summary>
			/// Total number of rows affected by the query, regardless of skip or take options.
			/// </summary>
			public long TotalRowCount { get; set; }

			/// <summary>
			/// Overridden Add that requires only the name of the column, and assumes the direction to be ascending.
			/// </summary>
			/// <param name="columnName">Name of the column to sort by</param>
			public void Add(string columnName)
			{
				this.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}

			/// <summary>
			/// Overridden Add that requires only the name of the column, and a direction as a string ("ASC" or "DESC").
			/// </summary>
			/// <param name="columnName">Name of the column to sort by</param>
			public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Overridden Add that requires only the column enumeration, and optionally a direction as a string ("ASC" or "DESC").
			/// </summary>
			/// <param name="column">enum value of the column to sort by</param>
			public void Add(Sage.ALLAREL.dbo.PJVViewDetailsView.SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Overridden Add that requires only the name of the column, and a direction as Sage.SQL.OrderByDirection enum value.
			/// </summary>
			/// <param name="columnName">Name of the column to sort by</param>
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Overridden Add that requires only the column enumeration, and optionally a direction as a Sage.SQL.OrderByDirection enum value.
			/// </summary>
			/// <param name="column">enum value of the column to sort by</param>
			public void Add(Sage.ALLAREL.dbo.PJVViewDetailsView.SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Serializes this OrderByTerms instance into its ORDER BY clause representration. For instance: ORDER BY fieldname0 ASC, fieldname1 DESC
			/// </summary>
			public override string ToString()
			{
				if (Count == 0)
				{
					return string.Empty;
				}
				string orderByClause = string.Format("ORDER BY {0}", string.Join(", ", this));
				if ((Skip != 0) || (Take != int.MaxValue))
				{
					orderByClause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return orderByClause;
			}

		}

		/// <summary>
		/// Represents a sub-table used by one or more Sage.ALLAREL.dbo.PJVViewDetailsView.
		/// </summary>
		public class SubTable : Sage.SQL.Table
		{
			/// <summary>
			/// Instantiates a new subtable.
			/// </summary>
			/// <param name="name">Name of the sub-table as it exists in the SQL database.</param>
			public SubTable(string name) : base(name) { }

			/// <summary>
			/// Implicit operator to convert from a string.
			/// </summary>
			/// <param name="other">The string to coerce into a subtable instance.</param>
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

        public enum SQLColumns
        {
			_Id = 0,
			_RowVersion = 1,
			View_Index = 2,
			Name = 3,
			View_Method = 4,
			View_Type = 5,
			Freeze_Column = 6,
			Column_Sequence = 7,
			Column_Name = 8,
			Visible = 9,
			Sort = 10,
        }

        public enum IndexedSQLColumns
        {
			_Id = 0,
        }

		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch(mobilePropertyName)
			{
					case "ViewIndex":
					return "View_Index";
					case "ViewMethod":
					return "View_Method";
					case "ViewType":
					return "View_Type";
					case "FreezeColumn":
					return "Freeze_Column";
					case "ColumnSequence":
					return "Column_Sequence";
					case "ColumnName":
					return "Column_Name";
				default:
					return mobilePropertyName;
			}
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			switch(mobilePropertyName)
			{
				default:
					return false;
			}
		}

		/// <summary>
		/// Method used to read query results and those results from a sql command into an item.
		/// </summary>
		/// <param name="reader">A reader object that is ready for read operations.</param>
		/// <param name="item">An instance of Sage.ALLAREL.dbo.PJVViewDetailsView, passed by reference.</param>
		/// <param name="columnIndex">The current column index being read.</param>
        public static void Read(Sage.SQL.Reader reader, PJVViewDetailsView item, ref int columnIndex)
																													{
																														item._Id = reader.GetGuid(columnIndex++);
																														item._RowVersion = reader.GetByteArray(columnIndex++, 8);
																														if (!reader.IsDBNull(columnIndex))
																														{
																															item.View_Index = reader.GetDouble(columnIndex);
																														}
																														else
																														{
																															item.View_Index = null;
																														}
																														columnIndex++;
																														if (!reader.IsDBNull(columnIndex))
																														{
																															item.Name = reader.GetString(columnIndex);
																														}
																														else
																														{
																															item.Name = null;
																														}
																														columnIndex++;
																														if (!reader.IsDBNull(columnIndex))
																														{
																															item.View_Method = reader.GetString(columnIndex);
																														}
																														else
																														{
																															item.View_Method = null;
																														}
																														columnIndex++;
																														if (!reader.IsDBNull(columnIndex))
																														{
																															item.View_Type = reader.GetString(columnIndex);
																														}
																														else
																														{
																															item.View_Type = null;
																														}
																														columnIndex++;
																														if (!reader.IsDBNull(columnIndex))
																														{
																															item.Freeze_Column = reader.GetDouble(columnIndex);
																														}
																														else
																														{
																															item.Freeze_Column = null;
																														}
																														columnIndex++;
																														if (!reader.IsDBNull(columnIndex))
																														{
																															item.Column_Sequence = reader.GetDouble(columnIndex);
																														}
																														else
																														{
																															item.Column_Sequence = null;
																														}
																														columnIndex++;
																														if (!reader.IsDBNull(columnIndex))
																														{
																															item.Column_Name = reader.GetString(columnIndex);
																														}
																														else
																														{
																															item.Column_Name = null;
																														}
																														columnIndex++;
																														if (!reader.IsDBNull(columnIndex))
																														{
																															item.Visible = reader.GetBoolean(columnIndex);
																														}
																														else
																														{
																															item.Visible = null;
																														}
																														columnIndex++;
																														if (!reader.IsDBNull(columnIndex))
																														{
																															item.Sort = reader.GetDouble(columnIndex);
																														}
																														else
																														{
																															item.Sort = null;
																														}
																														columnIndex++;
																														reader.Command.Transaction.EnrollRecord(item);
																													}

		/// <summary>
		/// Method used to read query results and those results from a sql command into an item.
		/// </summary>
		/// <param name="reader">A reader object that is ready for read operations.</param>
		/// <param name="item">An instance of Sage.ALLAREL.dbo.PJVViewDetailsView, passed by reference.</param>
        public static void Read(Sage.SQL.Reader reader, PJVViewDetailsView item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

		/// <summary>
		/// Method used to read query results and those results from a sql command into a primary key container.
		/// </summary>
		/// <param name="reader">A reader object that is ready for read operations.</param>
		/// <param name="result">A refrence to a primary key container.</param>
        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
				PJVViewDetailsView item = new PJVViewDetailsView();
				item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
			result._Dirty = false;
        }

		/// <summary>
		/// Method used to read query results and those results from a sql command into an ordered result list.
		/// </summary>
		/// <param name="reader">A reader object that is ready for read operations.</param>
		/// <param name="orderedResult">A reference to an ordered result list.</param>
        public static void Read(Sage.SQL.Reader reader, List<PJVViewDetailsView> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
				PJVViewDetailsView item = new PJVViewDetailsView();
				item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> castedValues = new List<object>(values.Length);
            switch (column)
            {
                default:
                    foreach (var value in values)
                    {
                        castedValues.Add(value);
                    }
                    break;
            }
            return castedValues.ToArray();
        }

        static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> castedValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
					case PJVViewDetailsView.SQLColumns._Id: castedValues.Add(System.Guid.Parse(value.ToString())); break;
					case PJVViewDetailsView.SQLColumns.View_Index: castedValues.Add(Convert.ToDouble(value)); break;
					case PJVViewDetailsView.SQLColumns.Name: castedValues.Add(Convert.ToString(value)); break;
					case PJVViewDetailsView.SQLColumns.View_Method: castedValues.Add(Convert.ToString(value)); break;
					case PJVViewDetailsView.SQLColumns.View_Type: castedValues.Add(Convert.ToString(value)); break;
					case PJVViewDetailsView.SQLColumns.Freeze_Column: castedValues.Add(Convert.ToDouble(value)); break;
					case PJVViewDetailsView.SQLColumns.Column_Sequence: castedValues.Add(Convert.ToDouble(value)); break;
					case PJVViewDetailsView.SQLColumns.Column_Name: castedValues.Add(Convert.ToString(value)); break;
					case PJVViewDetailsView.SQLColumns.Visible: castedValues.Add(Convert.ToBoolean(value)); break;
					case PJVViewDetailsView.SQLColumns.Sort: castedValues.Add(Convert.ToDouble(value)); break;
                    default:
                        castedValues.Add(value);
						break;
                }
            }
            return castedValues.ToArray();
        }

        public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJVViewDetailsView¦S]"))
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

		public static List<PJVViewDetailsView> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<PJVViewDetailsView>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJVViewDetailsView¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PJVViewDetailsView SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJVViewDetailsView¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJVViewDetailsView result = new PJVViewDetailsView();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Selects records from Sage.ALLAREL.dbo.PJVViewDetailsView based on generic where criteria and orders the data.
		/// </summary>
		/// <param name="whereTerms">Generic WHERE conditions to use in the query.</param>
		/// <param name="orderBy">Generic ORDER BY criteria to use in the query.</param>
		/// <param name="transaction">An open transaction to use.</param>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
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

				bool needsTotalRowCount = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
				whereTerms.BindParameters(command);

				string dateNowDeclarationBlock = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclarationBlock = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalRowCountSQL = string.Empty;
				if (needsTotalRowCount)
				{
					totalRowCountSQL = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJVViewDetailsView] {0};", whereTerms);
				}
				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJVViewDetailsView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJVViewDetailsView] {0} {1};
EXEC [dbo].[PJVViewDetailsView¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclarationBlock, totalRowCountSQL);
				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if (needsTotalRowCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (!reader.NextResult() || !reader.HasRows)
						{
							return result;
						}
						Read(reader, result);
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
		/// Selects records from Sage.ALLAREL.dbo.PJVViewDetailsView based on generic where criteria and orders the data.
		/// </summary>
		/// <param name="whereTerms">Generic WHERE conditions to use in the query.</param>
		/// <param name="orderBy">Generic ORDER BY criteria to use in the query.</param>
		/// <param name="transaction">An open transaction to use.</param>
		public static List<PJVViewDetailsView> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<PJVViewDetailsView> result = new List<PJVViewDetailsView>();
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

				bool needsTotalRowCount = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
				whereTerms.BindParameters(command);

				string dateNowDeclarationBlock = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclarationBlock = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalRowCountSQL = string.Empty;
				if (needsTotalRowCount)
				{
					totalRowCountSQL = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJVViewDetailsView] {0};", whereTerms);
				}
				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJVViewDetailsView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJVViewDetailsView] {0} {1};
EXEC [dbo].[PJVViewDetailsView¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclarationBlock, totalRowCountSQL);
				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if (needsTotalRowCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (!reader.NextResult() || !reader.HasRows)
						{
							return result;
						}
						Read(reader, result);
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

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(Sage.ALLAREL.dbo.PJVViewDetailsView.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			EnhancedList result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
			result.TotalRowCount = orderBy.TotalRowCount;
			return result;
		}
		/// <summary>
		/// Selects records from Sage.ALLAREL.dbo.PJVViewDetailsView based on whether any of its columns contains criteria and orders the data.
		/// </summary>
		/// <param name="whereTerms">Generic WHERE conditions to use in the query.</param>
		/// <param name="orderBy">Generic ORDER BY criteria to use in the query.</param>
		/// <param name="transaction">An open transaction to use.</param>
		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<PJVViewDetailsView.IndexedSQLColumns> searchColumns, string criteria)
		{
			var regex = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			var parsedCriteriaKeywords = regex.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			var searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach (var searchColumn in searchColumns)
			{
				var outerTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach (var keyword in parsedCriteriaKeywords.Where(x => !string.IsNullOrEmpty(x)))
				{
					outerTerms.Add(searchColumn, Sage.SQL.ComparisonOperator.Contains, keyword);
				}
				searchTerms.Add(outerTerms);
			}
			
			var finalWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				finalWhereTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && parsedCriteriaKeywords.Any(x => !string.IsNullOrEmpty(x)))
			{
				finalWhereTerms.Add(searchTerms);
			}
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalWhereTerms, orderBy);
		}

		/// <summary>
		/// Counts Sage.ALLAREL.dbo.PJVViewDetailsView records based on generic where criteria.
		/// </summary>
		/// <param name="whereTerms">Generic WHERE conditions to use in the query.</param>
		/// <param name="transaction">An open transaction to use.</param>
		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);

				string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJVViewDetailsView] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (System.Int64) command.ExecuteScalar(sql);
			}
		}

		/// <summary>
		/// Returns if any Sage.ALLAREL.dbo.PJVViewDetailsView records based on generic where criteria.
		/// </summary>
		/// <param name="whereTerms">Generic WHERE conditions to use in the query.</param>
		/// <param name="transaction">An open transaction to use.</param>
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);
				string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJVViewDetailsView] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool) command.ExecuteScalar(sql);
			}
		}
	}
}
