using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;

using Newtonsoft;
using Newtonsoft.Json;

using Sage.Threading.Tasks;

using Sage.SQL;

using Sage.PersistentStorage.Interfaces;

using Sage.ALLAREL.dbo;

namespace Sage.ALLAREL.dbo
{
	[GeneratedCode("Thoth", "1.0.0.0")]
	public class PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS: GuidRecord, IPOCOCommon
	{
		#region Fields
		private int? _Wrk_Activity_Index;
		private int? _Field_Report_Index;
		private DateTime? _Start_Date;
		private DateTime? _End_Date;
		private string _Description;
		private string _Extra;
		private string _Cost_Code;
		private string _Category;
		private decimal? _Percent_Complete;
		private decimal? _Production_Units_in_Place;
		private decimal? _Current_Percent_Complete;
		private decimal? _Current_Production_Units_In_Place;
		private string _Production_UOM;
		private string _Row_ID;
		#endregion

		#region Properties
		[JsonIgnore]
		public int? Wrk_Activity_Index
		{
			get { return _Wrk_Activity_Index; }
			set
			{
				_Wrk_Activity_Index = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public int? WrkActivityIndex
		{
			get { return Wrk_Activity_Index; }
			set { Wrk_Activity_Index = value; }
		}

		[JsonIgnore]
		public int? Field_Report_Index
		{
			get { return _Field_Report_Index; }
			set
			{
				_Field_Report_Index = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public int? FieldReportIndex
		{
			get { return Field_Report_Index; }
			set { Field_Report_Index = value; }
		}

		[JsonIgnore]
		public DateTime? Start_Date
		{
			get { return _Start_Date; }
			set
			{
				_Start_Date = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public DateTime? StartDate
		{
			get { return Start_Date; }
			set { Start_Date = value; }
		}

		[JsonIgnore]
		public DateTime? End_Date
		{
			get { return _End_Date; }
			set
			{
				_End_Date = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public DateTime? EndDate
		{
			get { return End_Date; }
			set { End_Date = value; }
		}

		public string Description
		{
			get { return _Description; }
			set
			{
				if (value != null && value.Length > 55)
				{
					throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.Description.Length cannot be greater than 55.");
				}

				_Description = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public string Extra
		{
			get { return _Extra; }
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.Extra.Length cannot be greater than 15.");
				}

				_Extra = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string Cost_Code
		{
			get { return _Cost_Code; }
			set
			{
				if (value != null && value.Length > 17)
				{
					throw new ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.Cost_Code.Length cannot be greater than 17.");
				}

				_Cost_Code = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public string CostCode
		{
			get { return Cost_Code; }
			set { Cost_Code = value; }
		}

		public string Category
		{
			get { return _Category; }
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.Category.Length cannot be greater than 8.");
				}

				_Category = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public decimal? Percent_Complete
		{
			get { return _Percent_Complete; }
			set
			{
				_Percent_Complete = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public decimal? PercentComplete
		{
			get { return Percent_Complete; }
			set { Percent_Complete = value; }
		}

		[JsonIgnore]
		public decimal? Production_Units_in_Place
		{
			get { return _Production_Units_in_Place; }
			set
			{
				_Production_Units_in_Place = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public decimal? ProductionUnitsinPlace
		{
			get { return Production_Units_in_Place; }
			set { Production_Units_in_Place = value; }
		}

		[JsonIgnore]
		public decimal? Current_Percent_Complete
		{
			get { return _Current_Percent_Complete; }
			set
			{
				_Current_Percent_Complete = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public decimal? CurrentPercentComplete
		{
			get { return Current_Percent_Complete; }
			set { Current_Percent_Complete = value; }
		}

		[JsonIgnore]
		public decimal? Current_Production_Units_In_Place
		{
			get { return _Current_Production_Units_In_Place; }
			set
			{
				_Current_Production_Units_In_Place = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public decimal? CurrentProductionUnitsInPlace
		{
			get { return Current_Production_Units_In_Place; }
			set { Current_Production_Units_In_Place = value; }
		}

		[JsonIgnore]
		public string Production_UOM
		{
			get { return _Production_UOM; }
			set
			{
				if (value != null && value.Length > 11)
				{
					throw new ArgumentOutOfRangeException("Production_UOM", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.Production_UOM.Length cannot be greater than 11.");
				}

				_Production_UOM = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		public string ProductionUOM
		{
			get { return Production_UOM; }
			set { Production_UOM = value; }
		}

		public string Row_ID
		{
			get { return _Row_ID; }
			set
			{
				if (value != null && value.Length > 41)
				{
					throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.Row_ID.Length cannot be greater than 41.");
				}

				_Row_ID = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		#endregion

		#region PrimaryKey
		public new class PrimaryKey: GuidRecord.PrimaryKey
		{
		#region Constructors
			public PrimaryKey(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey other) : base(other) {}

			public PrimaryKey(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item) : base(item) {}

			public PrimaryKey(Guid id) : base(id)
			{
			}
		#endregion
		#region Cast operators

			public static implicit operator PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey(Guid id)
			{
				return new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey(id);
			}

			public static implicit operator Guid(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				return new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey(item._Id);
			}

		#endregion
		}
	#endregion

	#region PrimaryKeyContainer
		public class PrimaryKeyContainer: SortedDictionary<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey, PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>
		{
			private List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> _deleted = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			public List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> ToList()
			{
				return this.Values.ToList();
			}

			public int? TotalCount { get; set; }

		#region constructors
			public PrimaryKeyContainer() : base()
			{
			}
		#endregion

		#region overrides

			private bool _dirty = false;
			public bool _Dirty
			{
				get
				{
					foreach (PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item in this.Values)
						if (item._Dirty) return true;

					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item in this.Values)
					transaction.EnrollRecord(item);
			}

			public new void Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey key, PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				base.Add(key, item);
				this._dirty = true;
			}

			public void Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				base.Add(new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey(item), item);
				this._dirty = true;
			}

			public new void Clear()
			{
				this._deleted.AddRange(this.Values);
				this._dirty = true;

				base.Clear();
			}

			public new bool Remove(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				this._dirty = true;

				return base.Remove(key);
			}
		#endregion
		}
	#endregion

	#region EnhancedList
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

		#region constructors
			public EnhancedList() : base() { }

			public EnhancedList(int capacity)
			{
				this.list.Capacity = capacity;
			}

			public EnhancedList(List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> other)
			{
				this.list = other;
			}
		#endregion

		#region Cast operators
			public static implicit operator List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList eList)
			{
				return eList.list;
			}
		#endregion

		#region List<T> interface
			public void Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				this.list.Add(item);
			}

			public void AddRange(IEnumerable<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> items)
			{
				this.list.AddRange(items);
			}

			public int BinarySearch(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				return this.list.BinarySearch(item);
			}

			public int BinarySearch(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> comparer)
			{
				return this.list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> comparer)
			{
				return this.list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity
			{
				get { return this.list.Capacity; }
				set { this.list.Capacity = value; }
			}

			public void Clear()
			{
				this.list.Clear();
			}

			public bool Contains(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				return this.list.Contains(item);
			}

			public void CopyTo(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS[] array)
			{
				this.list.CopyTo(array);
			}

			public void CopyTo(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS[] array, int arrayIndex)
			{
				this.list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS[] array, int arrayIndex, int count)
			{
				this.list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count
			{
				get { return this.list.Count; }
			}

			public bool Exists(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.Exists(match);
			}

			public PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS Find(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.Find(match);
			}

			public List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> FindAll(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.FindAll(match);
			}

			public int FindIndex(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.FindIndex(startIndex, count, match);
			}

			public PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS FindLast(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.FindLast(match);
			}

			public int FindLastIndex(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> action)
			{
				this.list.ForEach(action);
			}

			public List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>.Enumerator GetEnumerator()
			{
				return this.list.GetEnumerator();
			}

			public List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> GetRange(int index, int count)
			{
				return this.list.GetRange(index, count);
			}

			public int IndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				return this.list.IndexOf(item);
			}

			public int IndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item, int index)
			{
				return this.list.IndexOf(item, index);
			}

			public int IndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item, int index, int count)
			{
				return this.list.IndexOf(item, index, count);
			}

			public void Insert(int index, PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				this.list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> collection)
			{
				this.list.InsertRange(index, collection);
			}

			public int LastIndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				return this.list.LastIndexOf(item);
			}

			public int LastIndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item, int index)
			{
				return this.list.LastIndexOf(item, index);
			}

			public int LastIndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item, int index, int count)
			{
				return this.list.LastIndexOf(item, index, count);
			}

			public bool Remove(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
			{
				return this.list.Remove(item);
			}

			public int RemoveAll(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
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

			public void Sort(Comparison<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> comparison)
			{
				this.list.Sort(comparison);
			}

			public void Sort(IComparer<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> comparer)
			{
				this.list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> comparer)
			{
				this.list.Sort(index, count, comparer);
			}

			public PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS[] ToArray()
			{
				return this.list.ToArray();
			}

			public void TrimExcess()
			{
				this.list.TrimExcess();
			}

			public bool TrueForAll(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> match)
			{
				return this.list.TrueForAll(match);
			}
		#endregion

			public long TotalRowCount { get; set; }
		}
	#endregion

	#region ColumnInformation
		public class ColumnInformation
		{
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Column Wrk_Activity_Index = new Column("Wrk_Activity_Index", Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Column Field_Report_Index = new Column("Field_Report_Index", Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Column Start_Date = new Column("Start_Date", Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Column End_Date = new Column("End_Date", Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 55, null, null, null, null);
			public static readonly Column Extra = new Column("Extra", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column Cost_Code = new Column("Cost_Code", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Column Category = new Column("Category", Datatype.NVarchar, true, 0, 8, null, null, null, null);
			public static readonly Column Percent_Complete = new Column("Percent_Complete", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Production_Units_in_Place = new Column("Production_Units_in_Place", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Current_Percent_Complete = new Column("Current_Percent_Complete", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Current_Production_Units_In_Place = new Column("Current_Production_Units_In_Place", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Production_UOM = new Column("Production_UOM", Datatype.NVarchar, true, 0, 11, null, null, null, null);
			public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41, null, null, null, null);

			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.Wrk_Activity_Index: return Wrk_Activity_Index;
					case SQLColumns.Field_Report_Index: return Field_Report_Index;
					case SQLColumns.Start_Date: return Start_Date;
					case SQLColumns.End_Date: return End_Date;
					case SQLColumns.Description: return Description;
					case SQLColumns.Extra: return Extra;
					case SQLColumns.Cost_Code: return Cost_Code;
					case SQLColumns.Category: return Category;
					case SQLColumns.Percent_Complete: return Percent_Complete;
					case SQLColumns.Production_Units_in_Place: return Production_Units_in_Place;
					case SQLColumns.Current_Percent_Complete: return Current_Percent_Complete;
					case SQLColumns.Current_Production_Units_In_Place: return Current_Production_Units_In_Place;
					case SQLColumns.Production_UOM: return Production_UOM;
					case SQLColumns.Row_ID: return Row_ID;
				}

				throw new InvalidOperationException("Unknown SQL column Name");
			}

			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id: return _Id;
					case IndexedSQLColumns.Wrk_Activity_Index: return Wrk_Activity_Index;
					case IndexedSQLColumns.Field_Report_Index: return Field_Report_Index;
					case IndexedSQLColumns.Start_Date: return Start_Date;
					case IndexedSQLColumns.End_Date: return End_Date;
					case IndexedSQLColumns.Description: return Description;
					case IndexedSQLColumns.Extra: return Extra;
					case IndexedSQLColumns.Cost_Code: return Cost_Code;
					case IndexedSQLColumns.Category: return Category;
					case IndexedSQLColumns.Percent_Complete: return Percent_Complete;
					case IndexedSQLColumns.Production_Units_in_Place: return Production_Units_in_Place;
					case IndexedSQLColumns.Current_Percent_Complete: return Current_Percent_Complete;
					case IndexedSQLColumns.Current_Production_Units_In_Place: return Current_Production_Units_In_Place;
					case IndexedSQLColumns.Production_UOM: return Production_UOM;
					case IndexedSQLColumns.Row_ID: return Row_ID;
				}

				throw new InvalidOperationException("Unknown indexed SQL column Name");
			}
		}
	#endregion

	#region WhereTerms
		public class WhereTerm: Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) {}
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) {}
		}

		public class WhereTerms: List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() : base() {}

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
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), (string)columnName), (ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), (string)columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), (string)columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), (string)columnName), op, caseSensitive, values);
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
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values) { CaseSensitive = caseSensitive };
				base.Add(term);
			}

			public void Add(WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms andOrTerm = new WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in columns)
				{
					andOrTerm.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(andOrTerm);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms andOrTerm = new WhereTerms(DyadicOperator.Or);

				foreach (string column in columns)
				{
					andOrTerm.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(andOrTerm);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms andOrTerm = new WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					andOrTerm.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(andOrTerm);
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

				foreach (WhereTerm term in this)
				{
					clauses.Add(term.ToString());
				}

				foreach (WhereTerms terms in this.innerTerms)
				{
					clauses.Add(terms.CreateClause());
				}

				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), clauses));
			}

			public void BindParameters(Command command)
			{
				foreach (WhereTerm term in this)
				{
					term.BindParameters(command);
				}

				foreach (WhereTerms terms in this.innerTerms)
				{
					terms.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}

				foreach (WhereTerms terms in this.innerTerms)
				{
					if (terms.NeedsDateNow())
					{
						return true;
					}
				}

				return false;
			}
		}
	#endregion

	#region OrderByTerms
		public class OrderByTerm: Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) {}
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) {}
		}

		public class OrderByTerms: List<OrderByTerm>
		{
			public OrderByTerms() : base()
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
				this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (this.Count == 0)
				{
					return string.Empty;
				}

				string orderByClause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));

				if (Skip != 0 || Take != int.MaxValue)
				{
					orderByClause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}

				return orderByClause;
			}
		}
	#endregion

	#region IndexedSQLColumns
		public enum IndexedSQLColumns
		{
			_Id,
			Wrk_Activity_Index,
			Field_Report_Index,
			Start_Date,
			End_Date,
			Description,
			Extra,
			Cost_Code,
			Category,
			Percent_Complete,
			Production_Units_in_Place,
			Current_Percent_Complete,
			Current_Production_Units_In_Place,
			Production_UOM,
			Row_ID,
		}
	#endregion

	#region SQLColumns
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Wrk_Activity_Index,
			Field_Report_Index,
			Start_Date,
			End_Date,
			Description,
			Extra,
			Cost_Code,
			Category,
			Percent_Complete,
			Production_Units_in_Place,
			Current_Percent_Complete,
			Current_Production_Units_In_Place,
			Production_UOM,
			Row_ID,
		}
	#endregion

	#region SubTable
		public class SubTable: Table
		{
			public SubTable(string name) : base(name) {}

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
	#endregion

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS SelectOne_By_Row_ID(
			Transaction transaction,
			string Row_ID)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Wrk_Activity_Index(
			Transaction transaction,
			int? Wrk_Activity_Index,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Wrk_Activity_Index", Wrk_Activity_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Wrk_Activity_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Field_Report_Index(
			Transaction transaction,
			int? Field_Report_Index,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Start_Date(
			Transaction transaction,
			DateTime? Start_Date,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Start_Date", Start_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Start_Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_End_Date(
			Transaction transaction,
			DateTime? End_Date,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("End_Date", End_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦End_Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Description(
			Transaction transaction,
			string Description,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Description]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Extra(
			Transaction transaction,
			string Extra,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Extra]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Cost_Code(
			Transaction transaction,
			string Cost_Code,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Category(
			Transaction transaction,
			string Category,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Category]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Percent_Complete(
			Transaction transaction,
			decimal? Percent_Complete,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Percent_Complete", Percent_Complete);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Percent_Complete]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Production_Units_in_Place(
			Transaction transaction,
			decimal? Production_Units_in_Place,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Production_Units_in_Place", Production_Units_in_Place);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Production_Units_in_Place]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Current_Percent_Complete(
			Transaction transaction,
			decimal? Current_Percent_Complete,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current_Percent_Complete", Current_Percent_Complete);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Current_Percent_Complete]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Current_Production_Units_In_Place(
			Transaction transaction,
			decimal? Current_Production_Units_In_Place,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current_Production_Units_In_Place", Current_Production_Units_In_Place);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Current_Production_Units_In_Place]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_By_Production_UOM(
			Transaction transaction,
			string Production_UOM,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Production_UOM", Production_UOM);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Production_UOM]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select(
			Transaction transaction,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦S]"))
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

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList(
			Transaction transaction,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS SelectOne_By_Id(
			Transaction transaction,
			Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Wrk_Activity_Index(
			Transaction transaction,
			int? Wrk_Activity_Index,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Wrk_Activity_Index", Wrk_Activity_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Wrk_Activity_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Field_Report_Index(
			Transaction transaction,
			int? Field_Report_Index,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Start_Date(
			Transaction transaction,
			DateTime? Start_Date,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Start_Date", Start_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Start_Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_End_Date(
			Transaction transaction,
			DateTime? End_Date,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("End_Date", End_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦End_Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Description(
			Transaction transaction,
			string Description,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Description]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Extra(
			Transaction transaction,
			string Extra,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Extra]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Cost_Code(
			Transaction transaction,
			string Cost_Code,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Category(
			Transaction transaction,
			string Category,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Category]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Percent_Complete(
			Transaction transaction,
			decimal? Percent_Complete,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Percent_Complete", Percent_Complete);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Percent_Complete]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Production_Units_in_Place(
			Transaction transaction,
			decimal? Production_Units_in_Place,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Production_Units_in_Place", Production_Units_in_Place);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Production_Units_in_Place]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Current_Percent_Complete(
			Transaction transaction,
			decimal? Current_Percent_Complete,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current_Percent_Complete", Current_Percent_Complete);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Current_Percent_Complete]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Current_Production_Units_In_Place(
			Transaction transaction,
			decimal? Current_Production_Units_In_Place,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current_Production_Units_In_Place", Current_Production_Units_In_Place);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Current_Production_Units_In_Place]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_By_Production_UOM(
			Transaction transaction,
			string Production_UOM,
			int skip = 0,
			int take = int.MaxValue)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Production_UOM", Production_UOM);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦Production_UOM]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer Select_WithCriteriaOrderBy(
			Transaction transaction,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms whereTerms,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.OrderByTerms orderBy)
		{
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool doPaginate = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string nowDeclaration = string.Empty;

				if (whereTerms.NeedsDateNow())
				{
					nowDeclaration = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string countScript = string.Empty;

				if (doPaginate)
				{
					countScript = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS] {0};", whereTerms);
				}

				string commandText = string.Format
				(
					@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;",
					whereTerms,
					orderBy,
					nowDeclaration,
					countScript
				);
				commandText = transaction.Connection.Database.AdjustCollation(commandText);

				using (Reader reader = command.ExecuteQuery(commandText))
				{
					if (doPaginate)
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

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> SelectList_WithCriteriaOrderBy(
			Transaction transaction,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms whereTerms,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.OrderByTerms orderBy)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool doPaginate = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string nowDeclaration = string.Empty;

				if (whereTerms.NeedsDateNow())
				{
					nowDeclaration = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string countScript = string.Empty;

				if (doPaginate)
				{
					countScript = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS] {0};", whereTerms);
				}

				string commandText = string.Format
				(
					@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;",
					whereTerms,
					orderBy,
					nowDeclaration,
					countScript
				);
				commandText = transaction.Connection.Database.AdjustCollation(commandText);

				using (Reader reader = command.ExecuteQuery(commandText))
				{
					if (doPaginate)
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

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
			Transaction transaction,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms whereTerms,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.OrderByTerms();
				orderBy.Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.SQLColumns._Id, OrderByDirection.Ascending);
			}

			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList result = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
			return result;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList GridSearch(
			Transaction transaction,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms whereTerms,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.OrderByTerms orderBy,
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.IndexedSQLColumns> searchColumns,
			string criteria)
		{
			Regex splitByWhitespaceAlongWithDoubleQuotedTerms = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None);

			List<string> criterion = splitByWhitespaceAlongWithDoubleQuotedTerms
				.Matches(criteria)
				.Cast<Match>()
				.Where(m => m.Groups["match"].Success)
				.Select(m => m.Groups["match"].Value)
				.ToList();

			WhereTerms orTerms = new WhereTerms(DyadicOperator.Or);

			foreach (IndexedSQLColumns column in searchColumns)
			{
				WhereTerms andTerms = new WhereTerms(DyadicOperator.And);

				foreach (string quotedTerm in criterion.Where(x => !string.IsNullOrEmpty(x)))
				{
					andTerms.Add(column, ComparisonOperator.Contains, quotedTerm);
				}

				orTerms.Add(andTerms);
			}

			WhereTerms where = new WhereTerms(DyadicOperator.And);

			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				where.Add(whereTerms);
			}

			if (searchColumns.Count > 0 && criterion.Any(x => !string.IsNullOrEmpty(x)))
			{
				where.Add(orTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, where, orderBy);
		}

		public static Guid Get_Id(Transaction transaction, string rowId)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS] WHERE [Row_ID] = @Row_ID;");
			}
		}

		public static long SelectCount_WithCriteria(
			Transaction transaction,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms();
				}

				whereTerms.BindParameters(command);

				string commandText = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					commandText = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
				}
				commandText = transaction.Connection.Database.AdjustCollation(commandText);

				return (long)command.ExecuteScalar(commandText);
			}
		}

		public static bool RowExists_WithCriteria(
			Transaction transaction,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.WhereTerms();
				}

				whereTerms.BindParameters(command);

				string commandText = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					commandText = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
				}
				commandText = transaction.Connection.Database.AdjustCollation(commandText);

				return (bool)command.ExecuteScalar(commandText);
			}
		}

		public string[] SQLColumnNamesList
		{
			get { return SQLColumnNames; }
		}

		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id",
			"_RowVersion",
			"Wrk_Activity_Index",
			"Field_Report_Index",
			"Start_Date",
			"End_Date",
			"Description",
			"Extra",
			"Cost_Code",
			"Category",
			"Percent_Complete",
			"Production_Units_in_Place",
			"Current_Percent_Complete",
			"Current_Production_Units_In_Place",
			"Production_UOM",
			"Row_ID",
		};

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if (mobilePropertyName == "WrkActivityIndex") return "Wrk_Activity_Index";
			if (mobilePropertyName == "FieldReportIndex") return "Field_Report_Index";
			if (mobilePropertyName == "StartDate") return "Start_Date";
			if (mobilePropertyName == "EndDate") return "End_Date";
			if (mobilePropertyName == "CostCode") return "Cost_Code";
			if (mobilePropertyName == "PercentComplete") return "Percent_Complete";
			if (mobilePropertyName == "ProductionUnitsinPlace") return "Production_Units_in_Place";
			if (mobilePropertyName == "CurrentPercentComplete") return "Current_Percent_Complete";
			if (mobilePropertyName == "CurrentProductionUnitsInPlace") return "Current_Production_Units_In_Place";
			if (mobilePropertyName == "ProductionUOM") return "Production_UOM";
			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string columnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

			if (columnName == "Row_ID") return true;
			if (columnName == "Wrk_Activity_Index") return true;
			if (columnName == "Field_Report_Index") return true;
			if (columnName == "Start_Date") return true;
			if (columnName == "End_Date") return true;
			if (columnName == "Description") return true;
			if (columnName == "Extra") return true;
			if (columnName == "Cost_Code") return true;
			if (columnName == "Category") return true;
			if (columnName == "Percent_Complete") return true;
			if (columnName == "Production_Units_in_Place") return true;
			if (columnName == "Current_Percent_Complete") return true;
			if (columnName == "Current_Production_Units_In_Place") return true;
			if (columnName == "Production_UOM") return true;

			return false;
		}

