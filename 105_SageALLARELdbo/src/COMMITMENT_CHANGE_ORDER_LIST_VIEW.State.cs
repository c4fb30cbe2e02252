/*
 * Nested helper types for the change-order list record: the column lists and enums, a Guid primary
 * key, an id-keyed container that tracks changes and removals, a list that carries a total row
 * count, per-column metadata, and builders for WHERE and ORDER BY clauses. The static select
 * methods take WhereTerms and OrderByTerms, call BindParameters on the command, and put the
 * ToString output of each into SQL text. Column names are parsed against IndexedSQLColumns for
 * filters and SQLColumns for sorting. Filter values go through CastColumn only on the WhereTerm
 * constructors that take a column name or IndexedSQLColumns.
 */
namespace Sage.ALLAREL.dbo
{
	using Newtonsoft.Json;
	using Sage.SQL;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public partial class COMMITMENT_CHANGE_ORDER_LIST_VIEW : Sage.SQL.GuidRecord
	{
		/// <summary>
		/// Three fixed task-permission names for this record type; readonly fixes the array
		/// reference, not its elements.
		/// </summary>
		private static readonly string[] metaDataTaskPermissions = new string[]
		{
			"Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW¦UnitTest",
			"MP > Mobile Projects",
			"MP > Commitment COs",
		};

		/// <summary>
		/// List of the SQL column names in the order they appear in the table.
		/// </summary>
		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id",
			"_RowVersion",
			"Commitment_CO_Index",
			"Job_Index",
			"Job",
			"Job_Name",
			"Commitment_Index",
			"Commitment",
			"Number",
			"Vendor",
			"Vendor_Name",
			"Description",
			"Date",
			"Status",
			"Release_to_Accounting",
			"Revise_Commitment",
			"Total",
			"Commitment_On_Hold",
			"Commitment_Closed",
			"Committed_to_JC",
			"Row_ID",
			"Row_Version",
		};

		/// <summary>
		/// Wraps the record's Guid id; the implicit conversions let a Guid or a whole record be
		/// used wherever a key is expected, as PrimaryKeyContainer does.
		/// </summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey other) : base(other) { }
			public PrimaryKey(COMMITMENT_CHANGE_ORDER_LIST_VIEW item) : base(item) { }
			public PrimaryKey(System.Guid id) : base(id) { }

