namespace Sage.ALLAREL.dbo
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using Sage.SQL;
	using Sage.Threading.Tasks;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		private static readonly string[] metaDataTaskPermissions = new string[] {
			"Sage.ALLAREL.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦UnitTest", /* Permission used when calling unit tests */
			"MP > Field Reports", /* Permission used when calling REST API */
		};

		#region Column names
		public static string[] SQLColumnNames { get; } = new string[] {
			"_Id",
			"_RowVersion",
			"Row_ID",
			"Subcontractor_Index",
			"Field_Report_Index",
			"Trade",
			"Subcontractor_Contact_Name",
			"Subcontractor_Contact_ID",
		};
		#endregion

		#region PrimaryKey
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other) { }

			public PrimaryKey(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item) : base(item)
			{
			}

			public PrimaryKey(Guid id) : base(id) { }

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKey(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				return new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKey(item._Id);
			}
		}
		#endregion

		#region PrimaryKeyContainer
		public class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKey, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>
		{
			private bool _dirty = false;

			private List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> _deleted = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>();

			public List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> ToList()
			{
				return this.Values.ToList();
			}

			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item in this.Values)
					{
						if (item._Dirty)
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

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public new void Add(
			PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKey key,
			PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				base.Add(key, item);
				this._dirty = true;
			}

			public void Add(
			PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				base.Add(new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKey(item), item);
				this._dirty = true;
			}

			public new void Clear()
			{
				this._deleted.AddRange(this.Values);
				this._dirty = true;
				base.Clear();
			}

			public new bool Remove(
			PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				this._dirty = true;
				return base.Remove(key);
			}
		}
		#endregion

		#region EnhancedList
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> list = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>();

			public EnhancedList()
			{
			}

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> other)
			{
				list = other;
			}

			public void Add(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity
			{
				get { return list.Capacity; }
				set { list.Capacity = value; }
			}

			public void Clear()
			{
				list.Clear();
			}

			public bool Contains(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				return list.Contains(item);
			}

			public void CopyTo(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count
			{
				get { return list.Count; }
			}

			public bool Exists(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.Exists(match);
			}

			public PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS Find(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.Find(match);
			}

			public List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> FindAll(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS FindLast(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> action)
			{
				list.ForEach(action);
			}

			public List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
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

			public void Sort(Comparison<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>(EnhancedList eList)
			{
				return eList.list;
			}

			/// <summary>
			/// Retrieves the total number of Database records from a search without any paging constraints
			/// </summary>
			public long TotalRowCount { get; set; }
		}
		#endregion

		#region ColumnInformation
		public class ColumnInformation
		{
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns), columnName, ignoreCase));
			}

			public static Column GetFromEnum(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns column)
			{
				switch (column)
				{
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns._Id:
						return ColumnInformation._Id;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns._RowVersion:
						return ColumnInformation._RowVersion;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Row_ID:
						return ColumnInformation.Row_ID;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Subcontractor_Index:
						return ColumnInformation.Subcontractor_Index;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Field_Report_Index:
						return ColumnInformation.Field_Report_Index;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Trade:
						return ColumnInformation.Trade;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Subcontractor_Contact_Name:
						return ColumnInformation.Subcontractor_Contact_Name;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Subcontractor_Contact_ID:
						return ColumnInformation.Subcontractor_Contact_ID;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Column GetFromIndexedEnum(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns column)
			{
				switch (column)
				{
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns._Id:
						return ColumnInformation._Id;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns.Row_ID:
						return ColumnInformation.Row_ID;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns.Subcontractor_Index:
						return ColumnInformation.Subcontractor_Index;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns.Field_Report_Index:
						return ColumnInformation.Field_Report_Index;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns.Subcontractor_Contact_Name:
						return ColumnInformation.Subcontractor_Contact_Name;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41, null, null, null, null);
			public static readonly Column Subcontractor_Index = new Column("Subcontractor_Index", Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Column Field_Report_Index = new Column("Field_Report_Index", Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Column Trade = new Column("Trade", Datatype.NVarchar, true, 0, 35, null, null, null, null);
			public static readonly Column Subcontractor_Contact_Name = new Column("Subcontractor_Contact_Name", Datatype.NVarchar, true, 0, 69, null, null, null, null);
			public static readonly Column Subcontractor_Contact_ID = new Column("Subcontractor_Contact_ID", Datatype.NVarchar, true, 0, 41, null, null, null, null);
		}
		#endregion

		#region WhereTerm
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns), column).ToString(), op, CastColumn((PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns), column), values)) { }
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns), column).ToString(), op, CastColumn((PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns), column), values)) { }

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }

			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}
		#endregion

		#region WhereTerms
		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;

			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() { }

			public WhereTerms(string dyadicOperator)
			{
				this.dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator)
			{
				this.dyadic = dyadicOperator;
			}

			public void Add(string columnName, string op, params object[] values)
			{
				Add(columnName, op, false, values);
			}
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add(columnName, op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator)op, false, values);
			}
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var term = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerm(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				this.Add(term);
			}

			public void Add(WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var whereSearch = new WhereTerms(DyadicOperator.Or);
				foreach (var col in columns)
				{
					whereSearch.Add(col, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(whereSearch);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var whereSearch = new WhereTerms(DyadicOperator.Or);
				foreach (var col in columns)
				{
					whereSearch.Add(col, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(whereSearch);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var whereSearch = new WhereTerms(DyadicOperator.Or);
				foreach (var col in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					{
						whereSearch.Add((IndexedSQLColumns)col, ComparisonOperator.Contains, caseSensitive, criteria);
					}
				}

				Add(whereSearch);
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
				var allClauses = new List<string>();
				foreach (var term in this)
				{
					allClauses.Add(term.ToString());
				}

				foreach (var inner in this.innerTerms)
				{
					allClauses.Add(inner.CreateClause());
				}

				// Wrap each part of the equation with parenthesis
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), allClauses));
			}

			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (var term in this)
				{
					term.BindParameters(command);
				}

				foreach (var inner in this.innerTerms)
				{
					inner.BindParameters(command);
				}
			}

			/// <summary>
			/// Determines if any of the Where Terms rely on DATENOW
			/// </summary>
			/// <returns>True if SQL Query needs DATENOW declaration, false otherwise</returns>
			public bool NeedsDateNow()
			{
				//See if we have a value which declares datenow
				foreach (var term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}

				foreach (var inner in this.innerTerms)
				{
					if (inner.NeedsDateNow())
					{
						return true;
					}
				}

				return false;
			}
		}
		#endregion

		#region OrderByTerm
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns), columnName).ToString(), direction) { }

			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }

			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns), columnName).ToString(), direction) { }

			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}
		#endregion

		#region OrderByTerms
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

			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				this.Add(new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerm(columnName, OrderByDirection.Ascending));
			}
			public void Add(string columnName, string direction)
			{
				this.Add(new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction)
			{
				this.Add(new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, OrderByDirection direction)
			{
				this.Add(new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (this.Count == 0)
				{
					return string.Empty;
				}

				string orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));

				//Check if we need to enable paging
				if (this.Skip != 0 || this.Take != int.MaxValue)
				{
					orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}

				return orderBy;
			}
		}
		#endregion

		public enum IndexedSQLColumns
		{
			_Id,
			Row_ID,
			Subcontractor_Index,
			Field_Report_Index,
			Subcontractor_Contact_Name,
		}

		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Row_ID,
			Subcontractor_Index,
			Field_Report_Index,
			Trade,
			Subcontractor_Contact_Name,
			Subcontractor_Contact_ID,
		}

		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if ("SubcontractorIndex" == mobilePropertyName)
			{
				return "Subcontractor_Index";
			}
			if ("FieldReportIndex" == mobilePropertyName)
			{
				return "Field_Report_Index";
			}
			if ("SubcontractorContactName" == mobilePropertyName)
			{
				return "Subcontractor_Contact_Name";
			}
			if ("SubcontractorContactID" == mobilePropertyName)
			{
				return "Subcontractor_Contact_ID";
			}

			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			var sqlPropertyName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			if ("Row_ID" == sqlPropertyName)
			{
				return true;
			}
			if ("Field_Report_Index" == sqlPropertyName)
			{
				return true;
			}
			if ("Subcontractor_Index" == sqlPropertyName)
			{
				return true;
			}
			if ("Subcontractor_Contact_Name" == sqlPropertyName)
			{
				return true;
			}

			return false;
		}

		public string Row_ID
		{
			get
			{
				return this._Row_ID;
			}

			set
			{
				if (value != null && value.Length > 41)
				{
					throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Row_ID.Length cannot be greater than 41.");
				}

				this._Row_ID = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		private string _Row_ID;

		[Newtonsoft.Json.JsonIgnore]
		public int? Subcontractor_Index
		{
			get
			{
				return this._Subcontractor_Index;
			}

			set
			{
				this._Subcontractor_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		private int? _Subcontractor_Index;

		public int? SubcontractorIndex
		{
			get
			{
				return this.Subcontractor_Index;
			}

			set
			{
				this.Subcontractor_Index = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public int? Field_Report_Index
		{
			get
			{
				return this._Field_Report_Index;
			}

			set
			{
				this._Field_Report_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		private int? _Field_Report_Index;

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
		}

		public string Trade
		{
			get
			{
				return this._Trade;
			}

			set
			{
				if (value != null && value.Length > 35)
				{
					throw new ArgumentOutOfRangeException("Trade", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Trade.Length cannot be greater than 35.");
				}

				this._Trade = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		private string _Trade;

		[Newtonsoft.Json.JsonIgnore]
		public string Subcontractor_Contact_Name
		{
			get
			{
				return this._Subcontractor_Contact_Name;
			}

			set
			{
				if (value != null && value.Length > 69)
				{
					throw new ArgumentOutOfRangeException("Subcontractor_Contact_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Subcontractor_Contact_Name.Length cannot be greater than 69.");
				}

				this._Subcontractor_Contact_Name = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		private string _Subcontractor_Contact_Name;

		public string SubcontractorContactName
		{
			get
			{
				return this.Subcontractor_Contact_Name;
			}

			set
			{
				this.Subcontractor_Contact_Name = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string Subcontractor_Contact_ID
		{
			get
			{
				return this._Subcontractor_Contact_ID;
			}

			set
			{
				if (value != null && value.Length > 41)
				{
					throw new ArgumentOutOfRangeException("Subcontractor_Contact_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Subcontractor_Contact_ID.Length cannot be greater than 41.");
				}

				this._Subcontractor_Contact_ID = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		private string _Subcontractor_Contact_ID;

		public string SubcontractorContactID
		{
			get
			{
				return this.Subcontractor_Contact_ID;
			}

			set
			{
				this.Subcontractor_Contact_ID = value;
			}
		}

		#region SQL related methods
		/// <summary>
		/// Read all records from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table.
		/// </summary>
		public static PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦S]"))
				{

					if (reader.HasRows)
					{
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}

				}
			}

			result._Dirty = false;
			return result;
		}

		/// <summary>
		/// Read all records from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table.
		/// </summary>
		public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦S]"))
				{
					if (reader.HasRows)
					{
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Read a single record from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table by _Id for use when the primary key is not known.
		/// </summary>
		public static PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦_Id]"))
				{

					if (reader.HasRows && reader.Read())
					{
						var result = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS();
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Read multiple records from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table by Field_Report_Index.
		/// </summary>
		public static PrimaryKeyContainer Select_By_Field_Report_Index(Transaction transaction, System.Nullable<int> Field_Report_Index, int skip = 0, int take = int.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
				{

					if (reader.HasRows)
					{
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}

				}
			}

			return result;
		}

		/// <summary>
		/// Read multiple records from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table by Subcontractor_Index.
		/// </summary>
		public static PrimaryKeyContainer Select_By_Subcontractor_Index(Transaction transaction, System.Nullable<int> Subcontractor_Index, int skip = 0, int take = int.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Subcontractor_Index", Subcontractor_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦Subcontractor_Index]"))
				{

					if (reader.HasRows)
					{
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}

				}
			}

			return result;
		}

		/// <summary>
		/// Read multiple records from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table by Subcontractor_Contact_Name.
		/// </summary>
		public static PrimaryKeyContainer Select_By_Subcontractor_Contact_Name(Transaction transaction, string Subcontractor_Contact_Name, int skip = 0, int take = int.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Subcontractor_Contact_Name", Subcontractor_Contact_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦Subcontractor_Contact_Name]"))
				{

					if (reader.HasRows)
					{
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}

				}
			}

			return result;
		}

		/// <summary>
		/// Read a single record from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table by Row_ID.
		/// </summary>
		public static PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);

				// Page variables
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦Row_ID]"))
				{

					if (reader.HasRows && reader.Read())
					{
						var result = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS();
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Read multiple records from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table by Field_Report_Index.
		/// </summary>
		public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> SelectList_By_Field_Report_Index(Transaction transaction, System.Nullable<int> Field_Report_Index, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
					{
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Read multiple records from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table by Subcontractor_Index.
		/// </summary>
		public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> SelectList_By_Subcontractor_Index(Transaction transaction, System.Nullable<int> Subcontractor_Index, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Subcontractor_Index", Subcontractor_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦Subcontractor_Index]"))
				{
					if (reader.HasRows)
					{
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Read multiple records from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table by Subcontractor_Contact_Name.
		/// </summary>
		public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> SelectList_By_Subcontractor_Contact_Name(Transaction transaction, string Subcontractor_Contact_Name, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Subcontractor_Contact_Name", Subcontractor_Contact_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦Subcontractor_Contact_Name]"))
				{
					if (reader.HasRows)
					{
						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// For use when we need to Select with a WhereTerms and OrderByTerms clause.
		/// We manually write SQL and use a table variable because Microsoft doesn't have a good way to do this.
		/// The performance of this search is not great because we cannot order before paging, because:
		/// https://stackoverflow.com/a/4457176
		/// https://stackoverflow.com/a/38537871
		/// </summary>
		/// <param name="transaction">The transaction.</param>
		/// <param name="whereTerms">The where terms.</param>
		/// <param name="orderBy">The order by statement.</param>
		public static PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms whereTerms, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerms orderBy)
		{
			var result = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var needsPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				//Bind parameters for where clause term to command being executed
				whereTerms.BindParameters(command);
				// DateNow is not compatible with multiple results reader, so setting parameter outside sql string here.
				string dateNowString = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowString = $@"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCount = string.Empty;
				if (needsPaging)
				{
					totalCount = $@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS] {whereTerms};";
				}

				//Do two statements -- 1st insert all results into transactional filter table so that we can count, and then 2nd is return paged results to us.
				string sql = $@"{dateNowString}
{totalCount}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS] {whereTerms} {orderBy};
EXEC [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;";
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql))
				{
					if (needsPaging)
					{
						//Read the total number of rows which would have been returned without paging
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						//Move to 2nd result set -- (paging results)
						if (!reader.NextResult() || !reader.HasRows)
						{
							//Exit early because no rows were found in 2nd result set (return 0 results if paging within the first one)
							return result;
						}

						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}
					else
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
						}

						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// For use when we need to Select with a WhereTerms and OrderByTerms clause.
		/// We manually write SQL and use a table variable because Microsoft doesn't have a good way to do this.
		/// The performance of this search is not great because we cannot order before paging, because:
		/// https://stackoverflow.com/a/4457176
		/// https://stackoverflow.com/a/38537871
		/// </summary>
		/// <param name="transaction">The transaction.</param>
		/// <param name="whereTerms">The where terms.</param>
		/// <param name="orderBy">The order by statement.</param>
		public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> SelectList_WithCriteriaOrderBy(Transaction transaction, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms whereTerms, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerms orderBy)
		{
			var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var needsPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				//Bind parameters for where clause term to command being executed
				whereTerms.BindParameters(command);

				// DateNow is not compatible with multiple results reader, so setting parameter outside sql string here.
				string dateNowString = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowString = $@"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCount = string.Empty;
				if (needsPaging)
				{
					totalCount = $@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS] {whereTerms};";
				}

				//Do two statements -- 1st insert all results into transactional filter table so that we can count, and then 2nd is return paged results to us.
				string sql = $@"{dateNowString}
{totalCount}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS] {whereTerms} {orderBy};
EXEC [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;";
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql))
				{
					if (needsPaging)
					{
						//Read the total number of rows which would have been returned without paging
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						//Move to 2nd result set -- (paging results)
						if (!reader.NextResult() || !reader.HasRows)
						{
							//Exit early because no rows were found in 2nd result set (return 0 results if paging within the first one)
							return result;
						}

						PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
					}
					else
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, result);
						}

						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// For use when we need to Select with a WhereTerms and OrderByTerms clause.
		/// We manually write SQL and use a table variable because Microsoft doesn't have a good way to do this.
		/// The performance of this search is not great because we cannot order before paging, because:
		/// https://stackoverflow.com/a/4457176
		/// https://stackoverflow.com/a/38537871
		/// </summary>
		public static PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms whereTerms, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}

			var list = PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
			var enhancedList = new EnhancedList(list) { TotalRowCount = orderBy.TotalRowCount };
			return enhancedList;
		}

		/// <summary>
		/// For use when we want to Select from a long grid filter string that encompasses all possible public columns name.
		/// The performance of this search is not great because we cannot order before paging, because:
		/// https://stackoverflow.com/a/4457176
		/// https://stackoverflow.com/a/38537871
		/// </summary>
		public static PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList GridSearch(Transaction transaction, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms whereTerms, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			var regex = new Regex(@"(?<match>[^""\s]+)|""(?<match>[^""]*)""", RegexOptions.None);
			var splitBySpaceExceptInDoubleQuotes = regex.Matches(criteria)
											.Cast<Match>()
											.Where(m => m.Groups["match"].Success)
											.Select(m => m.Groups["match"].Value).ToList();
			var whereSearch = new WhereTerms(DyadicOperator.Or);
			foreach (var col in searchColumns)
			{
				var whereInner = new WhereTerms(DyadicOperator.And);
				foreach (var searchPhrase in splitBySpaceExceptInDoubleQuotes.Where(x => !string.IsNullOrEmpty(x)))
				{
					whereInner.Add(col, ComparisonOperator.Contains, searchPhrase);
				}

				whereSearch.Add(whereInner);
			}

			var userWheres = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				userWheres.Add(whereTerms);
			}

			if (searchColumns.Count > 0 && splitBySpaceExceptInDoubleQuotes.Any(x => !string.IsNullOrEmpty(x)))
			{
				userWheres.Add(whereSearch);
			}

			var result = PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SelectEnhancedList_WithCriteriaOrderBy(transaction, userWheres, orderBy);
			return result;
		}

		/// <summary>
		/// Read the _Id field from the PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS table by rowID.
		/// </summary>
		public static System.Guid Get_Id(Transaction transaction, string rowId)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (System.Guid)command.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS] WHERE [Row_ID] = @Row_ID;");
			}
		}

		public static long SelectCount_WithCriteria(Transaction transaction, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms();
				}

				//Bind parameters for where clause term to command being executed
				whereTerms.BindParameters(command);

				string sql = $@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS] {whereTerms};";
				if (whereTerms.NeedsDateNow())
				{
					sql = $@"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql);
			}
		}

		public static bool RowExists_WithCriteria(Transaction transaction, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.WhereTerms();
				}

				//Bind parameters for where clause term to command being executed
				whereTerms.BindParameters(command);

				string sql = $@"IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow())
				{
					sql = $@"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}

		public class SubTable : Table
		{
			public SubTable(string name) : base(name) { }

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		#region reader / columncast
		public static void Read(Reader reader, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);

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
				item.Subcontractor_Index = reader.GetInt32(columnIndex);
			}
			else
			{
				item.Subcontractor_Index = null;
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
				item.Trade = reader.GetString(columnIndex);
			}
			else
			{
				item.Trade = null;
			}
			columnIndex++;

			if (!reader.IsDBNull(columnIndex))
			{
				item.Subcontractor_Contact_Name = reader.GetString(columnIndex);
			}
			else
			{
				item.Subcontractor_Contact_Name = null;
			}
			columnIndex++;

			if (!reader.IsDBNull(columnIndex))
			{
				item.Subcontractor_Contact_ID = reader.GetString(columnIndex);
			}
			else
			{
				item.Subcontractor_Contact_ID = null;
			}
			columnIndex++;


			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS item)
		{
			int columnIndex = 0;
			PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS();
				item.Database = reader.Command.Transaction.Connection.Database;
				PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(Reader reader, List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS();
				item.Database = reader.Command.Transaction.Connection.Database;
				PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns.Row_ID:
						result.Add(Convert.ToString(value));
						break;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns.Subcontractor_Index:
						result.Add(Convert.ToInt32(value));
						break;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns.Field_Report_Index:
						result.Add(Convert.ToInt32(value));
						break;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns.Subcontractor_Contact_Name:
						result.Add(Convert.ToString(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}

			return result.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns._Id:
						result.Add(Guid.Parse(value.ToString()));
						break;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Row_ID:
						result.Add(Convert.ToString(value));
						break;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Subcontractor_Index:
						result.Add(Convert.ToInt32(value));
						break;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Field_Report_Index:
						result.Add(Convert.ToInt32(value));
						break;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Trade:
						result.Add(Convert.ToString(value));
						break;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Subcontractor_Contact_Name:
						result.Add(Convert.ToString(value));
						break;
					case PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.SQLColumns.Subcontractor_Contact_ID:
						result.Add(Convert.ToString(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}

			return result.ToArray();
		}
		#endregion
		#endregion
	}
}