		public static void Read(
			Reader reader,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item,
			ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Wrk_Activity_Index = reader.IsDBNull(columnIndex) ? (int? )null : reader.GetInt32(columnIndex); ++columnIndex;
			item.Field_Report_Index = reader.IsDBNull(columnIndex) ? (int? )null : reader.GetInt32(columnIndex); ++columnIndex;
			item.Start_Date = reader.IsDBNull(columnIndex) ? (DateTime? )null : reader.GetDateTime(columnIndex); ++columnIndex;
			item.End_Date = reader.IsDBNull(columnIndex) ? (DateTime? )null : reader.GetDateTime(columnIndex); ++columnIndex;
			item.Description = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex); ++columnIndex;
			item.Extra = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex); ++columnIndex;
			item.Cost_Code = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex); ++columnIndex;
			item.Category = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex); ++columnIndex;
			item.Percent_Complete = reader.IsDBNull(columnIndex) ? (decimal? )null : reader.GetDecimal(columnIndex); ++columnIndex;
			item.Production_Units_in_Place = reader.IsDBNull(columnIndex) ? (decimal? )null : reader.GetDecimal(columnIndex); ++columnIndex;
			item.Current_Percent_Complete = reader.IsDBNull(columnIndex) ? (decimal? )null : reader.GetDecimal(columnIndex); ++columnIndex;
			item.Current_Production_Units_In_Place = reader.IsDBNull(columnIndex) ? (decimal? )null : reader.GetDecimal(columnIndex); ++columnIndex;
			item.Production_UOM = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex); ++columnIndex;
			item.Row_ID = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex); ++columnIndex;

			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(
			Reader reader,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(
			Reader reader,
			PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS() { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}

			result._Dirty = false;
		}

		public static void Read(
			Reader reader,
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS item = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS() { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS¦UnitTest", "MP > Field Reports" };

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> castedValues = new List<object>(values.Length);

			foreach (object value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Wrk_Activity_Index:
						castedValues.Add(Convert.ToInt32(value));
						continue;

					case IndexedSQLColumns.Field_Report_Index:
						castedValues.Add(Convert.ToInt32(value));
						continue;

					case IndexedSQLColumns.Start_Date:
						castedValues.Add(Convert.ToDateTime(value));
						continue;

					case IndexedSQLColumns.End_Date:
						castedValues.Add(Convert.ToDateTime(value));
						continue;

					case IndexedSQLColumns.Description:
						castedValues.Add(Convert.ToString(value));
						continue;

					case IndexedSQLColumns.Extra:
						castedValues.Add(Convert.ToString(value));
						continue;

					case IndexedSQLColumns.Cost_Code:
						castedValues.Add(Convert.ToString(value));
						continue;

					case IndexedSQLColumns.Category:
						castedValues.Add(Convert.ToString(value));
						continue;

					case IndexedSQLColumns.Percent_Complete:
						castedValues.Add(Convert.ToDecimal(value));
						continue;

					case IndexedSQLColumns.Production_Units_in_Place:
						castedValues.Add(Convert.ToDecimal(value));
						continue;

					case IndexedSQLColumns.Current_Percent_Complete:
						castedValues.Add(Convert.ToDecimal(value));
						continue;

					case IndexedSQLColumns.Current_Production_Units_In_Place:
						castedValues.Add(Convert.ToDecimal(value));
						continue;

					case IndexedSQLColumns.Production_UOM:
						castedValues.Add(Convert.ToString(value));
						continue;

					case IndexedSQLColumns.Row_ID:
						castedValues.Add(Convert.ToString(value));
						continue;

				}

				castedValues.Add(value);
			}

			return castedValues.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> castedValues = new List<object>(values.Length);

			foreach (object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						castedValues.Add(Guid.Parse(value.ToString()));
						continue;

					case SQLColumns.Wrk_Activity_Index:
						castedValues.Add(Convert.ToInt32(value));
						continue;

					case SQLColumns.Field_Report_Index:
						castedValues.Add(Convert.ToInt32(value));
						continue;

					case SQLColumns.Start_Date:
						castedValues.Add(Convert.ToDateTime(value));
						continue;

					case SQLColumns.End_Date:
						castedValues.Add(Convert.ToDateTime(value));
						continue;

					case SQLColumns.Description:
						castedValues.Add(Convert.ToString(value));
						continue;

					case SQLColumns.Extra:
						castedValues.Add(Convert.ToString(value));
						continue;

					case SQLColumns.Cost_Code:
						castedValues.Add(Convert.ToString(value));
						continue;

					case SQLColumns.Category:
						castedValues.Add(Convert.ToString(value));
						continue;

					case SQLColumns.Percent_Complete:
						castedValues.Add(Convert.ToDecimal(value));
						continue;

					case SQLColumns.Production_Units_in_Place:
						castedValues.Add(Convert.ToDecimal(value));
						continue;

					case SQLColumns.Current_Percent_Complete:
						castedValues.Add(Convert.ToDecimal(value));
						continue;

					case SQLColumns.Current_Production_Units_In_Place:
						castedValues.Add(Convert.ToDecimal(value));
						continue;

					case SQLColumns.Production_UOM:
						castedValues.Add(Convert.ToString(value));
						continue;

					case SQLColumns.Row_ID:
						castedValues.Add(Convert.ToString(value));
						continue;

				}

				castedValues.Add(value);
			}

			return castedValues.ToArray();
		}
	}
}
