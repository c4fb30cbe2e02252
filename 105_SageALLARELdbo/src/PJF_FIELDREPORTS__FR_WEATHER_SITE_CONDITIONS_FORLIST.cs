namespace Sage.ALLAREL.dbo
{
	using Sage.PersistentStorage.Interfaces;
	using Sage.SQL;
	using Sage.Threading.Tasks;
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using Newtonsoft.Json;

	[GeneratedCode("Thoth", "1.0.0.0")]
	public partial class PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST : Sage.SQL.GuidRecord, IPOCOCommon
	{
		public partial class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			#region Constructors
			public PrimaryKey(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey other)
				: base(other)
			{
			}
			public PrimaryKey(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
				: base(item)
			{
			}
			public PrimaryKey(System.Guid id)
				: base(id)
			{
			}
			public static implicit operator PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey(System.Guid id)
			{
				return new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey(id);
			}
			public static implicit operator System.Guid(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				return new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey(item._Id);
			}
			#endregion
		}
		public partial class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>
		{
			#region Constructors
			public PrimaryKeyContainer()
			{
			}
			#endregion

			#region Methods
			public List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> ToList()
			{
				return Values.ToList<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			}
			#endregion

			#region Properties
			public int? TotalCount { get; set; }
			#endregion

			#region Fields
			private bool _dirty;
			private List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> _deleted = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			#endregion
			#region Containers._Dirty Implementation
			public bool _Dirty
			{
				get
				{
					foreach (PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item in Values)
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
			#endregion
			#region Containers.EnrollInTransaction Implementation
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}
			#endregion
			#region Containers.Add Implementation
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey key, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				base.Add(new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey(item), item);
				_dirty = true;
			}
			#endregion
			#region Containers.Clear Implementation
			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}
			#endregion
			#region Containers.Remove Implementation
			public new bool Remove(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
			#endregion
		}
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public partial class EnhancedList
		{
			public readonly List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();

			#region Constructors
			public EnhancedList()
			{}
			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}
			public EnhancedList(List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> other)
			{
				list = other;
			}
			#endregion
			#region EnhancedList.Add Implementation
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				list.Add(item);
			}
			#endregion
			#region EnhancedList.AddRange Implementation
			public void AddRange(IEnumerable<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> items)
			{
				list.AddRange(items);
			}
			#endregion
			#region EnhancedList.BinarySearch Implementation
			public int BinarySearch(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				return list.BinarySearch(item);
			}
			public int BinarySearch(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item, IComparer<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> comparer)
			{
				return list.BinarySearch(item, comparer);
			}
			public int BinarySearch(int index, int count, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item, IComparer<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}
			#endregion
			#region EnhancedList.Capacity Implementation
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
			#endregion
			#region EnhancedList.Clear Implementation
			public void Clear()
			{
				list.Clear();
			}
			#endregion
			#region EnhancedList.Contains Implementation
			public bool Contains(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				return list.Contains(item);
			}
			#endregion
			#region EnhancedList.CopyTo Implementation
			public void CopyTo(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST[] array)
			{
				list.CopyTo(array);
			}
			public void CopyTo(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}
			public void CopyTo(int index, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}
			#endregion
			#region EnhancedList.Count Implementation
			public int Count
			{
				get
				{
					return list.Count;
				}
			}
			#endregion
			#region EnhancedList.Exists Implementation
			public bool Exists(Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.Exists(match);
			}
			#endregion
			#region EnhancedList.Find Implementation
			public PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST Find(Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.Find(match);
			}
			#endregion
			#region EnhancedList.FindAll Implementation
			public List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> FindAll(Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.FindAll(match);
			}
			#endregion
			#region EnhancedList.FindIndex Implementation
			public int FindIndex(Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.FindIndex(match);
			}
			public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.FindIndex(startIndex, match);
			}
			public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.FindIndex(startIndex, count, match);
			}
			#endregion
			#region EnhancedList.FindLast Implementation
			public PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST FindLast(Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.FindLast(match);
			}
			#endregion
			#region EnhancedList.FindLastIndex Implementation
			public int FindLastIndex(Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.FindLastIndex(match);
			}
			public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.FindLastIndex(startIndex, match);
			}
			public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}
			#endregion
			#region EnhancedList.ForEach Implementation
			public void ForEach(Action<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> action)
			{
				list.ForEach(action);
			}
			#endregion
			#region EnhancedList.GetEnumerator Implementation
			public List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}
			#endregion
			#region EnhancedList.GetRange Implementation
			public List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}
			#endregion
			#region EnhancedList.IndexOf Implementation
			public int IndexOf(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				return list.IndexOf(item);
			}
			public int IndexOf(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item, int index)
			{
				return list.IndexOf(item, index);
			}
			public int IndexOf(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}
			#endregion
			#region EnhancedList.Insert Implementation
			public void Insert(int index, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				list.Insert(index, item);
			}
			#endregion
			#region EnhancedList.InsertRange Implementation
			public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> collection)
			{
				list.InsertRange(index, collection);
			}
			#endregion
			#region EnhancedList.LastIndexOf Implementation
			public int LastIndexOf(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				return list.LastIndexOf(item);
			}
			public int LastIndexOf(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item, int index)
			{
				return list.LastIndexOf(item, index);
			}
			public int LastIndexOf(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}
			#endregion
			#region EnhancedList.Remove Implementation
			public bool Remove(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
			{
				return list.Remove(item);
			}
			#endregion
			#region EnhancedList.RemoveAll Implementation
			public int RemoveAll(Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.RemoveAll(match);
			}
			#endregion
			#region EnhancedList.RemoveAt Implementation
			public void RemoveAt(int index)
			{
				list.RemoveAt(index);
			}
			#endregion
			#region EnhancedList.RemoveRange Implementation
			public void RemoveRange(int index, int count)
			{
				list.RemoveRange(index, count);
			}
			#endregion
			#region EnhancedList.Reverse Implementation
			public void Reverse()
			{
				list.Reverse();
			}
			public void Reverse(int index, int count)
			{
				list.Reverse(index, count);
			}
			#endregion
			#region EnhancedList.Sort Implementation
			public void Sort()
			{
				list.Sort();
			}
			public void Sort(Comparison<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> comparison)
			{
				list.Sort(comparison);
			}
			public void Sort(IComparer<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> comparer)
			{
				list.Sort(comparer);
			}
			public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> comparer)
			{
				list.Sort(index, count, comparer);
			}
			#endregion
			#region EnhancedList.ToArray Implementation
			public PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST[] ToArray()
			{
				return list.ToArray();
			}
			#endregion
			#region EnhancedList.TrimExcess Implementation
			public void TrimExcess()
			{
				list.TrimExcess();
			}
			#endregion
			#region EnhancedList.TrueForAll Implementation
			public bool TrueForAll(Predicate<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> match)
			{
				return list.TrueForAll(match);
			}
			#endregion
			#region EnhancedList.LinqToListResults Implementation
			public static implicit operator List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList eList)
			{
				return eList.list;
			}
			#endregion
			#region EnhancedList.TotalRowCount Implementation
			public long TotalRowCount{get;set;}
			#endregion
		}
		public partial class ColumnInformation
		{
			#region Columns
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary);
			public static readonly Sage.SQL.Column FR_Weather_Index = new Sage.SQL.Column("FR_Weather_Index", Sage.SQL.Datatype.Int, true);
			public static readonly Sage.SQL.Column Field_Report_Index = new Sage.SQL.Column("Field_Report_Index", Sage.SQL.Datatype.Int, true);
			public static readonly Sage.SQL.Column From_Time = new Sage.SQL.Column("From_Time", Sage.SQL.Datatype.NVarchar, true, 0, 55);
			public static readonly Sage.SQL.Column To_Time = new Sage.SQL.Column("To_Time", Sage.SQL.Datatype.NVarchar, true, 0, 55);
			public static readonly Sage.SQL.Column FR_Weather = new Sage.SQL.Column("FR_Weather", Sage.SQL.Datatype.NVarchar, true, 0, 55);
			public static readonly Sage.SQL.Column Precipitation = new Sage.SQL.Column("Precipitation", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Precipitation_UOM = new Sage.SQL.Column("Precipitation_UOM", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column FR_Humidity = new Sage.SQL.Column("FR_Humidity", Sage.SQL.Datatype.NVarchar, true, 0, 55);
			public static readonly Sage.SQL.Column FR_Wind = new Sage.SQL.Column("FR_Wind", Sage.SQL.Datatype.NVarchar, true, 0, 55);
			public static readonly Sage.SQL.Column FR_Sky = new Sage.SQL.Column("FR_Sky", Sage.SQL.Datatype.NVarchar, true, 0, 55);
			public static readonly Sage.SQL.Column Temperature = new Sage.SQL.Column("Temperature", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Temperature_UOM = new Sage.SQL.Column("Temperature_UOM", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column FR_Ground_Cond = new Sage.SQL.Column("FR_Ground_Cond", Sage.SQL.Datatype.NVarchar, true, 0, 55);
			public static readonly Sage.SQL.Column FR_WSC_UD_Txt = new Sage.SQL.Column("FR_WSC_UD_Txt", Sage.SQL.Datatype.NVarchar, true, 0, 105);
			public static readonly Sage.SQL.Column FR_WSC_UD_Dt = new Sage.SQL.Column("FR_WSC_UD_Dt", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column FR_WSC_UD_Chk = new Sage.SQL.Column("FR_WSC_UD_Chk", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column FR_WSC_UD_Num = new Sage.SQL.Column("FR_WSC_UD_Num", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Operator_Stamp = new Sage.SQL.Column("Operator_Stamp", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Date_Stamp = new Sage.SQL.Column("Date_Stamp", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column Time_Stamp = new Sage.SQL.Column("Time_Stamp", Sage.SQL.Datatype.Time, true);
			public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41);
			public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Fr_Weathr_Sit_Cndtns_Nots = new Sage.SQL.Column("Fr_Weathr_Sit_Cndtns_Nots", Sage.SQL.Datatype.NVarchar, true);
			public static readonly Sage.SQL.Column _AttachmentsCount = new Sage.SQL.Column("_AttachmentsCount", Sage.SQL.Datatype.Int, true);
			#endregion
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns), columnName, ignoreCase));
			}
			public static Sage.SQL.Column GetFromEnum(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns column)
			{
				switch (column)
				{
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns._Id: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation._Id;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns._RowVersion: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation._RowVersion;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_Weather_Index: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Weather_Index;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Field_Report_Index: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Field_Report_Index;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.From_Time: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.From_Time;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.To_Time: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.To_Time;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_Weather: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Weather;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Precipitation: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Precipitation;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Precipitation_UOM: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Precipitation_UOM;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_Humidity: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Humidity;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_Wind: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Wind;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_Sky: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Sky;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Temperature: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Temperature;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Temperature_UOM: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Temperature_UOM;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_Ground_Cond: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Ground_Cond;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_WSC_UD_Txt: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_WSC_UD_Txt;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_WSC_UD_Dt: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_WSC_UD_Dt;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_WSC_UD_Chk: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_WSC_UD_Chk;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.FR_WSC_UD_Num: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_WSC_UD_Num;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Operator_Stamp: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Operator_Stamp;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Date_Stamp: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Date_Stamp;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Time_Stamp: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Time_Stamp;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Row_ID: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Row_ID;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Row_Version: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Row_Version;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns.Fr_Weathr_Sit_Cndtns_Nots: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Fr_Weathr_Sit_Cndtns_Nots;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns._AttachmentsCount: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation._AttachmentsCount;
					default: throw new System.InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Sage.SQL.Column GetFromIndexedEnum(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns column)
			{
				switch (column)
				{
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns._Id: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation._Id;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_Weather_Index: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Weather_Index;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.Field_Report_Index: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Field_Report_Index;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.From_Time: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.From_Time;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.To_Time: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.To_Time;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_Weather: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Weather;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.Precipitation: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Precipitation;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.Precipitation_UOM: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Precipitation_UOM;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_Humidity: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Humidity;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_Wind: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Wind;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_Sky: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Sky;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.Temperature: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Temperature;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.Temperature_UOM: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Temperature_UOM;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_Ground_Cond: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_Ground_Cond;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_WSC_UD_Txt: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_WSC_UD_Txt;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_WSC_UD_Dt: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_WSC_UD_Dt;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_WSC_UD_Chk: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_WSC_UD_Chk;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.FR_WSC_UD_Num: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.FR_WSC_UD_Num;
					case PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.Row_ID: return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.Row_ID;
					default: throw new System.InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}
		public enum SQLColumns
		{
			_Id = 0,
			_RowVersion = 1,
			FR_Weather_Index = 2,
			Field_Report_Index = 3,
			From_Time = 4,
			To_Time = 5,
			FR_Weather = 6,
			Precipitation = 7,
			Precipitation_UOM = 8,
			FR_Humidity = 9,
			FR_Wind = 10,
			FR_Sky = 11,
			Temperature = 12,
			Temperature_UOM = 13,
			FR_Ground_Cond = 14,
			FR_WSC_UD_Txt = 15,
			FR_WSC_UD_Dt = 16,
			FR_WSC_UD_Chk = 17,
			FR_WSC_UD_Num = 18,
			Operator_Stamp = 19,
			Date_Stamp = 20,
			Time_Stamp = 21,
			Row_ID = 22,
			Row_Version = 23,
			Fr_Weathr_Sit_Cndtns_Nots = 24,
			_AttachmentsCount = 25
		}
		public enum IndexedSQLColumns
		{
			_Id = 0,
			FR_Weather_Index = 1,
			Field_Report_Index = 2,
			From_Time = 3,
			To_Time = 4,
			FR_Weather = 5,
			Precipitation = 6,
			Precipitation_UOM = 7,
			FR_Humidity = 8,
			FR_Wind = 9,
			FR_Sky = 10,
			Temperature = 11,
			Temperature_UOM = 12,
			FR_Ground_Cond = 13,
			FR_WSC_UD_Txt = 14,
			FR_WSC_UD_Dt = 15,
			FR_WSC_UD_Chk = 16,
			FR_WSC_UD_Num = 17,
			Row_ID = 18
		}
		public partial class WhereTerm : Sage.SQL.WhereTerm
		{

			#region Constructors
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns), column).ToString(), op, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.CastColumn((PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns), column).ToString(), op, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.CastColumn((PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.CastColumn(column, values))
			{
			}
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{
			}
			#endregion
		}
		public partial class WhereTerms : List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerm>
		{
			#region Constructors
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
			#endregion
			#region WhereTerms.Add Implementation
			public void Add(string columnName, string op, params object[] values)
			{
				this.Add((PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				this.Add((PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				this.Add((PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				this.Add((PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns column, string op, params object[] values)
			{
				this.Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				this.Add(column, op, false, values);
			}
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				this.Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var term = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerm(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				this.Add(term);
			}
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}
			#endregion

			#region WhereTerms.SearchColumns Implementation
			public void SearchColumns(string criteria, bool caseSensitive, params PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns[] columns)
			{
				var orTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (var column in columns)
				{
					orTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(orTerms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var orTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (string column in columns)
				{
					orTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(orTerms);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var orTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms(Sage.SQL.DyadicOperator.Or);
				var columns = Enum.GetValues(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns));
				foreach (PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns column in columns)
				{
					orTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(orTerms);
			}
			#endregion
			#region WhereTerms.ToString Implementation
			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0)
				{
					return string.Empty;
				}
				else
				{
					return string.Format("WHERE (({0}))", this.CreateClause());
				}
			}
			#endregion
			#region WhereTerms.CreateClause Implementation
			public string CreateClause()
			{
				var innerTermsStrings = new List<string>();
				foreach (PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerm term in this)
				{
					innerTermsStrings.Add(term.ToString());
				}
				foreach (PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms inner in this.innerTerms)
				{
					innerTermsStrings.Add(inner.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), innerTermsStrings));
			}
			#endregion
			#region WhereTerms.BindParameters Implementation
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerm term in this)
				{
					term.BindParameters(command);
				}
				foreach (PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms inner in this.innerTerms)
				{
					inner.BindParameters(command);
				}
			}
			#endregion
			#region WhereTerms.NeedsDateNow Implementation
			public bool NeedsDateNow()
			{
				foreach (PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
						return true;
				}
				foreach (PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms inner in this.innerTerms)
				{
					if(inner.NeedsDateNow())
						return true;
				}
				return false;
			}
			#endregion

			#region Fields
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			private List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms> innerTerms = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms>();
			#endregion

		}
		public partial class OrderByTerm : Sage.SQL.OrderByTerm
		{
			#region Constructors
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns), columnName).ToString(), direction)
			{
			}
			public OrderByTerm(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
				: base(Enum.Parse(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns), columnName).ToString(), direction)
			{
			}
			public OrderByTerm(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns column, Sage.SQL.OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
			#endregion
		}
		public partial class OrderByTerms : List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerm>
		{
			#region Constructors
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}
			#endregion
			#region Properties
			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }
			#endregion

			#region OrderByTerms.Add Implementation
			public void Add(string columnName)
			{
				this.Add(new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}
			public void Add(string columnName, string direction)
			{
				this.Add(new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerm(columnName, direction));
			}
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns column, string direction = "ASC")
			{
				this.Add(new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerm(column, direction));
			}
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerm(columnName, direction));
			}
			public void Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerm(column, direction));
			}
			#endregion
			#region OrderByTerms.ToString Implementation
			public override string ToString()
			{
				if (this.Count == 0)
				{
					return string.Empty;
				}
				else
				{
					var innerString = string.Format("ORDER BY {0}", string.Join(", ", this));
					if (Skip != 0 || Take != int.MaxValue)
					{
						innerString += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
					}
					return innerString;
				}
			}
			#endregion
		}
		public partial class SubTable : Sage.SQL.Table
		{
			#region Constructors
			public SubTable(string name) : base(name)
			{
			}
			public static implicit operator PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SubTable(string subTableName)
			{
				return new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SubTable(subTableName);
			}
			#endregion
		}

		#region Fields
		private int? _FR_Weather_Index;
		private int? _Field_Report_Index;
		private string _From_Time;
		private string _To_Time;
		private string _FR_Weather;
		private decimal? _Precipitation;
		private string _Precipitation_UOM;
		private string _FR_Humidity;
		private string _FR_Wind;
		private string _FR_Sky;
		private decimal? _Temperature;
		private string _Temperature_UOM;
		private string _FR_Ground_Cond;
		private string _FR_WSC_UD_Txt;
		private DateTime? _FR_WSC_UD_Dt;
		private bool? _FR_WSC_UD_Chk;
		private decimal? _FR_WSC_UD_Num;
		private string _Operator_Stamp;
		private DateTime? _Date_Stamp;
		private TimeSpan? _Time_Stamp;
		private string _Row_ID;
		private string _Row_Version;
		private string _Fr_Weathr_Sit_Cndtns_Nots;
		private int? __AttachmentsCount;
		#endregion

		[Newtonsoft.Json.JsonIgnore] 
		public int? FR_Weather_Index
		{
			get
			{
				return _FR_Weather_Index;
			}
			set
			{
				_FR_Weather_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public int? FRWeatherIndex
		{
			get
			{
				return this.FR_Weather_Index;
			}
			set
			{
				this.FR_Weather_Index = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public int? Field_Report_Index
		{
			get
			{
				return _Field_Report_Index;
			}
			set
			{
				_Field_Report_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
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

		[Newtonsoft.Json.JsonIgnore] 
		public string From_Time
		{
			get
			{
				return _From_Time;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 55)
					{
						throw new ArgumentOutOfRangeException("From_Time", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.From_Time.Length cannot be greater than 55.");
					}
				}
				_From_Time = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string FromTime
		{
			get
			{
				return this.From_Time;
			}
			set
			{
				this.From_Time = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string To_Time
		{
			get
			{
				return _To_Time;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 55)
					{
						throw new ArgumentOutOfRangeException("To_Time", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.To_Time.Length cannot be greater than 55.");
					}
				}
				_To_Time = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string ToTime
		{
			get
			{
				return this.To_Time;
			}
			set
			{
				this.To_Time = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string FR_Weather
		{
			get
			{
				return _FR_Weather;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 55)
					{
						throw new ArgumentOutOfRangeException("FR_Weather", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.FR_Weather.Length cannot be greater than 55.");
					}
				}
				_FR_Weather = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string FRWeather
		{
			get
			{
				return this.FR_Weather;
			}
			set
			{
				this.FR_Weather = value;
			}
		}

		public decimal? Precipitation
		{
			get
			{
				return _Precipitation;
			}
			set
			{
				_Precipitation = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string Precipitation_UOM
		{
			get
			{
				return _Precipitation_UOM;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 25)
					{
						throw new ArgumentOutOfRangeException("Precipitation_UOM", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.Precipitation_UOM.Length cannot be greater than 25.");
					}
				}
				_Precipitation_UOM = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string PrecipitationUOM
		{
			get
			{
				return this.Precipitation_UOM;
			}
			set
			{
				this.Precipitation_UOM = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string FR_Humidity
		{
			get
			{
				return _FR_Humidity;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 55)
					{
						throw new ArgumentOutOfRangeException("FR_Humidity", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.FR_Humidity.Length cannot be greater than 55.");
					}
				}
				_FR_Humidity = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string FRHumidity
		{
			get
			{
				return this.FR_Humidity;
			}
			set
			{
				this.FR_Humidity = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string FR_Wind
		{
			get
			{
				return _FR_Wind;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 55)
					{
						throw new ArgumentOutOfRangeException("FR_Wind", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.FR_Wind.Length cannot be greater than 55.");
					}
				}
				_FR_Wind = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string FRWind
		{
			get
			{
				return this.FR_Wind;
			}
			set
			{
				this.FR_Wind = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string FR_Sky
		{
			get
			{
				return _FR_Sky;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 55)
					{
						throw new ArgumentOutOfRangeException("FR_Sky", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.FR_Sky.Length cannot be greater than 55.");
					}
				}
				_FR_Sky = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string FRSky
		{
			get
			{
				return this.FR_Sky;
			}
			set
			{
				this.FR_Sky = value;
			}
		}

		public decimal? Temperature
		{
			get
			{
				return _Temperature;
			}
			set
			{
				_Temperature = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string Temperature_UOM
		{
			get
			{
				return _Temperature_UOM;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 25)
					{
						throw new ArgumentOutOfRangeException("Temperature_UOM", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.Temperature_UOM.Length cannot be greater than 25.");
					}
				}
				_Temperature_UOM = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string TemperatureUOM
		{
			get
			{
				return this.Temperature_UOM;
			}
			set
			{
				this.Temperature_UOM = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string FR_Ground_Cond
		{
			get
			{
				return _FR_Ground_Cond;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 55)
					{
						throw new ArgumentOutOfRangeException("FR_Ground_Cond", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.FR_Ground_Cond.Length cannot be greater than 55.");
					}
				}
				_FR_Ground_Cond = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string FRGroundCond
		{
			get
			{
				return this.FR_Ground_Cond;
			}
			set
			{
				this.FR_Ground_Cond = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string FR_WSC_UD_Txt
		{
			get
			{
				return _FR_WSC_UD_Txt;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 105)
					{
						throw new ArgumentOutOfRangeException("FR_WSC_UD_Txt", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.FR_WSC_UD_Txt.Length cannot be greater than 105.");
					}
				}
				_FR_WSC_UD_Txt = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string FRWSCUDTxt
		{
			get
			{
				return this.FR_WSC_UD_Txt;
			}
			set
			{
				this.FR_WSC_UD_Txt = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public DateTime? FR_WSC_UD_Dt
		{
			get
			{
				return _FR_WSC_UD_Dt;
			}
			set
			{
				_FR_WSC_UD_Dt = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public DateTime? FRWSCUDDt
		{
			get
			{
				return this.FR_WSC_UD_Dt;
			}
			set
			{
				this.FR_WSC_UD_Dt = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public bool? FR_WSC_UD_Chk
		{
			get
			{
				return _FR_WSC_UD_Chk;
			}
			set
			{
				_FR_WSC_UD_Chk = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public bool? FRWSCUDChk
		{
			get
			{
				return this.FR_WSC_UD_Chk;
			}
			set
			{
				this.FR_WSC_UD_Chk = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public decimal? FR_WSC_UD_Num
		{
			get
			{
				return _FR_WSC_UD_Num;
			}
			set
			{
				_FR_WSC_UD_Num = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public decimal? FRWSCUDNum
		{
			get
			{
				return this.FR_WSC_UD_Num;
			}
			set
			{
				this.FR_WSC_UD_Num = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string Operator_Stamp
		{
			get
			{
				return _Operator_Stamp;
			}
			set
			{
				if (value != null)
				{
					if (value.Length > 25)
					{
						throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.Operator_Stamp.Length cannot be greater than 25.");
					}
				}
				_Operator_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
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
		}

		[Newtonsoft.Json.JsonIgnore] 
		public DateTime? Date_Stamp
		{
			get
			{
				return _Date_Stamp;
			}
			set
			{
				_Date_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public DateTime? DateStamp
		{
			get
			{
				return this.Date_Stamp;
			}
			set
			{
				this.Date_Stamp = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public TimeSpan? Time_Stamp
		{
			get
			{
				return _Time_Stamp;
			}
			set
			{
				_Time_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public TimeSpan? TimeStamp
		{
			get
			{
				return this.Time_Stamp;
			}
			set
			{
				this.Time_Stamp = value;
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
				if (value != null)
				{
					if (value.Length > 41)
					{
						throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.Row_ID.Length cannot be greater than 41.");
					}
				}
				_Row_ID = value;
				_Modified = DateTime.UtcNow;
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
				if (value != null)
				{
					if (value.Length > 25)
					{
						throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.Row_Version.Length cannot be greater than 25.");
					}
				}
				_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[Newtonsoft.Json.JsonIgnore] 
		public string Fr_Weathr_Sit_Cndtns_Nots
		{
			get
			{
				return _Fr_Weathr_Sit_Cndtns_Nots;
			}
			set
			{
				_Fr_Weathr_Sit_Cndtns_Nots = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public string FrWeathrSitCndtnsNots
		{
			get
			{
				return this.Fr_Weathr_Sit_Cndtns_Nots;
			}
			set
			{
				this.Fr_Weathr_Sit_Cndtns_Nots = value;
			}
		}

		public int? _AttachmentsCount
		{
			get
			{
				return __AttachmentsCount;
			}
			set
			{
				__AttachmentsCount = value;
				_Modified = DateTime.UtcNow;
			}
		}

	
		public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦S]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			container._Dirty = false;
			return container;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList(Sage.SQL.Transaction transaction, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦S]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
		{ 
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var item = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_Weather_Index(Sage.SQL.Transaction transaction, int? FR_Weather_Index, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Weather_Index", FR_Weather_Index);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Weather_Index]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Field_Report_Index", Field_Report_Index);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Field_Report_Index]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_From_Time(Sage.SQL.Transaction transaction, string From_Time, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("From_Time", From_Time);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦From_Time]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_To_Time(Sage.SQL.Transaction transaction, string To_Time, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("To_Time", To_Time);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦To_Time]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_Weather(Sage.SQL.Transaction transaction, string FR_Weather, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Weather", FR_Weather);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Weather]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_Precipitation(Sage.SQL.Transaction transaction, decimal? Precipitation, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Precipitation", Precipitation);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Precipitation]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_Precipitation_UOM(Sage.SQL.Transaction transaction, string Precipitation_UOM, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Precipitation_UOM", Precipitation_UOM);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Precipitation_UOM]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_Humidity(Sage.SQL.Transaction transaction, string FR_Humidity, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Humidity", FR_Humidity);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Humidity]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_Wind(Sage.SQL.Transaction transaction, string FR_Wind, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Wind", FR_Wind);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Wind]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_Sky(Sage.SQL.Transaction transaction, string FR_Sky, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Sky", FR_Sky);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Sky]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_Temperature(Sage.SQL.Transaction transaction, decimal? Temperature, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Temperature", Temperature);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Temperature]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_Temperature_UOM(Sage.SQL.Transaction transaction, string Temperature_UOM, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Temperature_UOM", Temperature_UOM);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Temperature_UOM]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_Ground_Cond(Sage.SQL.Transaction transaction, string FR_Ground_Cond, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Ground_Cond", FR_Ground_Cond);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Ground_Cond]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_WSC_UD_Txt(Sage.SQL.Transaction transaction, string FR_WSC_UD_Txt, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_WSC_UD_Txt", FR_WSC_UD_Txt);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_WSC_UD_Txt]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_WSC_UD_Dt(Sage.SQL.Transaction transaction, DateTime? FR_WSC_UD_Dt, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_WSC_UD_Dt", FR_WSC_UD_Dt);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_WSC_UD_Dt]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_WSC_UD_Chk(Sage.SQL.Transaction transaction, bool? FR_WSC_UD_Chk, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_WSC_UD_Chk", FR_WSC_UD_Chk);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_WSC_UD_Chk]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_By_FR_WSC_UD_Num(Sage.SQL.Transaction transaction, decimal? FR_WSC_UD_Num, int skip=0, int take=int.MaxValue)
		{ 
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_WSC_UD_Num", FR_WSC_UD_Num);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_WSC_UD_Num]"))
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
					}
				}
			}
			return container;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
		{ 
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var item = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_Weather_Index(Sage.SQL.Transaction transaction, int? FR_Weather_Index, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Weather_Index", FR_Weather_Index);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Weather_Index]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Field_Report_Index", Field_Report_Index);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Field_Report_Index]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_From_Time(Sage.SQL.Transaction transaction, string From_Time, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("From_Time", From_Time);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦From_Time]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_To_Time(Sage.SQL.Transaction transaction, string To_Time, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("To_Time", To_Time);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦To_Time]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_Weather(Sage.SQL.Transaction transaction, string FR_Weather, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Weather", FR_Weather);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Weather]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_Precipitation(Sage.SQL.Transaction transaction, decimal? Precipitation, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Precipitation", Precipitation);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Precipitation]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_Precipitation_UOM(Sage.SQL.Transaction transaction, string Precipitation_UOM, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Precipitation_UOM", Precipitation_UOM);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Precipitation_UOM]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_Humidity(Sage.SQL.Transaction transaction, string FR_Humidity, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Humidity", FR_Humidity);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Humidity]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_Wind(Sage.SQL.Transaction transaction, string FR_Wind, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Wind", FR_Wind);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Wind]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_Sky(Sage.SQL.Transaction transaction, string FR_Sky, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Sky", FR_Sky);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Sky]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_Temperature(Sage.SQL.Transaction transaction, decimal? Temperature, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Temperature", Temperature);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Temperature]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_Temperature_UOM(Sage.SQL.Transaction transaction, string Temperature_UOM, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Temperature_UOM", Temperature_UOM);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦Temperature_UOM]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_Ground_Cond(Sage.SQL.Transaction transaction, string FR_Ground_Cond, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_Ground_Cond", FR_Ground_Cond);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_Ground_Cond]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_WSC_UD_Txt(Sage.SQL.Transaction transaction, string FR_WSC_UD_Txt, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_WSC_UD_Txt", FR_WSC_UD_Txt);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_WSC_UD_Txt]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_WSC_UD_Dt(Sage.SQL.Transaction transaction, DateTime? FR_WSC_UD_Dt, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_WSC_UD_Dt", FR_WSC_UD_Dt);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_WSC_UD_Dt]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_WSC_UD_Chk(Sage.SQL.Transaction transaction, bool? FR_WSC_UD_Chk, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_WSC_UD_Chk", FR_WSC_UD_Chk);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_WSC_UD_Chk]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_By_FR_WSC_UD_Num(Sage.SQL.Transaction transaction, decimal? FR_WSC_UD_Num, int skip=0, int take=int.MaxValue)
		{ 
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_WSC_UD_Num", FR_WSC_UD_Num);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦FR_WSC_UD_Num]"))
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
					}
				}
			}
			return list;
		} 

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms whereTerms, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerms orderBy)
		{
			var container = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				var retrieveTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);
				string dateDeclaration = string.Empty;
				if(whereTerms.NeedsDateNow())
				{
					dateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string rowCountCommandText = string.Empty;
				if (retrieveTotalRowCount)
				{
					rowCountCommandText = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST] {0};", whereTerms);
				}
				var commandText = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateDeclaration, rowCountCommandText);
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				using (var reader = command.ExecuteQuery(commandText))
				{
					if (retrieveTotalRowCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult())
						{
							if (reader.HasRows)
							{
								Read(reader, container);
							}
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
						orderBy.TotalRowCount = container.Count;
					}
				}
			}
			return container;
		}

		public static List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms whereTerms, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerms orderBy)
		{
			var list = new List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>();
			{
				using (var command = transaction.CreateCommand())
				{
					if (whereTerms == null)
					{
						whereTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms();
					}
					if (orderBy == null)
					{
						orderBy = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerms(0, int.MaxValue);
						orderBy.Add("_Id");
					}
					var retrieveTotalRowCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
					whereTerms.BindParameters(command);
					string dateDeclaration = string.Empty;
					if(whereTerms.NeedsDateNow())
					{
						dateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
					}
					string rowCountCommandText = string.Empty;
					if (retrieveTotalRowCount)
					{
						rowCountCommandText = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST] {0};", whereTerms);
					}
					var commandText = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateDeclaration, rowCountCommandText);

					commandText = transaction.Connection.Database.AdjustCollation(commandText);
					using (var reader = command.ExecuteQuery(commandText))
					{
						if (retrieveTotalRowCount)
						{
							if (reader.HasRows && reader.Read())
							{
								orderBy.TotalRowCount = reader.GetInt64(0);
							}
							if (reader.NextResult())
							{
								if (reader.HasRows)
								{
									Read(reader, list);
								}
							}
						}
						else
						{
							if (reader.HasRows)
							{
								Read(reader, list);
							}
							orderBy.TotalRowCount = list.Count;
						}
					}
				}
			}
			return list;
		}

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms whereTerms, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerms();
				orderBy.Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns._Id, OrderByDirection.Ascending);
			}
			return new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		public static PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList GridSearch(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms whereTerms, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerms orderBy, List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns> searchColumns, string criteria)
		{
			//Split the user's search string into individual words to be used with LIKE command
			var regex = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			var splitCriteria = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			//Pass each word to each grid column
			var searchWhereTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms(DyadicOperator.Or);
			foreach (var columnName in searchColumns)
			{
				var subWhereTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms(DyadicOperator.And);
				foreach (var searchWord in splitCriteria.Where((x) => { return !String.IsNullOrEmpty(x); }))
				{
					subWhereTerms.Add(columnName, ComparisonOperator.Contains, searchWord);
				}
				searchWhereTerms.Add(subWhereTerms);
			}
			var mergedTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				mergedTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && splitCriteria.Any((x) => { return !String.IsNullOrEmpty(x); }))
			{
				mergedTerms.Add(searchWhereTerms);
			}
			return PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SelectEnhancedList_WithCriteriaOrderBy(transaction, mergedTerms, orderBy);
		}

		public static Guid Get_Id(Sage.SQL.Transaction transaction, string rowId) 
		{
			using (var command = transaction.CreateCommand())
			{ 
				command.SetParameter("Row_ID", rowId);
				return (Guid)command.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST] WHERE [Row_ID] = @Row_ID;");
			}
		}

		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms();
				}
				whereTerms.BindParameters(command);
				var commandText = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
				}
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				return (long)command.ExecuteScalar(commandText);
			}
		}

		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms();
				}
				whereTerms.BindParameters(command);
				var commandText = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
				}
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				return (bool)command.ExecuteScalar(commandText);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104")]
		private static readonly string[] metaDataTaskPermissions = new string[]{"Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST¦UnitTest","MP > Field Reports"};
		#region Metadata
		public static string[] SQLColumnNames { get; } = new string[]{"_Id","_RowVersion","FR_Weather_Index","Field_Report_Index","From_Time","To_Time","FR_Weather","Precipitation","Precipitation_UOM","FR_Humidity","FR_Wind","FR_Sky","Temperature","Temperature_UOM","FR_Ground_Cond","FR_WSC_UD_Txt","FR_WSC_UD_Dt","FR_WSC_UD_Chk","FR_WSC_UD_Num","Operator_Stamp","Date_Stamp","Time_Stamp","Row_ID","Row_Version","Fr_Weathr_Sit_Cndtns_Nots","_AttachmentsCount"};
		public string[] SQLColumnNamesList 
		{
			get
			{
				return SQLColumnNames;
			}
		}
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch(mobilePropertyName)
			{
				
				case "FRWeatherIndex" 															: return "FR_Weather_Index";
				case "FieldReportIndex" 														: return "Field_Report_Index";
				case "FromTime" 																: return "From_Time";
				case "ToTime" 																	: return "To_Time";
				case "FRWeather" 																: return "FR_Weather";
				case "PrecipitationUOM" 														: return "Precipitation_UOM";
				case "FRHumidity" 																: return "FR_Humidity";
				case "FRWind" 																	: return "FR_Wind";
				case "FRSky" 																	: return "FR_Sky";
				case "TemperatureUOM" 															: return "Temperature_UOM";
				case "FRGroundCond" 															: return "FR_Ground_Cond";
				case "FRWSCUDTxt" 																: return "FR_WSC_UD_Txt";
				case "FRWSCUDDt" 																: return "FR_WSC_UD_Dt";
				case "FRWSCUDChk" 																: return "FR_WSC_UD_Chk";
				case "FRWSCUDNum" 																: return "FR_WSC_UD_Num";
				case "OperatorStamp" 															: return "Operator_Stamp";
				case "DateStamp" 																: return "Date_Stamp";
				case "TimeStamp" 																: return "Time_Stamp";
				case "FrWeathrSitCndtnsNots" 													: return "Fr_Weathr_Sit_Cndtns_Nots";
				default																			: return mobilePropertyName;
			}
		}
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			switch(sqlColumnName)
			{
				case "Row_ID" 																	: return true;				
				case "FR_Weather_Index" 														: return true;
				case "Field_Report_Index" 														: return true;
				case "From_Time" 																: return true;
				case "To_Time" 																	: return true;
				case "FR_Weather" 																: return true;
				case "Precipitation" 															: return true;
				case "Precipitation_UOM" 														: return true;
				case "FR_Humidity" 																: return true;
				case "FR_Wind" 																	: return true;
				case "FR_Sky" 																	: return true;
				case "Temperature" 																: return true;
				case "Temperature_UOM" 															: return true;
				case "FR_Ground_Cond" 															: return true;
				case "FR_WSC_UD_Txt" 															: return true;
				case "FR_WSC_UD_Dt" 															: return true;
				case "FR_WSC_UD_Chk" 															: return true;
				case "FR_WSC_UD_Num" 															: return true;
				default																			: return false;
			}
		}
		#endregion
		#region Reader
		public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_Weather_Index = reader.GetInt32(columnIndex);
			}
			else
			{
				item.FR_Weather_Index = default(int?);
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.Field_Report_Index = reader.GetInt32(columnIndex);
			}
			else
			{
				item.Field_Report_Index = default(int?);
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.From_Time = reader.GetString(columnIndex);
			}
			else
			{
				item.From_Time = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.To_Time = reader.GetString(columnIndex);
			}
			else
			{
				item.To_Time = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_Weather = reader.GetString(columnIndex);
			}
			else
			{
				item.FR_Weather = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.Precipitation = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Precipitation = default(decimal?);
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.Precipitation_UOM = reader.GetString(columnIndex);
			}
			else
			{
				item.Precipitation_UOM = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_Humidity = reader.GetString(columnIndex);
			}
			else
			{
				item.FR_Humidity = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_Wind = reader.GetString(columnIndex);
			}
			else
			{
				item.FR_Wind = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_Sky = reader.GetString(columnIndex);
			}
			else
			{
				item.FR_Sky = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.Temperature = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Temperature = default(decimal?);
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.Temperature_UOM = reader.GetString(columnIndex);
			}
			else
			{
				item.Temperature_UOM = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_Ground_Cond = reader.GetString(columnIndex);
			}
			else
			{
				item.FR_Ground_Cond = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_WSC_UD_Txt = reader.GetString(columnIndex);
			}
			else
			{
				item.FR_WSC_UD_Txt = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_WSC_UD_Dt = reader.GetDateTime(columnIndex);
			}
			else
			{
				item.FR_WSC_UD_Dt = default(DateTime?);
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_WSC_UD_Chk = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.FR_WSC_UD_Chk = default(bool?);
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.FR_WSC_UD_Num = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.FR_WSC_UD_Num = default(decimal?);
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
				item.Date_Stamp = default(DateTime?);
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item.Time_Stamp = reader.GetTimespan(columnIndex);
			}
			else
			{
				item.Time_Stamp = default(TimeSpan?);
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
item.Fr_Weathr_Sit_Cndtns_Nots = reader.GetString(columnIndex);
			}
			else
			{
				item.Fr_Weathr_Sit_Cndtns_Nots = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
item._AttachmentsCount = reader.GetInt32(columnIndex);
			}
			else
			{
				item._AttachmentsCount = default(int?);
			}
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}
		public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}
		public static void Read(Sage.SQL.Reader reader, List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		#endregion

		private static object[] CastColumn(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns column, object[] values)
		{
			var castedValues = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.FR_Weather_Index: castedValues.Add(Convert.ToInt32(value)); break;
					case IndexedSQLColumns.Field_Report_Index: castedValues.Add(Convert.ToInt32(value)); break;
					case IndexedSQLColumns.From_Time: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.To_Time: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.FR_Weather: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Precipitation: castedValues.Add(Convert.ToDecimal(value)); break;
					case IndexedSQLColumns.Precipitation_UOM: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.FR_Humidity: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.FR_Wind: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.FR_Sky: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Temperature: castedValues.Add(Convert.ToDecimal(value)); break;
					case IndexedSQLColumns.Temperature_UOM: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.FR_Ground_Cond: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.FR_WSC_UD_Txt: castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.FR_WSC_UD_Dt: castedValues.Add(Convert.ToDateTime(value)); break;
					case IndexedSQLColumns.FR_WSC_UD_Chk: castedValues.Add(Convert.ToBoolean(value)); break;
					case IndexedSQLColumns.FR_WSC_UD_Num: castedValues.Add(Convert.ToDecimal(value)); break;
					case IndexedSQLColumns.Row_ID: castedValues.Add(Convert.ToString(value)); break;
					default: castedValues.Add(value); break;
				}
			}
			return castedValues.ToArray();
		}
		private static object[] CastColumn(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SQLColumns column, object[] values)
		{
			var castedValues = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case SQLColumns._Id: castedValues.Add(Guid.Parse(value.ToString())); break;
					case SQLColumns.FR_Weather_Index: castedValues.Add(Convert.ToInt32(value)); break;
					case SQLColumns.Field_Report_Index: castedValues.Add(Convert.ToInt32(value)); break;
					case SQLColumns.From_Time: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.To_Time: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.FR_Weather: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Precipitation: castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Precipitation_UOM: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.FR_Humidity: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.FR_Wind: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.FR_Sky: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Temperature: castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Temperature_UOM: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.FR_Ground_Cond: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.FR_WSC_UD_Txt: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.FR_WSC_UD_Dt: castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.FR_WSC_UD_Chk: castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.FR_WSC_UD_Num: castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Operator_Stamp: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Date_Stamp: castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Time_Stamp: castedValues.Add(TimeSpan.Parse(value.ToString())); break;
					case SQLColumns.Row_ID: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Row_Version: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Fr_Weathr_Sit_Cndtns_Nots: castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns._AttachmentsCount: castedValues.Add(Convert.ToInt32(value)); break;
					default: castedValues.Add(value); break;
				}
			}
			return castedValues.ToArray();
		}
	}
}