			public static implicit operator COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey(System.Guid id)
			{
				return new COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey(id);
			}
			/// <summary>
			/// Reads key.Id, so converting a null key throws NullReferenceException.
			/// </summary>
			public static implicit operator System.Guid(COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey key)
			{
				return key.Id;
			}
			/// <summary>
			/// Takes the record's _Id at the moment of conversion; a later change to the record's
			/// _Id does not alter a key already made.
			/// </summary>
			public static implicit operator COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey(COMMITMENT_CHANGE_ORDER_LIST_VIEW item)
			{
				return new COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey(item._Id);
			}
		}

		/// <summary>
		/// SortedDictionary orders entries with PrimaryKey's default comparer, so enumeration
		/// follows key order, not insertion order. Adding a key that is already present throws
		/// ArgumentException, so a result set with a repeated _Id fails while loading.
		/// </summary>
		public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey, COMMITMENT_CHANGE_ORDER_LIST_VIEW>
		{
			public PrimaryKeyContainer() { }

			/// <summary>
			/// Copies Values into a new list in key order; changes to the list do not affect the
			/// container.
			/// </summary>
			public System.Collections.Generic.List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> ToList()
			{
				return Values.ToList();
			}

			public Nullable<int> TotalCount { get; set; }

			/// <summary>
			/// Container-level flag; the _Dirty getter can also set it when any item reports dirty.
			/// </summary>
			private bool _dirty = false;
			/// <summary>
			/// Records removed through Remove or Clear are collected here.
			/// </summary>
			private List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> _deleted = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			/// <summary>
			/// True if the flag is set or any contained item is dirty. Finding a dirty item also
			/// latches the flag, so the container stays dirty after that item is reset, until the
			/// setter is used.
			/// </summary>
			public bool _Dirty
			{
				get
				{
					foreach (var item in Values)
						if (item._Dirty)
							return _dirty = true;
					return _dirty;
				}
				set
				{
					// Clears only the container flag; if an item is still dirty, the next get
					// returns true again.
					_dirty = value;
				}
			}

			/// <summary>
			/// Enrolls each held record in the given transaction, as Read does for each row it
			/// loads.
			/// </summary>
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (var item in Values)
					transaction.EnrollRecord(item);
			}

			/// <summary>
			/// Hides the base Add with `new`, so the flag is set only when called through a
			/// PrimaryKeyContainer reference; a call through a SortedDictionary or IDictionary
			/// reference runs the base Add and leaves the flag as it was.
			/// </summary>
			public new void Add(COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey key, COMMITMENT_CHANGE_ORDER_LIST_VIEW item)
			{
				// The loaders call this and then set _Dirty to false, so a freshly read container
				// starts clean.
				base.Add(key, item);
				_dirty = true;
			}
			public void Add(COMMITMENT_CHANGE_ORDER_LIST_VIEW item)
			{
				// Builds the key from the record itself, the same id the key's constructor takes
				// from the item.
				base.Add(new COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey(item), item);
				_dirty = true;
			}
			public new void Clear()
			{
				// Must run before base.Clear, because Values is empty afterwards and nothing would
				// be remembered as deleted.
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}
			/// <summary>
			/// A key not held returns false, as SortedDictionary.Remove does.
			/// </summary>
			public new bool Remove(COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKey key)
			{
				// Checked first because the indexer on the next line throws KeyNotFoundException
				// for an absent key.
				if (!ContainsKey(key)) return false;
				// The record is kept in _deleted before it leaves the dictionary.
				_deleted.Add(base[key]);
				_dirty = true;
				return base.Remove(key);
			}

		}

		/// <summary>
		/// A list of records plus TotalRowCount. SelectEnhancedList_WithCriteriaOrderBy copies that
		/// count from the OrderByTerms it ran with.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			/// <summary>
			/// The reference cannot be reassigned after construction, but the list it points to can
			/// be changed freely.
			/// </summary>
			public readonly List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> list = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();

			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			/// <summary>
			/// Stores the caller's list itself, so the EnhancedList and the caller share the same
			/// contents.
			/// </summary>
			public EnhancedList(List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> other) { list = other; }

			public void Add(COMMITMENT_CHANGE_ORDER_LIST_VIEW item) { list.Add(item); }
			public void AddRange(IEnumerable<COMMITMENT_CHANGE_ORDER_LIST_VIEW> items) { list.AddRange(items); }
			public int BinarySearch(COMMITMENT_CHANGE_ORDER_LIST_VIEW item) { return list.BinarySearch(item); }
			public int BinarySearch(COMMITMENT_CHANGE_ORDER_LIST_VIEW item, IComparer<COMMITMENT_CHANGE_ORDER_LIST_VIEW> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, COMMITMENT_CHANGE_ORDER_LIST_VIEW item, IComparer<COMMITMENT_CHANGE_ORDER_LIST_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(COMMITMENT_CHANGE_ORDER_LIST_VIEW item) { return list.Contains(item); }
			public void CopyTo(COMMITMENT_CHANGE_ORDER_LIST_VIEW[] array) { list.CopyTo(array); }
			public void CopyTo(COMMITMENT_CHANGE_ORDER_LIST_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, COMMITMENT_CHANGE_ORDER_LIST_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.Exists(match); }
			public COMMITMENT_CHANGE_ORDER_LIST_VIEW Find(Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.Find(match); }
			public List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> FindAll(Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.FindIndex(startIndex, count, match); }
			public COMMITMENT_CHANGE_ORDER_LIST_VIEW FindLast(Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<COMMITMENT_CHANGE_ORDER_LIST_VIEW> action) { list.ForEach(action); }
			/// <summary>
			/// Returns List's struct enumerator, so foreach over an EnhancedList works without
			/// implementing IEnumerable.
			/// </summary>
			public List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(COMMITMENT_CHANGE_ORDER_LIST_VIEW item) { return list.IndexOf(item); }
			public int IndexOf(COMMITMENT_CHANGE_ORDER_LIST_VIEW item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(COMMITMENT_CHANGE_ORDER_LIST_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, COMMITMENT_CHANGE_ORDER_LIST_VIEW item) { list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<COMMITMENT_CHANGE_ORDER_LIST_VIEW> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(COMMITMENT_CHANGE_ORDER_LIST_VIEW item) { return list.LastIndexOf(item); }
			public int LastIndexOf(COMMITMENT_CHANGE_ORDER_LIST_VIEW item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(COMMITMENT_CHANGE_ORDER_LIST_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public bool Remove(COMMITMENT_CHANGE_ORDER_LIST_VIEW item) { return list.Remove(item); }
			public int RemoveAll(Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<COMMITMENT_CHANGE_ORDER_LIST_VIEW> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<COMMITMENT_CHANGE_ORDER_LIST_VIEW> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<COMMITMENT_CHANGE_ORDER_LIST_VIEW> comparer) { list.Sort(index, count, comparer); }
			public COMMITMENT_CHANGE_ORDER_LIST_VIEW[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<COMMITMENT_CHANGE_ORDER_LIST_VIEW> match) { return list.TrueForAll(match); }

			/// <summary>
			/// Hands out the inner list itself, not a copy; changes made through either side show
			/// in both.
			/// </summary>
			public static implicit operator List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>(EnhancedList eList)
			{
				return eList.list;
			}

			/// <summary>
			/// When paged, this is the count of all matching rows. For example, Skip 20, Take 10
			/// and 57 matches gives 10 items and TotalRowCount 57. Unpaged, it equals the number of
			/// rows loaded.
			/// </summary>
			public long TotalRowCount { get; set; }
		}

		/// <summary>
		/// Static Column descriptions for every table column, looked up by name, by SQLColumns or
		/// by IndexedSQLColumns.
		/// </summary>
		public class ColumnInformation
		{
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				// Enum.Parse throws ArgumentException for an unknown name, but also accepts
				// numeric text. "4" parses to SQLColumns.Job, while "99" parses to an undefined
				// value that then reaches the default branch of GetFromEnum.
				return GetFromEnum((SQLColumns)System.Enum.Parse(typeof(COMMITMENT_CHANGE_ORDER_LIST_VIEW.SQLColumns), columnName, ignoreCase));
			}
			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.Commitment_CO_Index: return Commitment_CO_Index;
					case SQLColumns.Job_Index: return Job_Index;
					case SQLColumns.Job: return Job;
					case SQLColumns.Job_Name: return Job_Name;
					case SQLColumns.Commitment_Index: return Commitment_Index;
					case SQLColumns.Commitment: return Commitment;
					case SQLColumns.Number: return Number;
					case SQLColumns.Vendor: return Vendor;
					case SQLColumns.Vendor_Name: return Vendor_Name;
					case SQLColumns.Description: return Description;
					case SQLColumns.Date: return Date;
					case SQLColumns.Status: return Status;
					case SQLColumns.Release_to_Accounting: return Release_to_Accounting;
					case SQLColumns.Revise_Commitment: return Revise_Commitment;
					case SQLColumns.Total: return Total;
					case SQLColumns.Commitment_On_Hold: return Commitment_On_Hold;
					case SQLColumns.Commitment_Closed: return Commitment_Closed;
					case SQLColumns.Committed_to_JC: return Committed_to_JC;
					case SQLColumns.Row_ID: return Row_ID;
					case SQLColumns.Row_Version: return Row_Version;
					default:
						// Reached by any enum value outside the defined members, such as a cast
						// integer.
						throw new System.InvalidOperationException("Unknown SQL column Name");
				}
			}
			/// <summary>
			/// Has no branch for _RowVersion or Row_Version, because IndexedSQLColumns lacks both.
			/// These two columns therefore cannot be looked up here.
			/// </summary>
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id: return _Id;
					case IndexedSQLColumns.Commitment_CO_Index: return Commitment_CO_Index;
					case IndexedSQLColumns.Job_Index: return Job_Index;
					case IndexedSQLColumns.Job: return Job;
					case IndexedSQLColumns.Job_Name: return Job_Name;
					case IndexedSQLColumns.Commitment_Index: return Commitment_Index;
					case IndexedSQLColumns.Commitment: return Commitment;
					case IndexedSQLColumns.Number: return Number;
					case IndexedSQLColumns.Vendor: return Vendor;
					case IndexedSQLColumns.Vendor_Name: return Vendor_Name;
					case IndexedSQLColumns.Description: return Description;
					case IndexedSQLColumns.Date: return Date;
					case IndexedSQLColumns.Status: return Status;
					case IndexedSQLColumns.Release_to_Accounting: return Release_to_Accounting;
					case IndexedSQLColumns.Revise_Commitment: return Revise_Commitment;
					case IndexedSQLColumns.Total: return Total;
					case IndexedSQLColumns.Commitment_On_Hold: return Commitment_On_Hold;
					case IndexedSQLColumns.Commitment_Closed: return Commitment_Closed;
					case IndexedSQLColumns.Committed_to_JC: return Committed_to_JC;
					case IndexedSQLColumns.Row_ID: return Row_ID;
					default:
						throw new System.InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
   
			/// <summary>
			/// The third argument is false only for _Id and _RowVersion and true for every other
			/// column.
			/// </summary>
			public static readonly Column _Id = new Column(@"_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Column _RowVersion = new Column(@"_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Column Commitment_CO_Index = new Column(@"Commitment_CO_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Job_Index = new Column(@"Job_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			/// <summary>
			/// For NVarchar columns, the fourth and fifth arguments are 0 and the same maximum
			/// length the property setter enforces, 15 here for Job.
			/// </summary>
			public static readonly Column Job = new Column(@"Job", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column Job_Name = new Column(@"Job_Name", Datatype.NVarchar, true, 0, 50, null, null, null, null);
			public static readonly Column Commitment_Index = new Column(@"Commitment_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Commitment = new Column(@"Commitment", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Column Number = new Column(@"Number", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Column Vendor = new Column(@"Vendor", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column Vendor_Name = new Column(@"Vendor_Name", Datatype.NVarchar, true, 0, 35, null, null, null, null);
			public static readonly Column Description = new Column(@"Description", Datatype.NVarchar, true, 0, 105, null, null, null, null);
			public static readonly Column Date = new Column(@"Date", Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Column Status = new Column(@"Status", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Release_to_Accounting = new Column(@"Release_to_Accounting", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Revise_Commitment = new Column(@"Revise_Commitment", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Total = new Column(@"Total", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Commitment_On_Hold = new Column(@"Commitment_On_Hold", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Commitment_Closed = new Column(@"Commitment_Closed", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Committed_to_JC = new Column(@"Committed_to_JC", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Row_ID = new Column(@"Row_ID", Datatype.NVarchar, true, 0, 41, null, null, null, null);
			public static readonly Column Row_Version = new Column(@"Row_Version", Datatype.NVarchar, true, 0, 25, null, null, null, null);
		}

		/// <summary>
		/// A filter on one indexed column. The string and IndexedSQLColumns constructors convert
		/// each value with CastColumn for that column's type, for example the string "12.5" on
		/// Total becomes the decimal 12.5.
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <summary>
			/// Parses the name twice, once for the column text and once to choose the cast. The
			/// parse is case-sensitive, so "job" throws ArgumentException, and a non-indexed name
			/// such as Row_Version is rejected.
			/// </summary>
			public WhereTerm(string column, string op, params object[] values)
				: base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(string column, ComparisonOperator op, params object[] values)
				: base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, CastColumn(column, values))
			{
			}
			/// <summary>
			/// Passes values to the base unchanged, without CastColumn. WhereTerms.Add builds every
			/// term through this overload.
			/// </summary>
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}
  
		/// <summary>
		/// A group of terms joined by one operator, plus nested groups. It renders to SQL text with
		/// ToString and binds its values with BindParameters.
		/// </summary>
		public class WhereTerms : List<WhereTerm>
		{
			public WhereTerms() : base() { }
			public WhereTerms(string dyadicOperator)
				: base()
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}
			public WhereTerms(DyadicOperator dyadicOperator) : base()
			{
				dyadic = dyadicOperator;
			}

			/// <summary>
			/// And unless a constructor supplies another operator.
			/// </summary>
			private DyadicOperator dyadic = DyadicOperator.And;
			/// <summary>
			/// Nested groups are rendered after this group's own terms and joined with this group's
			/// operator.
			/// </summary>
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public void Add(string columnName, string op, params object[] values)
			{
				// Converts the operator text with an explicit cast and passes caseSensitive as
				// false. Like the other string overloads, it rejects names outside
				// IndexedSQLColumns.
				Add((COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns)System.Enum.Parse(typeof(COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns)System.Enum.Parse(typeof(COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns)System.Enum.Parse(typeof(COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns)System.Enum.Parse(typeof(COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns), columnName), op, caseSensitive, values);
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
				// Case sensitivity is set on the term after construction, because no WhereTerm
				// constructor takes it.
				var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				Add(term);
			}

			public void Add(WhereTerms inner)
			{
				// Stored as a nested group rather than flattened, so its own operator is kept
				// inside its parentheses.
				innerTerms.Add(inner);
			}
   
			/// <summary>
			/// Builds an OR group with one Contains test per column and nests it. The group is then
			/// combined with the existing terms by this group's operator, so with the default And
			/// it narrows the filter.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var terms = new WhereTerms(DyadicOperator.Or);
				foreach (var c in columns)
					terms.Add(c, ComparisonOperator.Contains, caseSensitive, criteria);
				Add(terms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var terms = new WhereTerms(DyadicOperator.Or);
				foreach (var c in columns)
					terms.Add(c, ComparisonOperator.Contains, caseSensitive, criteria);
				Add(terms);
			}
			/// <summary>
			/// Tests every IndexedSQLColumns value, including _Id, the decimals, the dates and the
			/// bits, each with Contains on the same criteria.
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var terms = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns key in Enum.GetValues(typeof(IndexedSQLColumns)))
					terms.Add(key, ComparisonOperator.Contains, caseSensitive, criteria);
				Add(terms);
			}

			public override string ToString()
			{
				// An empty group renders as an empty string, so the select methods then run with
				// no WHERE at all. GridSearch checks this length before nesting a caller's terms.
				if (Count == 0 && innerTerms.Count == 0)
					return string.Empty;

				return string.Format("WHERE (({0}))", CreateClause());
			}
			/// <summary>
			/// Wraps each part in parentheses. If the operator renders as AND, direct terms A and B
			/// plus an inner group G give ((A) AND (B) AND (((G's parts))))`.
			/// </summary>
			public string CreateClause()
			{
				List<string> terms = new List<string>();
				foreach (var term in this)
					terms.Add(term.ToString());
				foreach (var term in innerTerms)
					terms.Add(term.CreateClause());
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
			}

			/// <summary>
			/// Walks terms in the same order as CreateClause, direct terms then nested groups, so
			/// each term in the clause has its parameters on the command. Call it on the same
			/// command that runs the query.
			/// </summary>
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (var term in this)
					term.BindParameters(command);
				foreach (var term in innerTerms)
					term.BindParameters(command);
			}

			public bool NeedsDateNow()
			{
				foreach (var term in this)
					if (term.NeedsDateNowDeclaration())
						return true;
				foreach (var term in innerTerms)
					if (term.NeedsDateNow())
						return true;
				return false;
			}
		}


		/// <summary>
		/// Names are parsed against SQLColumns, so any column, including _RowVersion and
		/// Row_Version, can be sorted on; an unknown name throws ArgumentException.
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, OrderByDirection direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}

		/// <summary>
		/// Sort terms plus paging settings. The select methods read Skip and Take to decide whether
		/// to run a separate count, and they write the result back into TotalRowCount.
		/// </summary>
		public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
		{
			public OrderByTerms()
				: base()
			{
				Skip = 0;
				Take = Int32.MaxValue;
				TotalRowCount = 0;
			}
			/// <summary>
			/// TotalRowCount is not assigned here and stays at its default of 0 until a select sets
			/// it.
			/// </summary>
			public OrderByTerms(int skip, int take)
				: base()
			{
				Skip = skip;
				Take = take;
			}

			public int Skip { get; set; }
			/// <summary>
			/// Fixed at construction, because the setter is only open to subclasses.
			/// </summary>
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }

			/// <summary>
			/// Adds an ascending sort; the select methods use this to sort by _Id when no ordering
			/// is given.
			/// </summary>
			public void Add(string columnName) { Add(new OrderByTerm(columnName, OrderByDirection.Ascending)); }
			public void Add(string columnName, string direction) { Add(new OrderByTerm(columnName, direction)); }
			public void Add(SQLColumns column, string direction = "ASC") { Add(new OrderByTerm(column, direction)); }
			public void Add(string columnName, OrderByDirection direction) { Add(new OrderByTerm(columnName, direction)); }
			public void Add(SQLColumns column, OrderByDirection direction) { Add(new OrderByTerm(column, direction)); }
    
			/// <summary>
			/// Skip 20 and Take 10 render as "ORDER BY ... OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
			/// With no terms the result is empty, so Skip and Take are not applied, because OFFSET
			/// needs an ORDER BY.
			/// </summary>
			public override string ToString()
			{
				if (Count == 0)
					return string.Empty;
				var clause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != Int32.MaxValue)
					clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				return clause;
			}
		}
  
		/// <summary>
		/// A named table wrapper that a plain string converts to implicitly.
		/// </summary>
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		/// <summary>
		/// Columns that filters may use, covering every column except _RowVersion and Row_Version.
		/// The numbers differ from SQLColumns after _Id, for example Job is 3 here and 4 there, so
		/// do not cast between the two enums by value.
		/// </summary>
		public enum IndexedSQLColumns : int
		{
			_Id = 0,
			Commitment_CO_Index = 1,
			Job_Index = 2,
			Job = 3,
			Job_Name = 4,
			Commitment_Index = 5,
			Commitment = 6,
			Number = 7,
			Vendor = 8,
			Vendor_Name = 9,
			Description = 10,
			Date = 11,
			Status = 12,
			Release_to_Accounting = 13,
			Revise_Commitment = 14,
			Total = 15,
			Commitment_On_Hold = 16,
			Commitment_Closed = 17,
			Committed_to_JC = 18,
			Row_ID = 19,
		}

		/// <summary>
		/// The numbers match the positions in SQLColumnNames and the column order that Read
		/// consumes, from _Id at 0 to Row_Version at 21.
		/// </summary>
		public enum SQLColumns : int
		{
			_Id = 0,
			_RowVersion = 1,
			Commitment_CO_Index = 2,
			Job_Index = 3,
			Job = 4,
			Job_Name = 5,
			Commitment_Index = 6,
			Commitment = 7,
			Number = 8,
			Vendor = 9,
			Vendor_Name = 10,
			Description = 11,
			Date = 12,
			Status = 13,
			Release_to_Accounting = 14,
			Revise_Commitment = 15,
			Total = 16,
			Commitment_On_Hold = 17,
			Commitment_Closed = 18,
			Committed_to_JC = 19,
			Row_ID = 20,
			Row_Version = 21,
		}
	}
}
