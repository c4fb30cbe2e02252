using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Sage.PersistentStorage;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ExtensionMethods;
using Sage.ALLAREL;

namespace Sage.ALLAREL.dbo
{
	/// <summary>
	/// This is a generated class, you should not modify it directly.
	/// Thoth version: 1.0.0.0
	/// </summary>
	public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		public Nullable<bool> YTD_Credits { get; set; }
		public Nullable<bool> YTD_Credit_1_Year_Ago { get; set; }
		public Nullable<bool> End_Credit_1_Year_Ago { get; set; }
		public Nullable<bool> Current_Period_Credit_Act { get; set; }
		public Nullable<bool> Prior_1_Credit_Activity { get; set; }
		public Nullable<bool> Prior_2_Credit_Activity { get; set; }
		public Nullable<bool> Prior_3_Credit_Activity { get; set; }
		public Nullable<bool> Prior_4_Credit_Activity { get; set; }
		public Nullable<bool> Prior_5_Credit_Activity { get; set; }
		public Nullable<bool> Prior_6_Credit_Activity { get; set; }
		public Nullable<bool> Prior_7_Credit_Activity { get; set; }
		public Nullable<bool> Prior_8_Credit_Activity { get; set; }
		public Nullable<bool> Prior_9_Credit_Activity { get; set; }
		public Nullable<bool> Prior_10_Credit_Activity { get; set; }
		public Nullable<bool> Prior_11_Credit_Activity { get; set; }
		public Nullable<bool> Prior_12_Credit_Activity { get; set; }
		public Nullable<bool> Credit_1_Year_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_1_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_2_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_3_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_4_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_5_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_6_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_7_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_8_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_9_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_10_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_11_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_12_Period_Ago { get; set; }
		public Nullable<bool> QTD_Activity { get; set; }
		public Nullable<bool> QTD_Debit_Activity { get; set; }
		public Nullable<bool> QTD_Credit_Activity { get; set; }
		public Nullable<bool> Current_Budget { get; set; }
		public Nullable<bool> Last_Period_Budget { get; set; }
		public Nullable<bool> QTD_Budget { get; set; }
		public Nullable<bool> YTD_Budget { get; set; }
		public Nullable<bool> CYTD_Credits { get; set; }
		public Nullable<bool> CYTD_Credit_1_Year_Ago { get; set; }
		public Nullable<bool> CEnd_Credit_1_Year_Ago { get; set; }
		public Nullable<bool> CCur_Period_Credit_Act { get; set; }
		public Nullable<bool> CPrior_1_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_2_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_3_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_4_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_5_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_6_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_7_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_8_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_9_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_10_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_11_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_12_Credit_Activity { get; set; }
		public Nullable<bool> CCredit_1_Year_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_1_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_2_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_3_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_4_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_5_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_6_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_7_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_8_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_9_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_10_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_11_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_12_Per_Ago { get; set; }
		public Nullable<bool> CQTD_Activity { get; set; }
		public Nullable<bool> CQTD_Debit_Activity { get; set; }
		public Nullable<bool> CQTD_Credit_Activity { get; set; }
		public Nullable<bool> CCurrent_Budget { get; set; }
		public Nullable<bool> CLast_Period_Budget { get; set; }
		public Nullable<bool> CQTD_Budget { get; set; }
		public Nullable<bool> CYTD_Budget { get; set; }
		public Nullable<bool> Period_1 { get; set; }
		public Nullable<bool> Period_2 { get; set; }
		public Nullable<bool> Period_3 { get; set; }
		public Nullable<bool> Period_4 { get; set; }
		public Nullable<bool> Period_5 { get; set; }
		public Nullable<bool> Period_6 { get; set; }
		public Nullable<bool> Period_7 { get; set; }
		public Nullable<bool> Period_8 { get; set; }
		public Nullable<bool> Period_9 { get; set; }
		public Nullable<bool> Period_10 { get; set; }
		public Nullable<bool> Period_11 { get; set; }
		public Nullable<bool> Period_12 { get; set; }
		public Nullable<bool> Period_13 { get; set; }
		public Nullable<bool> Period_1_Forecast { get; set; }
		public Nullable<bool> Period_2_Forecast { get; set; }
		public Nullable<bool> Period_3_Forecast { get; set; }
		public Nullable<bool> Period_4_Forecast { get; set; }
		public Nullable<bool> Period_5_Forecast { get; set; }
		public Nullable<bool> Period_6_Forecast { get; set; }
		public Nullable<bool> Period_7_Forecast { get; set; }
		public Nullable<bool> Period_8_Forecast { get; set; }
		public Nullable<bool> Period_9_Forecast { get; set; }
		public Nullable<bool> Period_10_Forecast { get; set; }
		public Nullable<bool> Period_11_Forecast { get; set; }
		public Nullable<bool> Period_12_Forecast { get; set; }
		public Nullable<bool> Period_13_Forecast { get; set; }
		public Nullable<bool> Period_1_Cash { get; set; }
		public Nullable<bool> Period_2_Cash { get; set; }
		public Nullable<bool> Period_3_Cash { get; set; }
		public Nullable<bool> Period_4_Cash { get; set; }
		public Nullable<bool> Period_5_Cash { get; set; }
		public Nullable<bool> Period_6_Cash { get; set; }
		public Nullable<bool> Period_7_Cash { get; set; }
		public Nullable<bool> Period_8_Cash { get; set; }
		public Nullable<bool> Period_9_Cash { get; set; }
		public Nullable<bool> Period_10_Cash { get; set; }
		public Nullable<bool> Period_11_Cash { get; set; }
		public Nullable<bool> Period_12_Cash { get; set; }
		public Nullable<bool> Period_13_Cash { get; set; }
		public Nullable<bool> Period_1_Forecast_Cash { get; set; }
		public Nullable<bool> Period_2_Forecast_Cash { get; set; }
		public Nullable<bool> Period_3_Forecast_Cash { get; set; }
		public Nullable<bool> Period_4_Forecast_Cash { get; set; }
		public Nullable<bool> Period_5_Forecast_Cash { get; set; }
		public Nullable<bool> Period_6_Forecast_Cash { get; set; }
		public Nullable<bool> Period_7_Forecast_Cash { get; set; }
		public Nullable<bool> Period_8_Forecast_Cash { get; set; }
		public Nullable<bool> Period_9_Forecast_Cash { get; set; }
		public Nullable<bool> Period_10_Forecast_Cash { get; set; }
		public Nullable<bool> Period_11_Forecast_Cash { get; set; }
		public Nullable<bool> Period_12_Forecast_Cash { get; set; }
		public Nullable<bool> Period_13_Forecast_Cash { get; set; }
		public Nullable<bool> Year_Ago_Period_1_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_2_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_3_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_4_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_5_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_6_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_7_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_8_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_9_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_10_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_11_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_12_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_13_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_1_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_2_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_3_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_4_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_5_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_6_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_7_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_8_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_9_Cash_1 { get; set; }
		public Nullable<bool> Yr_Ago_Period_10_Cash_1 { get; set; }
		public Nullable<bool> Yr_Ago_Period_11_Cash_1 { get; set; }
		public Nullable<bool> Yr_Ago_Period_12_Cash_1 { get; set; }
		public Nullable<bool> Yr_Ago_Period_13_Cash_1 { get; set; }
		public Nullable<bool> FS_Print_RS_Error_Page { get; set; }
		public Nullable<bool> FS_Print_Enhanced_RS_Info { get; set; }

