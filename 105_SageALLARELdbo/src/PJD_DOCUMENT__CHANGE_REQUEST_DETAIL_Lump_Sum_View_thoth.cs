namespace Sage.ALLAREL.dbo
{
	using Linq = System.Linq.Expressions;
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization.Json;
	using System.Runtime.Versioning;
	using System.Security.Principal;
	using System.Xml.Serialization;
	using Newtonsoft.Json;
	using Sage.SQL;
	using Sage.PersistentStorage.Interfaces;
	
    /// <summary>
    /// This class provides full access to all columns, internal data and metadata on the SQL '[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View]' table.
    /// </summary>
	public partial class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View : GuidRecord, IPOCOCommon
	{
        /// <summary>
        /// Enhanced version of List&lt;PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View&gt;, which includes the TotalRowCount property.
        /// </summary>
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public partial class EnhancedList
		{
			public long TotalRowCount { get; set; }
			
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
        
			public void Clear() { list.Clear(); }
			public bool Contains(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { return list.Contains(item); }
			public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View[] array) { list.CopyTo(array); }
			public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View[] array, Int32 arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(Int32 index, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View[] array, Int32 arrayIndex, Int32 count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.Exists(match); }
			public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View Find(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.Find(match); }
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> FindAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindAll(match); }
			public Int32 FindIndex(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindIndex(match); }
			public Int32 FindIndex(Int32 startIndex, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindIndex(startIndex, match); }
			public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindIndex(startIndex, count, match); }
			public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View FindLast(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindLast(match); }
			public Int32 FindLastIndex(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindLastIndex(match); }
			public Int32 FindLastIndex(Int32 startIndex, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindLastIndex(startIndex, match); }
			public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> action) { list.ForEach(action); }
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { return list.IndexOf(item); }
			public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, Int32 index) { return list.IndexOf(item, index); }
			public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, Int32 index, Int32 count) { return list.IndexOf(item, index, count); }
			public void Insert(Int32 index, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { list.Insert(index, item); }
			public void InsertRange(Int32 index, IEnumerable<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { return list.LastIndexOf(item); }
			public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, Int32 index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, Int32 index, Int32 count) { return list.LastIndexOf(item, index, count); }
			public bool Remove(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { return list.Remove(item); }
			public Int32 RemoveAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(Int32 index, Int32 count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> comparison) { list.Sort(comparison); }

			public void Sort(IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> comparer) { list.Sort(comparer); }
			public void Sort(Int32 index, Int32 count, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> comparer) { list.Sort(index, count, comparer); }
			public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.TrueForAll(match); }

			public static implicit operator List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>(EnhancedList eList)
			{
				return eList.list;
			}
		}
		
	    public partial class ColumnInformation
        {
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return ColumnInformation.GetFromEnum((SQLColumns) Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View._Id;
                    case SQLColumns._RowVersion:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View._RowVersion;
                    case SQLColumns.Change_Request_Detail_Index:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Change_Request_Detail_Index;
                    case SQLColumns.Change_Request_Index:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Change_Request_Index;
                    case SQLColumns.Sequence:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Sequence;
                    case SQLColumns.Contract:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Contract;
                    case SQLColumns.Contract_Item:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Contract_Item;
                    case SQLColumns.Extra:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Extra;
                    case SQLColumns.Cost_Code:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Cost_Code;
                    case SQLColumns.Spec_Section:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Spec_Section;
                    case SQLColumns.Item_Number:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Item_Number;
                    case SQLColumns.Description:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Description;
                    case SQLColumns.Type:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Type;
                    case SQLColumns.Date:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Date;
                    case SQLColumns.Quantity:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Quantity;
                    case SQLColumns.Unit_Of_Measure:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Unit_Of_Measure;
                    case SQLColumns.Production_Units:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Production_Units;
                    case SQLColumns.Production_Unit_Descript:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Production_Unit_Descript;
                    case SQLColumns.Labor_Category:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Labor_Category;
                    case SQLColumns.Labor_Quantity:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Labor_Quantity;
                    case SQLColumns.Labor_Unit_Of_Measure:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Labor_Unit_Of_Measure;
                    case SQLColumns.Labor_Price_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Labor_Price_Per_Unit;
                    case SQLColumns.Labor_Price:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Labor_Price;
                    case SQLColumns.Labor_Cost_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Labor_Cost_Per_Unit;
                    case SQLColumns.Labor_Cost:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Labor_Cost;
                    case SQLColumns.Material_Category:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Material_Category;
                    case SQLColumns.Material_Quantity:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Material_Quantity;
                    case SQLColumns.Material_Unit_Of_Measure:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Material_Unit_Of_Measure;
                    case SQLColumns.Material_Price_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Material_Price_Per_Unit;
                    case SQLColumns.Material_Price:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Material_Price;
                    case SQLColumns.Material_Cost_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Material_Cost_Per_Unit;
                    case SQLColumns.Material_Cost:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Material_Cost;
                    case SQLColumns.Equipment_Category:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Equipment_Category;
                    case SQLColumns.Equipment_Quantity:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Equipment_Quantity;
                    case SQLColumns.Equipment_Unit_Of_Measure:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Equipment_Unit_Of_Measure;
                    case SQLColumns.Equipment_Price_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Equipment_Price_Per_Unit;
                    case SQLColumns.Equipment_Price:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Equipment_Price;
                    case SQLColumns.Equipment_Cost_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Equipment_Cost_Per_Unit;
                    case SQLColumns.Equipment_Cost:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Equipment_Cost;
                    case SQLColumns.Subcontract_Category:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Subcontract_Category;
                    case SQLColumns.Subcontract_Quantity:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Subcontract_Quantity;
                    case SQLColumns.Subcontract_Unit_Of_Measure:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Subcontract_Unit_Of_Measure;
                    case SQLColumns.Subcontract_PriceUnit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Subcontract_PriceUnit;
                    case SQLColumns.Subcontract_Price:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Subcontract_Price;
                    case SQLColumns.Subcontract_Cost_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Subcontract_Cost_Per_Unit;
                    case SQLColumns.Subcontract_Cost:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Subcontract_Cost;
                    case SQLColumns.Other_Category:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Other_Category;
                    case SQLColumns.Other_Quantity:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Other_Quantity;
                    case SQLColumns.Other_Unit_Of_Measure:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Other_Unit_Of_Measure;
                    case SQLColumns.Other_Price_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Other_Price_Per_Unit;
                    case SQLColumns.Other_Price:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Other_Price;
                    case SQLColumns.Other_Cost_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Other_Cost_Per_Unit;
                    case SQLColumns.Other_Cost:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Other_Cost;
                    case SQLColumns.Overhead_Category:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Overhead_Category;
                    case SQLColumns.Overhead_Quantity:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Overhead_Quantity;
                    case SQLColumns.Overhead_Unit_Of_Measure:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Overhead_Unit_Of_Measure;
                    case SQLColumns.Overhead_Price_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Overhead_Price_Per_Unit;
                    case SQLColumns.Overhead_Price:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Overhead_Price;
                    case SQLColumns.Overhead_Cost_Per_Unit:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Overhead_Cost_Per_Unit;
                    case SQLColumns.Overhead_Cost:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Overhead_Cost;
                    case SQLColumns.Total_Price:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Total_Price;
                    case SQLColumns.Total_Cost:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Total_Cost;
                    case SQLColumns.Requested_Date:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Requested_Date;
                    case SQLColumns.Response_Due_Date:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Response_Due_Date;
                    case SQLColumns.Reference_Number:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Reference_Number;
                    case SQLColumns.Price_Date:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Price_Date;
                    case SQLColumns.Vendor_Price:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Vendor_Price;
                    case SQLColumns.Received_From_Vendor_On:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Received_From_Vendor_On;
                    case SQLColumns.Schedule_Impact:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Schedule_Impact;
                    case SQLColumns.No_Impact:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.No_Impact;
                    case SQLColumns.Vendor:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Vendor;
                    case SQLColumns.Vendor_Contact:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Vendor_Contact;
                    case SQLColumns.Vendor_Contact_ID:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Vendor_Contact_ID;
                    case SQLColumns.Commitment:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Commitment;
                    case SQLColumns.Comments:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Comments;
                    case SQLColumns.Cd_Misc:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Cd_Misc;
                    case SQLColumns.Cd_Misc_Date:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Cd_Misc_Date;
                    case SQLColumns.Cd_Misc_Text:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Cd_Misc_Text;
                    case SQLColumns.Cd_Misc_List:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Cd_Misc_List;
                    case SQLColumns.Cd_Misc_Amount:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Cd_Misc_Amount;
                    case SQLColumns.Cd_Misc_Contact:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Cd_Misc_Contact;
                    case SQLColumns.Cd_Misc_Contact_ID:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Cd_Misc_Contact_ID;
                    case SQLColumns.User_La_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_La_Amt;
                    case SQLColumns.User_La_Cost_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_La_Cost_Amt;
                    case SQLColumns.User_Ma_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Ma_Amt;
                    case SQLColumns.User_Ma_Cost_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Ma_Cost_Amt;
                    case SQLColumns.User_Eq_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Eq_Amt;
                    case SQLColumns.User_Eq_Cost_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Eq_Cost_Amt;
                    case SQLColumns.User_Su_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Su_Amt;
                    case SQLColumns.User_Su_Cost_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Su_Cost_Amt;
                    case SQLColumns.User_Ot_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Ot_Amt;
                    case SQLColumns.User_Cost_Ot_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Cost_Ot_Amt;
                    case SQLColumns.User_Ov_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Ov_Amt;
                    case SQLColumns.User_Cost_Ov_Amt:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.User_Cost_Ov_Amt;
                    case SQLColumns.Commitment_CO:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Commitment_CO;
                    case SQLColumns.Commitment_CO_Index:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Commitment_CO_Index;
                    case SQLColumns.Commitment_CO_Detail_Index:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Commitment_CO_Detail_Index;
                    case SQLColumns.Phase_Code__Item:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Phase_Code__Item;
                    case SQLColumns.Operator_Stamp:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Operator_Stamp;
                    case SQLColumns.Date_Stamp:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Date_Stamp;
                    case SQLColumns.Time_Stamp:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Time_Stamp;
                    case SQLColumns.Row_ID:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Row_ID;
                    case SQLColumns.Row_Version:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Row_Version;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View._Id;
                    case IndexedSQLColumns.Change_Request_Detail_Index:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Change_Request_Detail_Index;
                    case IndexedSQLColumns.Change_Request_Index:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Change_Request_Index;
                    case IndexedSQLColumns.Sequence:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Sequence;
                    case IndexedSQLColumns.Row_ID:
                        return PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Row_ID;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
	}
}
