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
			/// <summary>
			/// TotalRowCount is held apart from Count, and none of the list members in this class
			/// read or change it. After Clear, Remove or Insert it keeps whatever value was last
			/// assigned. For example, a list holding 20 items can report a TotalRowCount of 500.
			/// </summary>
			public long TotalRowCount { get; set; }
			
			/// <summary>
			/// Setting Capacity below Count throws ArgumentOutOfRangeException from the wrapped
			/// List. Setting it to Count or higher reallocates the backing array without touching
			/// the items.
			/// </summary>
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
        
			/// <summary>
			/// Clear empties the items but keeps the current Capacity; call TrimExcess afterwards
			/// to release it.
			/// </summary>
			public void Clear() { list.Clear(); }
			/// <summary>
			/// Contains, IndexOf, LastIndexOf and Remove all match items through the type's default
			/// equality. They find reference-equal items unless Equals is overridden.
			/// </summary>
			public bool Contains(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { return list.Contains(item); }
			/// <summary>
			/// The target array must have room for every item from its start, otherwise
			/// ArgumentException is thrown. The array receives references, not copies of the items.
			/// </summary>
			public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View[] array) { list.CopyTo(array); }
			public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View[] array, Int32 arrayIndex) { list.CopyTo(array, arrayIndex); }
			/// <summary>
			/// This copies count items starting at index. For example, index 2 and count 3 copy the
			/// items at positions 2, 3 and 4 into array from arrayIndex on.
			/// </summary>
			public void CopyTo(Int32 index, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View[] array, Int32 arrayIndex, Int32 count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.Exists(match); }
			public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View Find(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.Find(match); }
			/// <summary>
			/// The matches come back in a new plain List. Adding or removing items there does not
			/// affect this list, although both lists refer to the same item objects.
			/// </summary>
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> FindAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindAll(match); }
			public Int32 FindIndex(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindIndex(match); }
			public Int32 FindIndex(Int32 startIndex, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindIndex(startIndex, match); }
			/// <summary>
			/// This searches only the positions startIndex to startIndex + count - 1. A range that
			/// runs past Count throws ArgumentOutOfRangeException.
			/// </summary>
			public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindIndex(startIndex, count, match); }
			public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View FindLast(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindLast(match); }
			public Int32 FindLastIndex(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindLastIndex(match); }
			public Int32 FindLastIndex(Int32 startIndex, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindLastIndex(startIndex, match); }
			/// <summary>
			/// The backward search starts at startIndex and covers count items going down. For
			/// example, startIndex 9 and count 4 look at positions 9, 8, 7 and 6.
			/// </summary>
			public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.FindLastIndex(startIndex, count, match); }
			/// <summary>
			/// The action must not add or remove items; if it does, List.ForEach throws
			/// InvalidOperationException.
			/// </summary>
			public void ForEach(Action<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> action) { list.ForEach(action); }
			/// <summary>
			/// This returns the List's struct enumerator, so foreach over an EnhancedList does not
			/// go through an interface. Changing the list while enumerating makes the next MoveNext
			/// throw InvalidOperationException.
			/// </summary>
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			/// <summary>
			/// GetRange copies the item references into a new List rather than giving a view of
			/// this one. If index + count exceeds Count, it throws ArgumentException.
			/// </summary>
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { return list.IndexOf(item); }
			public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, Int32 index) { return list.IndexOf(item, index); }
			public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, Int32 index, Int32 count) { return list.IndexOf(item, index, count); }
			/// <summary>
			/// An index equal to Count appends the item, and anything outside 0..Count throws
			/// ArgumentOutOfRangeException. Inserting in the middle shifts every later item up by
			/// one.
			/// </summary>
			public void Insert(Int32 index, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { list.Insert(index, item); }
			/// <summary>
			/// The collection is inserted in its enumeration order, starting at index. A null
			/// collection throws ArgumentNullException.
			/// </summary>
			public void InsertRange(Int32 index, IEnumerable<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { return list.LastIndexOf(item); }
			public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, Int32 index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, Int32 index, Int32 count) { return list.LastIndexOf(item, index, count); }
			/// <summary>
			/// Only the first matching item is removed. The method returns false rather than
			/// throwing when nothing matches.
			/// </summary>
			public bool Remove(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { return list.Remove(item); }
			/// <summary>
			/// RemoveAll returns the number of items removed, which is 0 when nothing matches.
			/// </summary>
			public Int32 RemoveAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(Int32 index, Int32 count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			/// <summary>
			/// This sort uses the default comparer for the item type and throws
			/// InvalidOperationException if no comparison is available. The sort is not stable, so
			/// equal items may change order.
			/// </summary>
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> comparison) { list.Sort(comparison); }

			public void Sort(IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> comparer) { list.Sort(comparer); }
			public void Sort(Int32 index, Int32 count, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> comparer) { list.Sort(index, count, comparer); }
			/// <summary>
			/// The returned array is a new array holding the same item references, so later changes
			/// to the list do not show in it.
			/// </summary>
			public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			/// <summary>
			/// TrueForAll returns true for an empty list, whatever the predicate is.
			/// </summary>
			public bool TrueForAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> match) { return list.TrueForAll(match); }

			/// <summary>
			/// The conversion hands back the wrapped list itself, not a copy, so adding to or
			/// removing from the result also changes this EnhancedList. TotalRowCount does not
			/// travel with it. A null eList throws NullReferenceException here, because the field
			/// is read without a check.
			/// </summary>
			public static implicit operator List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>(EnhancedList eList)
			{
				return eList.list;
			}
		}
		
	    public partial class ColumnInformation
        {
            /// <summary>
            /// Enum.Parse throws ArgumentNullException for null and ArgumentException for an empty
            /// or unmatched name. With ignoreCase false, "sequence" fails where "Sequence"
            /// succeeds. A numeric string such as "999" parses without error into an undefined
            /// member, which then reaches the default branch of GetFromEnum and throws
            /// InvalidOperationException instead.
            /// </summary>
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                // The cast is needed because Enum.Parse returns an object. A name that parses
                // always yields a SQLColumns value, but that value is not always a defined member.
                return ColumnInformation.GetFromEnum((SQLColumns) Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            /// <summary>
            /// Each SQLColumns member maps to the ColumnInformation field of the same name. A
            /// member added to the enum without a matching case here still compiles, and only fails
            /// at run time in the default branch.
            /// </summary>
            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return ColumnInformation._Id;
                    case SQLColumns._RowVersion:
                        return ColumnInformation._RowVersion;
                    case SQLColumns.Change_Request_Detail_Index:
                        return ColumnInformation.Change_Request_Detail_Index;
                    case SQLColumns.Change_Request_Index:
                        return ColumnInformation.Change_Request_Index;
                    case SQLColumns.Sequence:
                        return ColumnInformation.Sequence;
                    case SQLColumns.Contract:
                        return ColumnInformation.Contract;
                    case SQLColumns.Contract_Item:
                        return ColumnInformation.Contract_Item;
                    case SQLColumns.Extra:
                        return ColumnInformation.Extra;
                    case SQLColumns.Cost_Code:
                        return ColumnInformation.Cost_Code;
                    case SQLColumns.Spec_Section:
                        return ColumnInformation.Spec_Section;
                    case SQLColumns.Item_Number:
                        return ColumnInformation.Item_Number;
                    case SQLColumns.Description:
                        return ColumnInformation.Description;
                    case SQLColumns.Type:
                        return ColumnInformation.Type;
                    case SQLColumns.Date:
                        return ColumnInformation.Date;
                    case SQLColumns.Quantity:
                        return ColumnInformation.Quantity;
                    case SQLColumns.Unit_Of_Measure:
                        return ColumnInformation.Unit_Of_Measure;
                    case SQLColumns.Production_Units:
                        return ColumnInformation.Production_Units;
                    case SQLColumns.Production_Unit_Descript:
                        return ColumnInformation.Production_Unit_Descript;
                    case SQLColumns.Labor_Category:
                        return ColumnInformation.Labor_Category;
                    case SQLColumns.Labor_Quantity:
                        return ColumnInformation.Labor_Quantity;
                    case SQLColumns.Labor_Unit_Of_Measure:
                        return ColumnInformation.Labor_Unit_Of_Measure;
                    case SQLColumns.Labor_Price_Per_Unit:
                        return ColumnInformation.Labor_Price_Per_Unit;
                    case SQLColumns.Labor_Price:
                        return ColumnInformation.Labor_Price;
                    case SQLColumns.Labor_Cost_Per_Unit:
                        return ColumnInformation.Labor_Cost_Per_Unit;
                    case SQLColumns.Labor_Cost:
                        return ColumnInformation.Labor_Cost;
                    case SQLColumns.Material_Category:
                        return ColumnInformation.Material_Category;
                    case SQLColumns.Material_Quantity:
                        return ColumnInformation.Material_Quantity;
                    case SQLColumns.Material_Unit_Of_Measure:
                        return ColumnInformation.Material_Unit_Of_Measure;
                    case SQLColumns.Material_Price_Per_Unit:
                        return ColumnInformation.Material_Price_Per_Unit;
                    case SQLColumns.Material_Price:
                        return ColumnInformation.Material_Price;
                    case SQLColumns.Material_Cost_Per_Unit:
                        return ColumnInformation.Material_Cost_Per_Unit;
                    case SQLColumns.Material_Cost:
                        return ColumnInformation.Material_Cost;
                    case SQLColumns.Equipment_Category:
                        return ColumnInformation.Equipment_Category;
                    case SQLColumns.Equipment_Quantity:
                        return ColumnInformation.Equipment_Quantity;
                    case SQLColumns.Equipment_Unit_Of_Measure:
                        return ColumnInformation.Equipment_Unit_Of_Measure;
                    case SQLColumns.Equipment_Price_Per_Unit:
                        return ColumnInformation.Equipment_Price_Per_Unit;
                    case SQLColumns.Equipment_Price:
                        return ColumnInformation.Equipment_Price;
                    case SQLColumns.Equipment_Cost_Per_Unit:
                        return ColumnInformation.Equipment_Cost_Per_Unit;
                    case SQLColumns.Equipment_Cost:
                        return ColumnInformation.Equipment_Cost;
                    case SQLColumns.Subcontract_Category:
                        return ColumnInformation.Subcontract_Category;
                    case SQLColumns.Subcontract_Quantity:
                        return ColumnInformation.Subcontract_Quantity;
                    case SQLColumns.Subcontract_Unit_Of_Measure:
                        return ColumnInformation.Subcontract_Unit_Of_Measure;
                    case SQLColumns.Subcontract_PriceUnit:
                        return ColumnInformation.Subcontract_PriceUnit;
                    case SQLColumns.Subcontract_Price:
                        return ColumnInformation.Subcontract_Price;
                    case SQLColumns.Subcontract_Cost_Per_Unit:
                        return ColumnInformation.Subcontract_Cost_Per_Unit;
                    case SQLColumns.Subcontract_Cost:
                        return ColumnInformation.Subcontract_Cost;
                    case SQLColumns.Other_Category:
                        return ColumnInformation.Other_Category;
                    case SQLColumns.Other_Quantity:
                        return ColumnInformation.Other_Quantity;
                    case SQLColumns.Other_Unit_Of_Measure:
                        return ColumnInformation.Other_Unit_Of_Measure;
                    case SQLColumns.Other_Price_Per_Unit:
                        return ColumnInformation.Other_Price_Per_Unit;
                    case SQLColumns.Other_Price:
                        return ColumnInformation.Other_Price;
                    case SQLColumns.Other_Cost_Per_Unit:
                        return ColumnInformation.Other_Cost_Per_Unit;
                    case SQLColumns.Other_Cost:
                        return ColumnInformation.Other_Cost;
                    case SQLColumns.Overhead_Category:
                        return ColumnInformation.Overhead_Category;
                    case SQLColumns.Overhead_Quantity:
                        return ColumnInformation.Overhead_Quantity;
                    case SQLColumns.Overhead_Unit_Of_Measure:
                        return ColumnInformation.Overhead_Unit_Of_Measure;
                    case SQLColumns.Overhead_Price_Per_Unit:
                        return ColumnInformation.Overhead_Price_Per_Unit;
                    case SQLColumns.Overhead_Price:
                        return ColumnInformation.Overhead_Price;
                    case SQLColumns.Overhead_Cost_Per_Unit:
                        return ColumnInformation.Overhead_Cost_Per_Unit;
                    case SQLColumns.Overhead_Cost:
                        return ColumnInformation.Overhead_Cost;
                    case SQLColumns.Total_Price:
                        return ColumnInformation.Total_Price;
                    case SQLColumns.Total_Cost:
                        return ColumnInformation.Total_Cost;
                    case SQLColumns.Requested_Date:
                        return ColumnInformation.Requested_Date;
                    case SQLColumns.Response_Due_Date:
                        return ColumnInformation.Response_Due_Date;
                    case SQLColumns.Reference_Number:
                        return ColumnInformation.Reference_Number;
                    case SQLColumns.Price_Date:
                        return ColumnInformation.Price_Date;
                    case SQLColumns.Vendor_Price:
                        return ColumnInformation.Vendor_Price;
                    case SQLColumns.Received_From_Vendor_On:
                        return ColumnInformation.Received_From_Vendor_On;
                    case SQLColumns.Schedule_Impact:
                        return ColumnInformation.Schedule_Impact;
                    case SQLColumns.No_Impact:
                        return ColumnInformation.No_Impact;
                    case SQLColumns.Vendor:
                        return ColumnInformation.Vendor;
                    case SQLColumns.Vendor_Contact:
                        return ColumnInformation.Vendor_Contact;
                    case SQLColumns.Vendor_Contact_ID:
                        return ColumnInformation.Vendor_Contact_ID;
                    case SQLColumns.Commitment:
                        return ColumnInformation.Commitment;
                    case SQLColumns.Comments:
                        return ColumnInformation.Comments;
                    case SQLColumns.Cd_Misc:
                        return ColumnInformation.Cd_Misc;
                    case SQLColumns.Cd_Misc_Date:
                        return ColumnInformation.Cd_Misc_Date;
                    case SQLColumns.Cd_Misc_Text:
                        return ColumnInformation.Cd_Misc_Text;
                    case SQLColumns.Cd_Misc_List:
                        return ColumnInformation.Cd_Misc_List;
                    case SQLColumns.Cd_Misc_Amount:
                        return ColumnInformation.Cd_Misc_Amount;
                    case SQLColumns.Cd_Misc_Contact:
                        return ColumnInformation.Cd_Misc_Contact;
                    case SQLColumns.Cd_Misc_Contact_ID:
                        return ColumnInformation.Cd_Misc_Contact_ID;
                    case SQLColumns.User_La_Amt:
                        return ColumnInformation.User_La_Amt;
                    case SQLColumns.User_La_Cost_Amt:
                        return ColumnInformation.User_La_Cost_Amt;
                    case SQLColumns.User_Ma_Amt:
                        return ColumnInformation.User_Ma_Amt;
                    case SQLColumns.User_Ma_Cost_Amt:
                        return ColumnInformation.User_Ma_Cost_Amt;
                    case SQLColumns.User_Eq_Amt:
                        return ColumnInformation.User_Eq_Amt;
                    case SQLColumns.User_Eq_Cost_Amt:
                        return ColumnInformation.User_Eq_Cost_Amt;
                    case SQLColumns.User_Su_Amt:
                        return ColumnInformation.User_Su_Amt;
                    case SQLColumns.User_Su_Cost_Amt:
                        return ColumnInformation.User_Su_Cost_Amt;
                    case SQLColumns.User_Ot_Amt:
                        return ColumnInformation.User_Ot_Amt;
                    case SQLColumns.User_Cost_Ot_Amt:
                        return ColumnInformation.User_Cost_Ot_Amt;
                    case SQLColumns.User_Ov_Amt:
                        return ColumnInformation.User_Ov_Amt;
                    case SQLColumns.User_Cost_Ov_Amt:
                        return ColumnInformation.User_Cost_Ov_Amt;
                    case SQLColumns.Commitment_CO:
                        return ColumnInformation.Commitment_CO;
                    case SQLColumns.Commitment_CO_Index:
                        return ColumnInformation.Commitment_CO_Index;
                    case SQLColumns.Commitment_CO_Detail_Index:
                        return ColumnInformation.Commitment_CO_Detail_Index;
                    case SQLColumns.Phase_Code__Item:
                        return ColumnInformation.Phase_Code__Item;
                    case SQLColumns.Operator_Stamp:
                        return ColumnInformation.Operator_Stamp;
                    case SQLColumns.Date_Stamp:
                        return ColumnInformation.Date_Stamp;
                    case SQLColumns.Time_Stamp:
                        return ColumnInformation.Time_Stamp;
                    case SQLColumns.Row_ID:
                        return ColumnInformation.Row_ID;
                    case SQLColumns.Row_Version:
                        return ColumnInformation.Row_Version;
                    // This branch is reached for undefined values, such as ones cast from an int
                    // or parsed from a number, and for any member that has no case above.
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            /// <summary>
            /// Only five columns are accepted here: _Id, Change_Request_Detail_Index,
            /// Change_Request_Index, Sequence and Row_ID. Any other value, including ones that are
            /// valid in SQLColumns such as _RowVersion, throws. These cases return the same Column
            /// objects as GetFromEnum, so results from the two lookups compare equal by reference.
            /// </summary>
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return ColumnInformation._Id;
                    case IndexedSQLColumns.Change_Request_Detail_Index:
                        return ColumnInformation.Change_Request_Detail_Index;
                    case IndexedSQLColumns.Change_Request_Index:
                        return ColumnInformation.Change_Request_Index;
                    case IndexedSQLColumns.Sequence:
                        return ColumnInformation.Sequence;
                    case IndexedSQLColumns.Row_ID:
                        return ColumnInformation.Row_ID;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
	}
}
