using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		private static readonly string[] metaDataTaskPermissions = new string[]
		{
			"Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦UnitTest",
			"MP > Mobile Projects",
			"MP > Change Requests"
		};

		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id",
			"_RowVersion",
			"Change_Request_Detail_Index",
			"Change_Request_Index",
			"Sequence",
			"Contract",
			"Contract_Item",
			"Job",
			"Extra",
			"Category",
			"Cost_Code",
			"Cost",
			"Price",
			"Unit_Cost",
			"Unit_Price",
			"Unit_Price_CI",
			"Spec_Section",
			"Item_Number",
			"Description",
			"Type",
			"Date",
			"Quantity",
			"Unit_Of_Measure",
			"Production_Units",
			"Production_Unit_Descript",
			"Requested_Date",
			"Response_Due_Date",
			"Reference_Number",
			"Price_Date",
			"Vendor_Price",
			"Received_From_Vendor_On",
			"Schedule_Impact",
			"No_Impact",
			"Vendor",
			"Vendor_Contact",
			"Vendor_Contact_ID",
			"Commitment",
			"Comments",
			"Cd_Misc",
			"Cd_Misc_Date",
			"Cd_Misc_Text",
			"Cd_Misc_List",
			"Cd_Misc_Amount",
			"Cd_Misc_Contact",
			"Cd_Misc_Contact_ID",
			"User_Amt",
			"User_Cost_Amt",
			"Commitment_CO",
			"Commitment_CO_Index",
			"Commitment_CO_Detail_Index",
			"Phase_Code__Item",
			"Operator_Stamp",
			"Date_Stamp",
			"Time_Stamp",
			"Row_ID",
			"Row_Version"
		};

		public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View()
		{ }

		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKey other)
				: base(other)
			{ }
			public PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
				: base(item)
			{ }
			public PrimaryKey(Guid id)
				: base(id)
			{ }
			public static implicit operator PrimaryKey(Guid id)
			{
				return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKey(id);
			}
			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKey, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>
		{
			private bool _dirty;
			private List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> _deleted = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>();

			public PrimaryKeyContainer()
			{}
			
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> ToList()
			{
				return this.Values.ToList();
			}

			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item in this.Values)
					{
						if (item._Dirty == true)
						{
							return true;
						}
					}
					return _dirty;
				}
				set { _dirty = value; }
			}

			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKey key, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				base.Add(key, item);

				_dirty = true;
			}

			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				base.Add(new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKey(item), item);

				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(this.Values);

				_dirty = true;

				base.Clear();
			}

			public new bool Remove(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);

				_dirty = true;

				return base.Remove(key);
			}
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> list = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>();

			public EnhancedList()
			{ }

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> other)
			{
				list = other;
			}
		
			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				list.Add(item);
			}
			public void AddRange(IEnumerable<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> items)
			{
				list.AddRange(items);
			}			
			public int BinarySearch(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				return list.BinarySearch(item);
			}
			public int BinarySearch(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> comparer)
			{
				return list.BinarySearch(item, comparer);
			}
			public int BinarySearch(int index, int count, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> comparer)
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
			public bool Contains(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				return list.Contains(item);
			}
			public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View[] array)
			{
				list.CopyTo(array);
			}
			public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}
			public void CopyTo(int index, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View[] array, int arrayIndex, int count)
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
			public bool Exists(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.Exists(match);
			}
			public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View Find(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.Find(match);
			}
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> FindAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.FindAll(match);
			}
			public int FindIndex(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.FindIndex(match);
			}
			public int FindIndex(int startIndex, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.FindIndex(startIndex, match);
			}
			public int FindIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.FindIndex(startIndex, count, match);
			}
			public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View FindLast(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.FindLast(match);
			}
			public int FindLastIndex(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.FindLastIndex(match);
			}
			public int FindLastIndex(int startIndex, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.FindLastIndex(startIndex, match);
			}
			public int FindLastIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}
			public void ForEach(Action<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> action)
			{
				list.ForEach(action);
			}
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}
			public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				return list.IndexOf(item);
			}
			public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item, int index)
			{
				return list.IndexOf(item, index);
			}
			public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}
			public void Insert(int index, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				list.Insert(index, item);
			}
			public void InsertRange(int index, IEnumerable<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> collection)
			{
				list.InsertRange(index, collection);
			}
			public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				return list.LastIndexOf(item);
			}
			public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item, int index)
			{
				return list.LastIndexOf(item, index);
			}
			public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}
			public bool Remove(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
			{
				return list.Remove(item);
			}
			public int RemoveAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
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
			public void Sort(Comparison<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> comparison)
			{
				list.Sort(comparison);
			}
			public void Sort(IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> comparer)
			{
				list.Sort(comparer);
			}
			public void Sort(int index, int count, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> comparer)
			{
				list.Sort(index, count, comparer);
			}
			public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View[] ToArray()
			{
				return list.ToArray();
			}
			public void TrimExcess()
			{
				list.TrimExcess();
			}
			public bool TrueForAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> match)
			{
				return list.TrueForAll(match);
			}
			
			public static implicit operator List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList eList)
			{
				return eList.list;
			}
			public long TotalRowCount { get; set; }
		}

		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name)
				: base(name)
			{ }

			public static implicit operator PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SubTable(string subTableName)
			{
				return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SubTable(subTableName);
			}
		}

		public class ColumnInformation
		{
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns), columnName, ignoreCase));
			}
			public static Sage.SQL.Column GetFromEnum(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns column)
			{
				switch (column)
				{
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns._Id:
						return _Id;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns._RowVersion:
						return _RowVersion;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Change_Request_Detail_Index:
						return Change_Request_Detail_Index;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Change_Request_Index:
						return Change_Request_Index;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Sequence:
						return Sequence;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Contract:
						return Contract;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Contract_Item:
						return Contract_Item;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Job:
						return Job;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Extra:
						return Extra;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Category:
						return Category;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cost_Code:
						return Cost_Code;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cost:
						return Cost;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Price:
						return Price;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Unit_Cost:
						return Unit_Cost;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Unit_Price:
						return Unit_Price;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Unit_Price_CI:
						return Unit_Price_CI;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Spec_Section:
						return Spec_Section;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Item_Number:
						return Item_Number;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Description:
						return Description;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Type:
						return Type;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Date:
						return Date;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Quantity:
						return Quantity;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Unit_Of_Measure:
						return Unit_Of_Measure;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Production_Units:
						return Production_Units;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Production_Unit_Descript:
						return Production_Unit_Descript;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Requested_Date:
						return Requested_Date;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Response_Due_Date:
						return Response_Due_Date;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Reference_Number:
						return Reference_Number;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Price_Date:
						return Price_Date;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Vendor_Price:
						return Vendor_Price;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Received_From_Vendor_On:
						return Received_From_Vendor_On;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Schedule_Impact:
						return Schedule_Impact;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.No_Impact:
						return No_Impact;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Vendor:
						return Vendor;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Vendor_Contact:
						return Vendor_Contact;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Vendor_Contact_ID:
						return Vendor_Contact_ID;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Commitment:
						return Commitment;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Comments:
						return Comments;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc:
						return Cd_Misc;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Date:
						return Cd_Misc_Date;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Text:
						return Cd_Misc_Text;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_List:
						return Cd_Misc_List;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Amount:
						return Cd_Misc_Amount;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Contact:
						return Cd_Misc_Contact;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Contact_ID:
						return Cd_Misc_Contact_ID;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.User_Amt:
						return User_Amt;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.User_Cost_Amt:
						return User_Cost_Amt;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Commitment_CO:
						return Commitment_CO;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Commitment_CO_Index:
						return Commitment_CO_Index;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Commitment_CO_Detail_Index:
						return Commitment_CO_Detail_Index;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Phase_Code__Item:
						return Phase_Code__Item;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Operator_Stamp:
						return Operator_Stamp;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Date_Stamp:
						return Date_Stamp;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Time_Stamp:
						return Time_Stamp;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Row_ID:
						return Row_ID;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Row_Version:
						return Row_Version;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Sage.SQL.Column GetFromIndexedEnum(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns column)
			{
				switch (column)
				{
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns._Id:
						return _Id;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns.Change_Request_Detail_Index:
						return Change_Request_Detail_Index;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns.Change_Request_Index:
						return Change_Request_Index;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns.Sequence:
						return Sequence;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns.Row_ID:
						return Row_ID;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}			

			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false);
			public static readonly Sage.SQL.Column Change_Request_Detail_Index = new Sage.SQL.Column("Change_Request_Detail_Index", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Change_Request_Index = new Sage.SQL.Column("Change_Request_Index", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Sequence = new Sage.SQL.Column("Sequence", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Contract = new Sage.SQL.Column("Contract", Sage.SQL.Datatype.NVarchar, true, 0, 16);
			public static readonly Sage.SQL.Column Contract_Item = new Sage.SQL.Column("Contract_Item", Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly Sage.SQL.Column Job = new Sage.SQL.Column("Job", Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly Sage.SQL.Column Extra = new Sage.SQL.Column("Extra", Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly Sage.SQL.Column Category = new Sage.SQL.Column("Category", Sage.SQL.Datatype.NVarchar, true, 0, 13);
			public static readonly Sage.SQL.Column Cost_Code = new Sage.SQL.Column("Cost_Code", Sage.SQL.Datatype.NVarchar, true, 0, 17);
			public static readonly Sage.SQL.Column Cost = new Sage.SQL.Column("Cost", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Price = new Sage.SQL.Column("Price", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Unit_Cost = new Sage.SQL.Column("Unit_Cost", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Unit_Price = new Sage.SQL.Column("Unit_Price", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Unit_Price_CI = new Sage.SQL.Column("Unit_Price_CI", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Spec_Section = new Sage.SQL.Column("Spec_Section", Sage.SQL.Datatype.NVarchar, true, 0, 20);
			public static readonly Sage.SQL.Column Item_Number = new Sage.SQL.Column("Item_Number", Sage.SQL.Datatype.NVarchar, true, 0, 17);
			public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true, 0, 1005);
			public static readonly Sage.SQL.Column Type = new Sage.SQL.Column("Type", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Date = new Sage.SQL.Column("Date", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column Quantity = new Sage.SQL.Column("Quantity", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Unit_Of_Measure = new Sage.SQL.Column("Unit_Of_Measure", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Production_Units = new Sage.SQL.Column("Production_Units", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Production_Unit_Descript = new Sage.SQL.Column("Production_Unit_Descript", Sage.SQL.Datatype.NVarchar, true, 0, 11);
			public static readonly Sage.SQL.Column Requested_Date = new Sage.SQL.Column("Requested_Date", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column Response_Due_Date = new Sage.SQL.Column("Response_Due_Date", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column Reference_Number = new Sage.SQL.Column("Reference_Number", Sage.SQL.Datatype.NVarchar, true, 0, 17);
			public static readonly Sage.SQL.Column Price_Date = new Sage.SQL.Column("Price_Date", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column Vendor_Price = new Sage.SQL.Column("Vendor_Price", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Received_From_Vendor_On = new Sage.SQL.Column("Received_From_Vendor_On", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column Schedule_Impact = new Sage.SQL.Column("Schedule_Impact", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column No_Impact = new Sage.SQL.Column("No_Impact", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Vendor = new Sage.SQL.Column("Vendor", Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly Sage.SQL.Column Vendor_Contact = new Sage.SQL.Column("Vendor_Contact", Sage.SQL.Datatype.NVarchar, true, 0, 69);
			public static readonly Sage.SQL.Column Vendor_Contact_ID = new Sage.SQL.Column("Vendor_Contact_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41);
			public static readonly Sage.SQL.Column Commitment = new Sage.SQL.Column("Commitment", Sage.SQL.Datatype.NVarchar, true, 0, 17);
			public static readonly Sage.SQL.Column Comments = new Sage.SQL.Column("Comments", Sage.SQL.Datatype.NVarchar, true, 0, 1005);
			public static readonly Sage.SQL.Column Cd_Misc = new Sage.SQL.Column("Cd_Misc", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Cd_Misc_Date = new Sage.SQL.Column("Cd_Misc_Date", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column Cd_Misc_Text = new Sage.SQL.Column("Cd_Misc_Text", Sage.SQL.Datatype.NVarchar, true, 0, 105);
			public static readonly Sage.SQL.Column Cd_Misc_List = new Sage.SQL.Column("Cd_Misc_List", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Cd_Misc_Amount = new Sage.SQL.Column("Cd_Misc_Amount", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Cd_Misc_Contact = new Sage.SQL.Column("Cd_Misc_Contact", Sage.SQL.Datatype.NVarchar, true, 0, 69);
			public static readonly Sage.SQL.Column Cd_Misc_Contact_ID = new Sage.SQL.Column("Cd_Misc_Contact_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41);
			public static readonly Sage.SQL.Column User_Amt = new Sage.SQL.Column("User_Amt", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column User_Cost_Amt = new Sage.SQL.Column("User_Cost_Amt", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Commitment_CO = new Sage.SQL.Column("Commitment_CO", Sage.SQL.Datatype.NVarchar, true, 0, 17);
			public static readonly Sage.SQL.Column Commitment_CO_Index = new Sage.SQL.Column("Commitment_CO_Index", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Commitment_CO_Detail_Index = new Sage.SQL.Column("Commitment_CO_Detail_Index", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Phase_Code__Item = new Sage.SQL.Column("Phase_Code__Item", Sage.SQL.Datatype.NVarchar, true, 0, 42);
			public static readonly Sage.SQL.Column Operator_Stamp = new Sage.SQL.Column("Operator_Stamp", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Date_Stamp = new Sage.SQL.Column("Date_Stamp", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column Time_Stamp = new Sage.SQL.Column("Time_Stamp", Sage.SQL.Datatype.Time, true);
			public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41);
			public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25);
		}

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.CastColumn((PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns), column), values))
			{ }
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.CastColumn((PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns), column), values))
			{ }
			public WhereTerm(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.CastColumn(column, values))
			{ }
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{ }			
		}

		public class WhereTerms : List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerm>
		{
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			private List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms> innerTerms = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms>();
			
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

			public void Add(string columnName, string op, params object[] values)
			{
				this.Add((PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				this.Add((PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				this.Add((PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				this.Add((PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}
			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerm term = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerm(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;

				base.Add(term);
			}
			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns[] columns)
			{
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms seachTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns column in columns)
				{
					seachTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(seachTerms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms seachTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (string column in columns)
				{
					seachTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(seachTerms);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms seachTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns column in Enum.GetValues(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns)))
				{
					seachTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(seachTerms);
			}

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
			public string CreateClause()
			{
				List<string> terms = new List<string>();

				foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerm term in this)
				{
					terms.Add(term.ToString());
				}
				foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms inner in this.innerTerms)
				{
					terms.Add(inner.CreateClause());
				}

				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
			}
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerm term in this)
				{
					term.BindParameters(command);
				}
				foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms inner in innerTerms)
				{
					inner.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach(var whereTerm in this)
				{
					if(whereTerm.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				foreach(var innerTerm in innerTerms)
				{
					if(innerTerm.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns), columnName).ToString(), direction)
			{ }
			public OrderByTerm(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{ }
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
				: base(Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns), columnName).ToString(), direction)
			{ }
			public OrderByTerm(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns column, Sage.SQL.OrderByDirection direction)
				: base(column.ToString(), direction)
			{ }
		}

		public class OrderByTerms : List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerm>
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
			
			public void Add(string columnName)
			{
				this.Add(new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}
			public void Add(string columnName, string direction)
			{
				this.Add(new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerm(columnName, direction));
			}
			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns column, string direction = "ASC")
			{
				this.Add(new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerm(column, direction));
			}
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerm(columnName, direction));
			}
			public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (this.Count == 0)
				{
					return string.Empty;
				}

				string s = string.Format("ORDER BY {0}", string.Join(", ", this));
				if (this.Skip != 0 || this.Take != int.MaxValue)
				{
					s += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}

				return s;
			}

			public long TotalRowCount { get; set; }
		}

		public enum IndexedSQLColumns
		{
			_Id = 0,
			Change_Request_Detail_Index = 1,
			Change_Request_Index = 2,
			Sequence = 3,
			Row_ID = 4
		}

		public enum SQLColumns
		{
			_Id = 0,
			_RowVersion = 1,
			Change_Request_Detail_Index = 2,
			Change_Request_Index = 3,
			Sequence = 4,
			Contract = 5,
			Contract_Item = 6,
			Job = 7,
			Extra = 8,
			Category = 9,
			Cost_Code = 10,
			Cost = 11,
			Price = 12,
			Unit_Cost = 13,
			Unit_Price = 14,
			Unit_Price_CI = 15,
			Spec_Section = 16,
			Item_Number = 17,
			Description = 18,
			Type = 19,
			Date = 20,
			Quantity = 21,
			Unit_Of_Measure = 22,
			Production_Units = 23,
			Production_Unit_Descript = 24,
			Requested_Date = 25,
			Response_Due_Date = 26,
			Reference_Number = 27,
			Price_Date = 28,
			Vendor_Price = 29,
			Received_From_Vendor_On = 30,
			Schedule_Impact = 31,
			No_Impact = 32,
			Vendor = 33,
			Vendor_Contact = 34,
			Vendor_Contact_ID = 35,
			Commitment = 36,
			Comments = 37,
			Cd_Misc = 38,
			Cd_Misc_Date = 39,
			Cd_Misc_Text = 40,
			Cd_Misc_List = 41,
			Cd_Misc_Amount = 42,
			Cd_Misc_Contact = 43,
			Cd_Misc_Contact_ID = 44,
			User_Amt = 45,
			User_Cost_Amt = 46,
			Commitment_CO = 47,
			Commitment_CO_Index = 48,
			Commitment_CO_Detail_Index = 49,
			Phase_Code__Item = 50,
			Operator_Stamp = 51,
			Date_Stamp = 52,
			Time_Stamp = 53,
			Row_ID = 54,
			Row_Version = 55
		}

		private decimal? _Change_Request_Detail_Index;
		private decimal? _Change_Request_Index;
		private decimal? _Sequence;
		private string _Contract;
		private string _Contract_Item;
		private string _Job;
		private string _Extra;
		private string _Category;
		private string _Cost_Code;
		private decimal? _Cost;
		private decimal? _Price;
		private decimal? _Unit_Cost;
		private decimal? _Unit_Price;
		private bool? _Unit_Price_CI;
		private string _Spec_Section;
		private string _Item_Number;
		private string _Description;
		private string _Type;
		private DateTime? _Date;
		private decimal? _Quantity;
		private string _Unit_Of_Measure;
		private decimal? _Production_Units;
		private string _Production_Unit_Descript;
		private DateTime? _Requested_Date;
		private DateTime? _Response_Due_Date;
		private string _Reference_Number;
		private DateTime? _Price_Date;
		private decimal? _Vendor_Price;
		private DateTime? _Received_From_Vendor_On;
		private string _Schedule_Impact;
		private bool? _No_Impact;
		private string _Vendor;
		private string _Vendor_Contact;
		private string _Vendor_Contact_ID;
		private string _Commitment;
		private string _Comments;
		private bool? _Cd_Misc;
		private DateTime? _Cd_Misc_Date;
		private string _Cd_Misc_Text;
		private string _Cd_Misc_List;
		private decimal? _Cd_Misc_Amount;
		private string _Cd_Misc_Contact;
		private string _Cd_Misc_Contact_ID;
		private bool? _User_Amt;
		private bool? _User_Cost_Amt;
		private string _Commitment_CO;
		private decimal? _Commitment_CO_Index;
		private decimal? _Commitment_CO_Detail_Index;
		private string _Phase_Code__Item;
		private string _Operator_Stamp;
		private DateTime? _Date_Stamp;
		private TimeSpan? _Time_Stamp;
		private string _Row_ID;
		private string _Row_Version;

		[JsonIgnore]
		public decimal? Change_Request_Detail_Index
		{
			get { return _Change_Request_Detail_Index; }
			set { _Change_Request_Detail_Index = value; _Modified = DateTime.UtcNow; }
		}
		public decimal? ChangeRequestDetailIndex
		{
			get { return Change_Request_Detail_Index; }
			set { Change_Request_Detail_Index = value; }
		}

		[JsonIgnore]
		public decimal? Change_Request_Index
		{
			get { return _Change_Request_Index; }
			set { _Change_Request_Index = value; _Modified = DateTime.UtcNow; }
		}

		public decimal? ChangeRequestIndex
		{
			get { return Change_Request_Index; }
			set { Change_Request_Index = value; }
		}

		public decimal? Sequence
		{
			get { return _Sequence; }
			set { _Sequence = value; _Modified = DateTime.UtcNow; }
		}

		public string Contract
		{
			get { return _Contract; }
			set { if (value?.Length > 16) { throw new ArgumentOutOfRangeException("Contract", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Contract.Length cannot be greater than 16."); } _Contract = value; _Modified = DateTime.UtcNow; }
		}

		[JsonIgnore]
		public string Contract_Item
		{
			get { return _Contract_Item; }
			set { if (value?.Length > 15) { throw new ArgumentOutOfRangeException("Contract_Item", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Contract_Item.Length cannot be greater than 15."); } _Contract_Item = value; _Modified = DateTime.UtcNow; }
		}
		public string ContractItem
		{
			get { return Contract_Item; }
			set { Contract_Item = value; }
		}

		public string Job
		{
			get { return _Job; }
			set { if (value?.Length > 15) { throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Job.Length cannot be greater than 15."); } _Job = value; _Modified = DateTime.UtcNow; }
		}

		public string Extra
		{
			get { return _Extra; }
			set { if (value?.Length > 15) { throw new ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Extra.Length cannot be greater than 15."); } _Extra = value; _Modified = DateTime.UtcNow; }
		}

		public string Category
		{
			get { return _Category; }
			set { if (value?.Length > 13) { throw new ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Category.Length cannot be greater than 13."); } _Category = value; _Modified = DateTime.UtcNow; }
		}

		[JsonIgnore]
		public string Cost_Code
		{
			get { return _Cost_Code; }
			set { if (value?.Length > 17) { throw new ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Cost_Code.Length cannot be greater than 17."); } _Cost_Code = value; _Modified = DateTime.UtcNow; }
		}
		public string CostCode
		{
			get { return Cost_Code; }
			set { Cost_Code = value; }
		}

		public decimal? Cost
		{
			get { return _Cost; }
			set { _Cost = value; _Modified = DateTime.UtcNow; }
		}

		public decimal? Price
		{
			get { return _Price; }
			set { _Price = value; _Modified = DateTime.UtcNow; }
		}

		public decimal? Unit_Cost
		{
			get { return _Unit_Cost; }
			set { _Unit_Cost = value; _Modified = DateTime.UtcNow; }
		}

		public decimal? Unit_Price
		{
			get { return _Unit_Price; }
			set { _Unit_Price = value; _Modified = DateTime.UtcNow; }
		}

		[JsonIgnore]
		public bool? Unit_Price_CI
		{
			get { return _Unit_Price_CI; }
			set { _Unit_Price_CI = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UnitPriceCI
		{
			get { return Unit_Price_CI; }
			set { Unit_Price_CI = value; }
		}

		[JsonIgnore]
		public string Spec_Section
		{
			get { return _Spec_Section; }
			set { if (value?.Length > 20) { throw new ArgumentOutOfRangeException("Spec_Section", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Spec_Section.Length cannot be greater than 20."); } _Spec_Section = value; _Modified = DateTime.UtcNow; }
		}
		public string SpecSection
		{
			get { return Spec_Section; }
			set { Spec_Section = value; }
		}

		[JsonIgnore]
		public string Item_Number
		{
			get { return _Item_Number; }
			set { if (value?.Length > 17) { throw new ArgumentOutOfRangeException("Item_Number", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Item_Number.Length cannot be greater than 17."); } _Item_Number = value; _Modified = DateTime.UtcNow; }
		}
		public string ItemNumber
		{
			get { return Item_Number; }
			set { Item_Number = value; }
		}

		public string Description
		{
			get { return _Description; }
			set { if (value?.Length > 1005) { throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Description.Length cannot be greater than 1005."); } _Description = value; _Modified = DateTime.UtcNow; }
		}

		public string Type
		{
			get { return _Type; }
			set { if (value?.Length > 25) { throw new ArgumentOutOfRangeException("Type", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Type.Length cannot be greater than 25."); } _Type = value; _Modified = DateTime.UtcNow; }
		}

		public DateTime? Date
		{
			get { return _Date; }
			set { _Date = value; _Modified = DateTime.UtcNow; }
		}

		public decimal? Quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; _Modified = DateTime.UtcNow; }
		}

		[JsonIgnore]
		public string Unit_Of_Measure
		{
			get { return _Unit_Of_Measure; }
			set { if (value?.Length > 25) { throw new ArgumentOutOfRangeException("Unit_Of_Measure", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Unit_Of_Measure.Length cannot be greater than 25."); } _Unit_Of_Measure = value; _Modified = DateTime.UtcNow; }
		}
		public string UnitOfMeasure
		{
			get { return Unit_Of_Measure; }
			set { Unit_Of_Measure = value; }
		}

		[JsonIgnore]
		public decimal? Production_Units
		{
			get { return _Production_Units; }
			set { _Production_Units = value; _Modified = DateTime.UtcNow; }
		}
		public decimal? ProductionUnits
		{
			get { return Production_Units; }
			set { Production_Units = value; }
		}

		[JsonIgnore]
		public string Production_Unit_Descript
		{
			get { return _Production_Unit_Descript; }
			set { if (value?.Length > 11) { throw new ArgumentOutOfRangeException("Production_Unit_Descript", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Production_Unit_Descript.Length cannot be greater than 11."); } _Production_Unit_Descript = value; _Modified = DateTime.UtcNow; }
		}
		public string ProductionUnitDescript
		{
			get { return Production_Unit_Descript; }
			set { Production_Unit_Descript = value; }
		}

		[JsonIgnore]
		public DateTime? Requested_Date
		{
			get { return _Requested_Date; }
			set { _Requested_Date = value; _Modified = DateTime.UtcNow; }
		}
		public DateTime? RequestedDate
		{
			get { return Requested_Date; }
			set { Requested_Date = value; }
		}

		[JsonIgnore]
		public DateTime? Response_Due_Date
		{
			get { return _Response_Due_Date; }
			set { _Response_Due_Date = value; _Modified = DateTime.UtcNow; }
		}
		public DateTime? ResponseDueDate
		{
			get { return Response_Due_Date; }
			set { Response_Due_Date = value; }
		}

		[JsonIgnore]
		public string Reference_Number
		{
			get { return _Reference_Number; }
			set { if (value?.Length > 17) { throw new ArgumentOutOfRangeException("Reference_Number", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Reference_Number.Length cannot be greater than 17."); } _Reference_Number = value; _Modified = DateTime.UtcNow; }
		}
		public string ReferenceNumber
		{
			get { return Reference_Number; }
			set { Reference_Number = value; }
		}

		[JsonIgnore]
		public DateTime? Price_Date
		{
			get { return _Price_Date; }
			set { _Price_Date = value; _Modified = DateTime.UtcNow; }
		}
		public DateTime? PriceDate
		{
			get { return Price_Date; }
			set { Price_Date = value; }
		}

		[JsonIgnore]
		public decimal? Vendor_Price
		{
			get { return _Vendor_Price; }
			set { _Vendor_Price = value; _Modified = DateTime.UtcNow; }
		}
		public decimal? VendorPrice
		{
			get { return Vendor_Price; }
			set { Vendor_Price = value; }
		}

		[JsonIgnore]
		public DateTime? Received_From_Vendor_On
		{
			get { return _Received_From_Vendor_On; }
			set { _Received_From_Vendor_On = value; _Modified = DateTime.UtcNow; }
		}
		public DateTime? ReceivedFromVendorOn
		{
			get { return Received_From_Vendor_On; }
			set { Received_From_Vendor_On = value; }
		}

		[JsonIgnore]
		public string Schedule_Impact
		{
			get { return _Schedule_Impact; }
			set { if (value?.Length > 25) { throw new ArgumentOutOfRangeException("Schedule_Impact", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Schedule_Impact.Length cannot be greater than 25."); } _Schedule_Impact = value; _Modified = DateTime.UtcNow; }
		}
		public string ScheduleImpact
		{
			get { return Schedule_Impact; }
			set { Schedule_Impact = value; }
		}

		[JsonIgnore]
		public bool? No_Impact
		{
			get { return _No_Impact; }
			set { _No_Impact = value; _Modified = DateTime.UtcNow; }
		}
		public bool? NoImpact
		{
			get { return No_Impact; }
			set { No_Impact = value; }
		}

		public string Vendor
		{
			get { return _Vendor; }
			set { if (value?.Length > 15) { throw new ArgumentOutOfRangeException("Vendor", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Vendor.Length cannot be greater than 15."); } _Vendor = value; _Modified = DateTime.UtcNow; }
		}

		[JsonIgnore]
		public string Vendor_Contact
		{
			get { return _Vendor_Contact; }
			set { if (value?.Length > 69) { throw new ArgumentOutOfRangeException("Vendor_Contact", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Vendor_Contact.Length cannot be greater than 69."); } _Vendor_Contact = value; _Modified = DateTime.UtcNow; }
		}
		public string VendorContact
		{
			get { return Vendor_Contact; }
			set { Vendor_Contact = value; }
		}

		[JsonIgnore]
		public string Vendor_Contact_ID
		{
			get { return _Vendor_Contact_ID; }
			set { if (value?.Length > 41) { throw new ArgumentOutOfRangeException("Vendor_Contact_ID", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Vendor_Contact_ID.Length cannot be greater than 41."); } _Vendor_Contact_ID = value; _Modified = DateTime.UtcNow; }
		}
		public string VendorContactID
		{
			get { return Vendor_Contact_ID; }
			set { Vendor_Contact_ID = value; }
		}

		public string Commitment
		{
			get { return _Commitment; }
			set { if (value?.Length > 17) { throw new ArgumentOutOfRangeException("Commitment", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Commitment.Length cannot be greater than 17."); } _Commitment = value; _Modified = DateTime.UtcNow; }
		}

		public string Comments
		{
			get { return _Comments; }
			set { if (value?.Length > 1005) { throw new ArgumentOutOfRangeException("Comments", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Comments.Length cannot be greater than 1005."); } _Comments = value; _Modified = DateTime.UtcNow; }
		}

		[JsonIgnore]
		public bool? Cd_Misc
		{
			get { return _Cd_Misc; }
			set { _Cd_Misc = value; _Modified = DateTime.UtcNow; }
		}
		public bool? CdMisc
		{
			get { return Cd_Misc; }
			set { Cd_Misc = value; }
		}

		[JsonIgnore]
		public DateTime? Cd_Misc_Date
		{
			get { return _Cd_Misc_Date; }
			set { _Cd_Misc_Date = value; _Modified = DateTime.UtcNow; }
		}
		public DateTime? CdMiscDate
		{
			get { return Cd_Misc_Date; }
			set { Cd_Misc_Date = value; }
		}

		[JsonIgnore]
		public string Cd_Misc_Text
		{
			get { return _Cd_Misc_Text; }
			set { if (value?.Length > 105) { throw new ArgumentOutOfRangeException("Cd_Misc_Text", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Cd_Misc_Text.Length cannot be greater than 105."); } _Cd_Misc_Text = value; _Modified = DateTime.UtcNow; }
		}
		public string CdMiscText
		{
			get { return Cd_Misc_Text; }
			set { Cd_Misc_Text = value; }
		}

		[JsonIgnore]
		public string Cd_Misc_List
		{
			get { return _Cd_Misc_List; }
			set { if (value?.Length > 25) { throw new ArgumentOutOfRangeException("Cd_Misc_List", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Cd_Misc_List.Length cannot be greater than 25."); } _Cd_Misc_List = value; _Modified = DateTime.UtcNow; }
		}
		public string CdMiscList
		{
			get { return Cd_Misc_List; }
			set { Cd_Misc_List = value; }
		}

		[JsonIgnore]
		public decimal? Cd_Misc_Amount
		{
			get { return _Cd_Misc_Amount; }
			set { _Cd_Misc_Amount = value; _Modified = DateTime.UtcNow; }
		}
		public decimal? CdMiscAmount
		{
			get { return Cd_Misc_Amount; }
			set { Cd_Misc_Amount = value; }
		}

		[JsonIgnore]
		public string Cd_Misc_Contact
		{
			get { return _Cd_Misc_Contact; }
			set { if (value?.Length > 69) { throw new ArgumentOutOfRangeException("Cd_Misc_Contact", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Cd_Misc_Contact.Length cannot be greater than 69."); } _Cd_Misc_Contact = value; _Modified = DateTime.UtcNow; }
		}
		public string CdMiscContact
		{
			get { return Cd_Misc_Contact; }
			set { Cd_Misc_Contact = value; }
		}

		[JsonIgnore]
		public string Cd_Misc_Contact_ID
		{
			get { return _Cd_Misc_Contact_ID; }
			set { if (value?.Length > 41) { throw new ArgumentOutOfRangeException("Cd_Misc_Contact_ID", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Cd_Misc_Contact_ID.Length cannot be greater than 41."); } _Cd_Misc_Contact_ID = value; _Modified = DateTime.UtcNow; }
		}
		public string CdMiscContactID
		{
			get { return Cd_Misc_Contact_ID; }
			set { Cd_Misc_Contact_ID = value; }
		}

		[JsonIgnore]
		public bool? User_Amt
		{
			get { return _User_Amt; }
			set { _User_Amt = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UserAmt
		{
			get { return User_Amt; }
			set { User_Amt = value; }
		}

		[JsonIgnore]
		public bool? User_Cost_Amt
		{
			get { return _User_Cost_Amt; }
			set { _User_Cost_Amt = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UserCostAmt
		{
			get { return User_Cost_Amt; }
			set { User_Cost_Amt = value; }
		}

		[JsonIgnore]
		public string Commitment_CO
		{
			get { return _Commitment_CO; }
			set { if (value?.Length > 17) { throw new ArgumentOutOfRangeException("Commitment_CO", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Commitment_CO.Length cannot be greater than 17."); } _Commitment_CO = value; _Modified = DateTime.UtcNow; }
		}
		public string CommitmentCO
		{
			get { return Commitment_CO; }
			set { Commitment_CO = value; }
		}

		[JsonIgnore]
		public decimal? Commitment_CO_Index
		{
			get { return _Commitment_CO_Index; }
			set { _Commitment_CO_Index = value; _Modified = DateTime.UtcNow; }
		}
		public decimal? CommitmentCOIndex
		{
			get { return Commitment_CO_Index; }
			set { Commitment_CO_Index = value; }
		}

		[JsonIgnore]
		public decimal? Commitment_CO_Detail_Index
		{
			get { return _Commitment_CO_Detail_Index; }
			set { _Commitment_CO_Detail_Index = value; _Modified = DateTime.UtcNow; }
		}
		public decimal? CommitmentCODetailIndex
		{
			get { return Commitment_CO_Detail_Index; }
			set { Commitment_CO_Detail_Index = value; }
		}

		[JsonIgnore]
		public string Phase_Code__Item
		{
			get { return _Phase_Code__Item; }
			set { if (value?.Length > 42) { throw new ArgumentOutOfRangeException("Phase_Code__Item", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Phase_Code__Item.Length cannot be greater than 42."); } _Phase_Code__Item = value; _Modified = DateTime.UtcNow; }
		}
		public string PhaseCodeItem
		{
			get { return Phase_Code__Item; }
			set { Phase_Code__Item = value; }
		}

		[JsonIgnore]
		public string Operator_Stamp
		{
			get { return _Operator_Stamp; }
			set { if (value?.Length > 25) { throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Operator_Stamp.Length cannot be greater than 25."); } _Operator_Stamp = value; _Modified = DateTime.UtcNow; }
		}
		public string OperatorStamp
		{
			get { return Operator_Stamp; }
			set { Operator_Stamp = value; }
		}

		[JsonIgnore]
		public DateTime? Date_Stamp
		{
			get { return _Date_Stamp; }
			set { _Date_Stamp = value; _Modified = DateTime.UtcNow; }
		}
		public DateTime? DateStamp
		{
			get { return Date_Stamp; }
			set { Date_Stamp = value; }
		}

		[JsonIgnore]
		public TimeSpan? Time_Stamp
		{
			get { return _Time_Stamp; }
			set { _Time_Stamp = value; _Modified = DateTime.UtcNow; }
		}
		public TimeSpan? TimeStamp
		{
			get { return Time_Stamp; }
			set { Time_Stamp = value; }
		}

		public string Row_ID
		{
			get { return _Row_ID; }
			set { if (value?.Length > 41) { throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Row_ID.Length cannot be greater than 41."); } _Row_ID = value; _Modified = DateTime.UtcNow; }
		}

		public string Row_Version
		{
			get { return _Row_Version; }
			set { if (value?.Length > 25) { throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Row_Version.Length cannot be greater than 25."); } _Row_Version = value; _Modified = DateTime.UtcNow; }
		}

		public string[] SQLColumnNamesList
		{
			get { return SQLColumnNames; }
		}

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
				case "ChangeRequestDetailIndex": return "Change_Request_Detail_Index";
				case "ChangeRequestIndex": return "Change_Request_Index";
				case "ContractItem": return "Contract_Item";
				case "CostCode": return "Cost_Code";
				case "UnitPriceCI": return "Unit_Price_CI";
				case "SpecSection": return "Spec_Section";
				case "ItemNumber": return "Item_Number";
				case "UnitOfMeasure": return "Unit_Of_Measure";
				case "ProductionUnits": return "Production_Units";
				case "ProductionUnitDescript": return "Production_Unit_Descript";
				case "RequestedDate": return "Requested_Date";
				case "ResponseDueDate": return "Response_Due_Date";
				case "ReferenceNumber": return "Reference_Number";
				case "PriceDate": return "Price_Date";
				case "VendorPrice": return "Vendor_Price";
				case "ReceivedFromVendorOn": return "Received_From_Vendor_On";
				case "ScheduleImpact": return "Schedule_Impact";
				case "NoImpact": return "No_Impact";
				case "VendorContact": return "Vendor_Contact";
				case "VendorContactID": return "Vendor_Contact_ID";
				case "CdMisc": return "Cd_Misc";
				case "CdMiscDate": return "Cd_Misc_Date";
				case "CdMiscText": return "Cd_Misc_Text";
				case "CdMiscList": return "Cd_Misc_List";
				case "CdMiscAmount": return "Cd_Misc_Amount";
				case "CdMiscContact": return "Cd_Misc_Contact";
				case "CdMiscContactID": return "Cd_Misc_Contact_ID";
				case "UserAmt": return "User_Amt";
				case "UserCostAmt": return "User_Cost_Amt";
				case "CommitmentCO": return "Commitment_CO";
				case "CommitmentCOIndex": return "Commitment_CO_Index";
				case "CommitmentCODetailIndex": return "Commitment_CO_Detail_Index";
				case "PhaseCodeItem": return "Phase_Code__Item";
				case "OperatorStamp": return "Operator_Stamp";
				case "DateStamp": return "Date_Stamp";
				case "TimeStamp": return "Time_Stamp";
				default: return mobilePropertyName;
			}
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			switch (GetSQLColumnNameFromMobilePropertyName(mobilePropertyName))
			{
				case "Row_ID":
				case "Change_Request_Detail_Index":
				case "Change_Request_Index":
				case "Sequence":
					return true;
				default:
					return false;
			}
		}

		#region Read Functions
		public static void Read(Sage.SQL.Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Change_Request_Detail_Index = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Change_Request_Index = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Sequence = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Contract = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Contract_Item = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Job = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Extra = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cost_Code = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cost = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Price = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Unit_Cost = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Unit_Price = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Unit_Price_CI = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Spec_Section = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Item_Number = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Type = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Quantity = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Unit_Of_Measure = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Production_Units = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Production_Unit_Descript = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Requested_Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Response_Due_Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Reference_Number = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Price_Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Vendor_Price = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Received_From_Vendor_On = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Schedule_Impact = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.No_Impact = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Vendor = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Vendor_Contact = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Vendor_Contact_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Commitment = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Comments = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cd_Misc = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Cd_Misc_Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Cd_Misc_Text = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cd_Misc_List = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cd_Misc_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Cd_Misc_Contact = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cd_Misc_Contact_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.User_Amt = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.User_Cost_Amt = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Commitment_CO = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Commitment_CO_Index = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Commitment_CO_Detail_Index = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Phase_Code__Item = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Operator_Stamp = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Date_Stamp = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Time_Stamp = reader.IsDBNull(columnIndex) ? (TimeSpan?)null : reader.GetTimespan(columnIndex);
			columnIndex++;
			item.Row_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Row_Version = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;

			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Sage.SQL.Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Sage.SQL.Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add((PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKey)item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(Sage.SQL.Reader reader, List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		#endregion

		#region Column Casting
		private static object[] CastColumn(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns column, object[] values)
		{
			List<object> castValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns.Change_Request_Detail_Index:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns.Change_Request_Index:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns.Sequence:
						castValues.Add(Convert.ToDecimal(value));
						break;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns.Row_ID:
						castValues.Add(Convert.ToString(value));
						break;
					default:
						castValues.Add(value);
						break;
				}
			}
			return castValues.ToArray();
		}

		private static object[] CastColumn(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns column, object[] values)
		{
			List<object> castValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns._Id:
						castValues.Add(Guid.Parse(value.ToString()));
						break;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Change_Request_Detail_Index:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Change_Request_Index:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Sequence:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cost:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Price:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Unit_Cost:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Unit_Price:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Quantity:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Production_Units:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Vendor_Price:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Amount:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Commitment_CO_Index:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Commitment_CO_Detail_Index:
						castValues.Add(Convert.ToDecimal(value));
						break;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Contract:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Contract_Item:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Job:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Extra:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Category:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cost_Code:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Spec_Section:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Item_Number:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Description:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Type:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Unit_Of_Measure:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Production_Unit_Descript:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Reference_Number:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Schedule_Impact:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Vendor:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Vendor_Contact:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Vendor_Contact_ID:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Commitment:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Comments:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Text:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_List:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Contact:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Contact_ID:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Commitment_CO:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Phase_Code__Item:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Operator_Stamp:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Row_ID:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Row_Version:
						castValues.Add(Convert.ToString(value));
						break;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Unit_Price_CI:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.No_Impact:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.User_Amt:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.User_Cost_Amt:
						castValues.Add(Convert.ToBoolean(value));
						break;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Date:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Requested_Date:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Response_Due_Date:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Price_Date:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Received_From_Vendor_On:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Cd_Misc_Date:
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Date_Stamp:
						castValues.Add(Convert.ToDateTime(value));
						break;
					case PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns.Time_Stamp:
						castValues.Add(TimeSpan.Parse(value.ToString()));
						break;
					default:
						castValues.Add(value);
						break;
				}
			}
			return castValues.ToArray();
		}
		#endregion

		#region Select Functions
		/// <summary>
		/// Selects all Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View records
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <remarks>This function maps to the SQL Stored Procedure [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦S]</remarks>
		/// <returns>An enumerable of all Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entities.</returns>

		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer results = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer();

			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦S]"))
				{
					if (reader.HasRows == true)
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
					}
				}
			}

			results._Dirty = false;
			return results;
		}

		/// <summary>
		/// Selects all Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View records
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <remarks>This function maps to the SQL Stored Procedure [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦S]</remarks>
		/// <returns>An enumerable of all Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entities.</returns>

		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> results = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>();

			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦S]"))
				{
					if (reader.HasRows == true)
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
					}
				}
			}

			return results;
		}
		#endregion

		#region SelectOne(s) By Primary Key(s)
		/// <summary>
		/// Selects a single Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View record
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="id">The GUID of the item being selected</param>
		/// <remarks>This function maps to the SQL Stored Procedure [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦_Id]</remarks>
		/// <returns>A single Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entity.</returns>		

		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦_Id]"))
				{
					if (reader.HasRows == true)
					{
						if (reader.Read() == true)
						{
							PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View result = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View();
							PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, result);
							return result;
						}
					}
				}
			}
			return null;
		}
		#endregion

		#region PrimaryKeyContainer Select By Indexes
		/// <summary>
		/// Selects Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View records
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="Change_Request_Index">The Change_Request_Index for this selection</param>
		/// <remarks>This function maps to the SQL Stored Procedure [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Change_Request_Index]</remarks>
		/// <returns>An enumerable of one or more Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entities.</returns>

		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer Select_By_Change_Request_Index(Sage.SQL.Transaction transaction, decimal? Change_Request_Index, int skip = 0, int take = int.MaxValue)
		{
			PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer results = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer();

			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Index", Change_Request_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Change_Request_Index]"))
				{
					if (reader.HasRows == true)
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
					}
				}

			}

			return results;
		}

		/// <summary>
		/// Selects Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View records
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="Sequence">The Sequence for this selection</param>
		/// <remarks>This function maps to the SQL Stored Procedure [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Sequence]</remarks>
		/// <returns>An enumerable of one or more Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entities.</returns>

		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer Select_By_Sequence(Sage.SQL.Transaction transaction, decimal? Sequence, int skip = 0, int take = int.MaxValue)
		{
			PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer results = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer();

			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sequence", Sequence);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Sequence]"))
				{
					if (reader.HasRows == true)
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
					}
				}

			}

			return results;
		}

		/// <summary>
		/// Selects a single Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View record
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="Row_ID">The Row_ID for this selection</param>
		/// <remarks>This function maps to the SQL Stored Procedure [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Row_ID]</remarks>
		/// <returns>A single Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entity.</returns>

		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
		{

			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Row_ID]"))
				{
					if (reader.HasRows == true)
					{
						reader.Read();
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View output = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View();
						Read(reader, output);
						return output;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Selects a single Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View record
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="Change_Request_Detail_Index">The Change_Request_Detail_Index for this selection</param>
		/// <remarks>This function maps to the SQL Stored Procedure [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Change_Request_Detail_Index]</remarks>
		/// <returns>A single Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entity.</returns>

		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View SelectOne_By_Change_Request_Detail_Index(Sage.SQL.Transaction transaction, decimal? Change_Request_Detail_Index)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Detail_Index", Change_Request_Detail_Index);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Change_Request_Detail_Index]"))
				{
					if (reader.HasRows == true)
					{
						reader.Read();
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View output = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View();
						Read(reader, output);
						return output;
					}
				}
				return null;
			}
		}
		#endregion

		#region List Select By Indexes
		/// <summary>
		/// Selects Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View records
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="Change_Request_Index">The Change_Request_Index for this selection</param>
		/// <remarks>This function maps to the SQL Stored Procedure [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Change_Request_Index]</remarks>
		/// <returns>An enumerable of one or more Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entities.</returns>

		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> SelectList_By_Change_Request_Index(Sage.SQL.Transaction transaction,
			decimal? Change_Request_Index, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> results = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>();

			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Index", Change_Request_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Change_Request_Index]"))
				{
					if (reader.HasRows == true)
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
					}
				}

			}

			return results;
		}

		/// <summary>
		/// Selects Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View records
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="Sequence">The Sequence for this selection</param>
		/// <remarks>This function maps to the SQL Stored Procedure [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Sequence]</remarks>
		/// <returns>An enumerable of one or more Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entities.</returns>

		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> SelectList_By_Sequence(Sage.SQL.Transaction transaction,
			decimal? Sequence, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> results = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>();

			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sequence", Sequence);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦Sequence]"))
				{
					if (reader.HasRows == true)
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
					}
				}

			}

			return results;
		}
		#endregion

		#region Arbitrary WhereTerms
		/// <summary>
		/// Executes an arbitrary PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms and PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms select
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="whereTerms">The PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms entity containing the select criteria</param>
		/// <param name="orderBy">The PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms entity containing the select's order</param>
		/// <returns>An enumerable of all matching Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entities.</returns>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms whereTerms, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms orderBy)
		{
			PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer results = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool orderByPaging = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
				whereTerms.BindParameters(command);
				string sqlDateNow = string.Empty;
				if(whereTerms.NeedsDateNow())
				{
					sqlDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string selectCount = string.Empty;
				//If we are going to do paging, we also need the total row count.
				if (orderByPaging == true)
				{
					selectCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View] {0};", whereTerms.ToString());
				}
				string sql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View] {0} {1};\r\nEXEC [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦_Ids] @_Ids;", whereTerms.ToString(), orderBy.ToString(), sqlDateNow, selectCount);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if (orderByPaging == true)
					{
						//If we are going to do paging, the first result set has the total row count.
						if (reader.HasRows == true)
						{
							if (reader.Read() == true)
							{
								orderBy.TotalRowCount = reader.GetInt64(0);
							}
						}
						//Move to the next result set, the result set with the actual data for the page.
						if (reader.NextResult() == true)
						{
							if (reader.HasRows == true)
							{
								PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
							}
						}
					}
					else
					{
						//If we aren't doing paging, just read the data.
						if (reader.HasRows == true)
						{
							PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
						}
						//Also Set the TotalRowCount
						orderBy.TotalRowCount = results.Count;
					}
				}
			}
			return results;
		}

		/// <summary>
		/// Executes an arbitrary PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms and PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms select
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="whereTerms">The PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms entity containing the select criteria</param>
		/// <param name="orderBy">The PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms entity containing the select's order</param>
		/// <returns>An enumerable of all matching Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entities.</returns>
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms whereTerms, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms orderBy)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View> results = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool orderByPaging = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
				whereTerms.BindParameters(command);
				string sqlDateNow = string.Empty;
				if(whereTerms.NeedsDateNow())
				{
					sqlDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string selectCount = string.Empty;
				//If we are going to do paging, we also need the total row count.
				if (orderByPaging == true)
				{
					selectCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View] {0};", whereTerms.ToString());
				}
				string sql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View] {0} {1};\r\nEXEC [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View¦B¦_Ids] @_Ids;", whereTerms.ToString(), orderBy.ToString(), sqlDateNow, selectCount);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if (orderByPaging == true)
					{
						//If we are going to do paging, the first result set has the total row count.
						if (reader.HasRows == true)
						{
							if (reader.Read() == true)
							{
								orderBy.TotalRowCount = reader.GetInt64(0);
							}
						}
						//Move to the next result set, the result set with the actual data for the page.
						if (reader.NextResult() == true)
						{
							if (reader.HasRows == true)
							{
								PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
							}
						}
					}
					else
					{
						//If we aren't doing paging, just read the data.
						if (reader.HasRows == true)
						{
							PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.Read(reader, results);
						}
						//Also Set the TotalRowCount
						orderBy.TotalRowCount = results.Count;
					}
				}
			}
			return results;
		}

		/// <summary>
		/// Executes an arbitrary PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms and PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms select
		/// </summary>
		/// <param name="transaction">The transaction used in the selection</param>
		/// <param name="whereTerms">The PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms entity containing the select criteria</param>
		/// <param name="orderBy">The PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms entity containing the select's order</param>
		/// <returns>An enumerable of all matching Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View entities.</returns>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms whereTerms, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms();
				orderBy.Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}
		#endregion
		#region Grid Search Select
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GridSearch(Sage.SQL.Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms whereTerms, Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.OrderByTerms orderBy, List<Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns> searchColumns, string criteria)
		{
			//Parse Criteria
			Regex parser = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			List<string> terms = parser.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			//Build Search Columns
			PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms orTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach(var column in searchColumns)
			{
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms perTermWhere = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach(var term in terms.Where(x => !string.IsNullOrEmpty(x)))
				{
					perTermWhere.Add(column, Sage.SQL.ComparisonOperator.Contains, term);
				}
				orTerms.Add(perTermWhere);
			}
			//Include the Search Columns and the custom whereTerms.
			PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms masterWhere = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms(Sage.SQL.DyadicOperator.And);
			if(whereTerms != null && whereTerms.ToString().Length > 0)
			{
				masterWhere.Add(whereTerms);
			}
			if(searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x)))
			{
				masterWhere.Add(orTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, masterWhere, orderBy);
		}
		#endregion

		#region Get Single Column Functions
		/// <summary>
		/// Retrieves the _Id for a Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View record based upon its Row_ID
		/// </summary>
		/// <remarks>If multiple records match the Row_ID, just the first _Id is returned.</remarks>

		public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View] WHERE [Row_ID] = @Row_ID;");
			}
		}
		#endregion

		#region Aggregate Selects
		/// <summary>
		/// Selects the number of Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View rows that match the provided criteria.
		/// </summary>
		/// <param name="transaction">The transaction used in the selection.</param>
		/// <param name="whereTerms">The WHERE criteria of the selection.</param>
		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms();
				}
				whereTerms.BindParameters(command);
				string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View] {0};", whereTerms.ToString());
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql);
			}
		}
		#endregion

		#region Aggregate Selects
		/// <summary>
		/// Selects true if any Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View rows that match the provided criteria exist.
		/// </summary>
		/// <param name="transaction">The transaction used in the selection.</param>
		/// <param name="whereTerms">The WHERE criteria of the selection.</param>
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.WhereTerms();
				}
				whereTerms.BindParameters(command);
				string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms.ToString());
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}
		#endregion
	}

}