		private static readonly string[] metaDataTaskPermissions =
		{
			"Sage.SUDA.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW¦UnitTest",
			"MP > Mobile Projects",
		};

		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			/// <summary>
			/// This constructor is intended for deserialization.
			/// </summary>
			public PrimaryKey(GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey other) : base(other)
			{
			}

			/// <summary> 
			/// Initializes a new instance of the <see cref="GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey" /> class. 
			/// </summary>
			public PrimaryKey(GLM_MASTER__DERIVED_FLDS__FS_VIEW item) : base(item)
			{
			}

			public PrimaryKey(global::System.Guid id)
			: base(id)
			{
			}

			/// <summary>
			/// Changes the System.Guid into the primary key for this table.
			/// </summary>
			public static implicit operator GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey(global::System.Guid id)
			{
				return new GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey(id);
			}

			/// <summary>
			/// Change the primary key instance into a System.Guid instance.
			/// </summary>
			public static implicit operator Guid(GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey key)
			{
				return key.Id;
			}

			/// <summary>
			/// Gives you the primary key from the object. 
			/// </summary>
			public static implicit operator GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey(
				GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return new GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, GLM_MASTER__DERIVED_FLDS__FS_VIEW>
		{
			private bool _dirty;
			private List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> _deleted = new List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>();

			public List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> ToList()
			{
				return Values.ToList();
			}
			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (var item in Values)
						if (item._Dirty)
							return true;
					return _dirty;
				}

				set
				{
					_dirty = value;
				}
			}

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (var item in Values)
					transaction.EnrollRecord(item);
			}

			public void Add(PrimaryKey key, GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(PrimaryKey key)
			{
				_deleted.Add(base[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}

		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> list = new List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>();

			public EnhancedList()
			{
			}

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> other)
			{
				list = other;
			}

			public void Add(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<GLM_MASTER__DERIVED_FLDS__FS_VIEW> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, IComparer<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, GLM_MASTER__DERIVED_FLDS__FS_VIEW item, IComparer<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparer)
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
			
			public bool Contains(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.Contains(item);
			}

			public void CopyTo(GLM_MASTER__DERIVED_FLDS__FS_VIEW[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(GLM_MASTER__DERIVED_FLDS__FS_VIEW[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, GLM_MASTER__DERIVED_FLDS__FS_VIEW[] array, int arrayIndex, int count)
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

			public bool Exists(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.Exists(match);
			}

			public GLM_MASTER__DERIVED_FLDS__FS_VIEW Find(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.Find(match);
			}

			public List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> FindAll(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public GLM_MASTER__DERIVED_FLDS__FS_VIEW FindLast(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<GLM_MASTER__DERIVED_FLDS__FS_VIEW> action)
			{
				list.ForEach(action);
			}

			public List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<GLM_MASTER__DERIVED_FLDS__FS_VIEW> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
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

			public void Sort(Comparison<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public GLM_MASTER__DERIVED_FLDS__FS_VIEW[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>(GLM_MASTER__DERIVED_FLDS__FS_VIEW.EnhancedList eList)
			{
				return eList.list;
			}

			/// <summary>
			/// This frequently used extra information, how many objects would
			/// be read without a LIMIT in the query.
			/// </summary>
			public long TotalRowCount { get; set; }
		}

		public partial class ColumnInformation
		{
			/// <summary>
			/// Gets the Column object associated with that name, if any.
			/// </summary>
			/// <param name="columnName">This is the name of the column, ignoring any actually prefix.</param>
			/// <param name="ignoreCase">True if you want to ignore case</param>
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns) Enum.Parse(typeof (SQLColumns), columnName, ignoreCase));
			}
		}

		public static string[] SQLColumnNames { get; } =
		{
			"_Id",
			"_RowVersion",
			"YTD_Credits",
			"YTD_Credit_1_Year_Ago",
			"End_Credit_1_Year_Ago",
			"Current_Period_Credit_Act",
			"Prior_1_Credit_Activity",
			"Prior_2_Credit_Activity",
			"Prior_3_Credit_Activity",
			"Prior_4_Credit_Activity",
			"Prior_5_Credit_Activity",
			"Prior_6_Credit_Activity",
			"Prior_7_Credit_Activity",
			"Prior_8_Credit_Activity",
			"Prior_9_Credit_Activity",
			"Prior_10_Credit_Activity",
			"Prior_11_Credit_Activity",
			"Prior_12_Credit_Activity",
			"Credit_1_Year_Ago",
			"Credit_1_Yr_1_Period_Ago",
			"Credit_1_Yr_2_Period_Ago",
			"Credit_1_Yr_3_Period_Ago",
			"Credit_1_Yr_4_Period_Ago",
			"Credit_1_Yr_5_Period_Ago",
			"Credit_1_Yr_6_Period_Ago",
			"Credit_1_Yr_7_Period_Ago",
			"Credit_1_Yr_8_Period_Ago",
			"Credit_1_Yr_9_Period_Ago",
			"Credit_1_Yr_10_Period_Ago",
			"Credit_1_Yr_11_Period_Ago",
			"Credit_1_Yr_12_Period_Ago",
			"QTD_Activity",
			"QTD_Debit_Activity",
			"QTD_Credit_Activity",
			"Current_Budget",
			"Last_Period_Budget",
			"QTD_Budget",
			"YTD_Budget",
			"CYTD_Credits",
			"CYTD_Credit_1_Year_Ago",
			"CEnd_Credit_1_Year_Ago",
			"CCur_Period_Credit_Act",
			"CPrior_1_Credit_Activity",
			"CPrior_2_Credit_Activity",
			"CPrior_3_Credit_Activity",
			"CPrior_4_Credit_Activity",
			"CPrior_5_Credit_Activity",
			"CPrior_6_Credit_Activity",
			"CPrior_7_Credit_Activity",
			"CPrior_8_Credit_Activity",
			"CPrior_9_Credit_Activity",
			"CPrior_10_Credit_Activity",
			"CPrior_11_Credit_Activity",
			"CPrior_12_Credit_Activity",
			"CCredit_1_Year_Ago",
			"CCredit_1_Yr_1_Per_Ago",
			"CCredit_1_Yr_2_Per_Ago",
			"CCredit_1_Yr_3_Per_Ago",
			"CCredit_1_Yr_4_Per_Ago",
			"CCredit_1_Yr_5_Per_Ago",
			"CCredit_1_Yr_6_Per_Ago",
			"CCredit_1_Yr_7_Per_Ago",
			"CCredit_1_Yr_8_Per_Ago",
			"CCredit_1_Yr_9_Per_Ago",
			"CCredit_1_Yr_10_Per_Ago",
			"CCredit_1_Yr_11_Per_Ago",
			"CCredit_1_Yr_12_Per_Ago",
			"CQTD_Activity",
			"CQTD_Debit_Activity",
			"CQTD_Credit_Activity",
			"CCurrent_Budget",
			"CLast_Period_Budget",
			"CQTD_Budget",
			"CYTD_Budget",
			"Period_1",
			"Period_2",
			"Period_3",
			"Period_4",
			"Period_5",
			"Period_6",
			"Period_7",
			"Period_8",
			"Period_9",
			"Period_10",
			"Period_11",
			"Period_12",
			"Period_13",
			"Period_1_Forecast",
			"Period_2_Forecast",
			"Period_3_Forecast",
			"Period_4_Forecast",
			"Period_5_Forecast",
			"Period_6_Forecast",
			"Period_7_Forecast",
			"Period_8_Forecast",
			"Period_9_Forecast",
			"Period_10_Forecast",
			"Period_11_Forecast",
			"Period_12_Forecast",
			"Period_13_Forecast",
			"Period_1_Cash",
			"Period_2_Cash",
			"Period_3_Cash",
			"Period_4_Cash",
			"Period_5_Cash",
			"Period_6_Cash",
			"Period_7_Cash",
			"Period_8_Cash",
			"Period_9_Cash",
			"Period_10_Cash",
			"Period_11_Cash",
			"Period_12_Cash",
			"Period_13_Cash",
			"Period_1_Forecast_Cash",
			"Period_2_Forecast_Cash",
			"Period_3_Forecast_Cash",
			"Period_4_Forecast_Cash",
			"Period_5_Forecast_Cash",
			"Period_6_Forecast_Cash",
			"Period_7_Forecast_Cash",
			"Period_8_Forecast_Cash",
			"Period_9_Forecast_Cash",
			"Period_10_Forecast_Cash",
			"Period_11_Forecast_Cash",
			"Period_12_Forecast_Cash",
			"Period_13_Forecast_Cash",
			"Year_Ago_Period_1_1",
			"Year_Ago_Period_2_1",
			"Year_Ago_Period_3_1",
			"Year_Ago_Period_4_1",
			"Year_Ago_Period_5_1",
			"Year_Ago_Period_6_1",
			"Year_Ago_Period_7_1",
			"Year_Ago_Period_8_1",
			"Year_Ago_Period_9_1",
			"Year_Ago_Period_10_1",
			"Year_Ago_Period_11_1",
			"Year_Ago_Period_12_1",
			"Year_Ago_Period_13_1",
			"Year_Ago_Period_1_Cash_1",
			"Year_Ago_Period_2_Cash_1",
			"Year_Ago_Period_3_Cash_1",
			"Year_Ago_Period_4_Cash_1",
			"Year_Ago_Period_5_Cash_1",
			"Year_Ago_Period_6_Cash_1",
			"Year_Ago_Period_7_Cash_1",
			"Year_Ago_Period_8_Cash_1",
			"Year_Ago_Period_9_Cash_1",
			"Yr_Ago_Period_10_Cash_1",
			"Yr_Ago_Period_11_Cash_1",
			"Yr_Ago_Period_12_Cash_1",
			"Yr_Ago_Period_13_Cash_1",
			"FS_Print_RS_Error_Page",
			"FS_Print_Enhanced_RS_Info",
		};

	}
}
