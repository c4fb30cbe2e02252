namespace Sage.ALLAREL.dbo
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Linq;
    using Sage.ExtensionMethods;
    using Sage.SQL;
    using Sage.PersistentStorage;
    using Sage.PersistentStorage.Interfaces;
    using Newtonsoft.Json;

    public partial class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View : GuidRecord, IPOCOCommon
    {

        /// <summary>
        /// Converts raw filter values to the CLR type of the given column so that parameters bind
        /// with the column's type. Output has the same length and order as the input. A null value
        /// becomes 0 for decimals, false for booleans and DateTime.MinValue for dates, but throws
        /// for the _Id and Time_Stamp cases. String inputs to the Convert calls are parsed with the
        /// current culture, so "1,5" reads differently between locales.
        /// </summary>
        static private object[] CastColumn(SQLColumns column, object[] values)
        {
            // Capacity equals the input length because each input value yields exactly one output
            // value.
            List<object> objects = new List<object>(values.Length);
            foreach(var v in values)
            {
                switch (column)
                {
                    // Going through ToString lets both a Guid and its string form parse. A
                    // malformed string throws FormatException.
                    case SQLColumns._Id: objects.Add(Guid.Parse(v.ToString()));
                        break;
                    case SQLColumns.Change_Request_Detail_Index: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Change_Request_Index: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Sequence: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Contract: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Contract_Item: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Extra: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Cost_Code: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Spec_Section: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Item_Number: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Description: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Type: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Date: objects.Add(Convert.ToDateTime(v));
                        break;
                    case SQLColumns.Quantity: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Unit_Of_Measure: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Production_Units: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Production_Unit_Descript: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Labor_Category: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Labor_Quantity: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Labor_Unit_Of_Measure: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Labor_Price_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Labor_Price: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Labor_Cost_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Labor_Cost: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Material_Category: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Material_Quantity: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Material_Unit_Of_Measure: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Material_Price_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Material_Price: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Material_Cost_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Material_Cost: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Equipment_Category: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Equipment_Quantity: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Equipment_Unit_Of_Measure: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Equipment_Price_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Equipment_Price: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Equipment_Cost_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Equipment_Cost: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Subcontract_Category: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Subcontract_Quantity: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Subcontract_Unit_Of_Measure: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Subcontract_PriceUnit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Subcontract_Price: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Subcontract_Cost_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Subcontract_Cost: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Other_Category: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Other_Quantity: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Other_Unit_Of_Measure: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Other_Price_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Other_Price: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Other_Cost_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Other_Cost: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Overhead_Category: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Overhead_Quantity: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Overhead_Unit_Of_Measure: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Overhead_Price_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Overhead_Price: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Overhead_Cost_Per_Unit: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Overhead_Cost: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Total_Price: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Total_Cost: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Requested_Date: objects.Add(Convert.ToDateTime(v));
                        break;
                    case SQLColumns.Response_Due_Date: objects.Add(Convert.ToDateTime(v));
                        break;
                    case SQLColumns.Reference_Number: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Price_Date: objects.Add(Convert.ToDateTime(v));
                        break;
                    case SQLColumns.Vendor_Price: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Received_From_Vendor_On: objects.Add(Convert.ToDateTime(v));
                        break;
                    case SQLColumns.Schedule_Impact: objects.Add(Convert.ToString(v));
                        break;
                    // A string converts only if it is "True" or "False", in any case. "1" throws
                    // FormatException, while a numeric 1 becomes true.
                    case SQLColumns.No_Impact: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.Vendor: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Vendor_Contact: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Vendor_Contact_ID: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Commitment: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Comments: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Cd_Misc: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.Cd_Misc_Date: objects.Add(Convert.ToDateTime(v));
                        break;
                    case SQLColumns.Cd_Misc_Text: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Cd_Misc_List: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Cd_Misc_Amount: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Cd_Misc_Contact: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Cd_Misc_Contact_ID: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.User_La_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_La_Cost_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Ma_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Ma_Cost_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Eq_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Eq_Cost_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Su_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Su_Cost_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Ot_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Cost_Ot_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Ov_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.User_Cost_Ov_Amt: objects.Add(Convert.ToBoolean(v));
                        break;
                    case SQLColumns.Commitment_CO: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Commitment_CO_Index: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Commitment_CO_Detail_Index: objects.Add(Convert.ToDecimal(v));
                        break;
                    case SQLColumns.Phase_Code__Item: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Operator_Stamp: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Date_Stamp: objects.Add(Convert.ToDateTime(v));
                        break;
                    // Parsed from text, so "13:45:00" becomes 13 hours 45 minutes. An unparsable
                    // value throws FormatException.
                    case SQLColumns.Time_Stamp: objects.Add(TimeSpan.Parse(v.ToString()));
                        break;
                    case SQLColumns.Row_ID: objects.Add(Convert.ToString(v));
                        break;
                    case SQLColumns.Row_Version: objects.Add(Convert.ToString(v));
                        break;
                    // Columns without a case, such as _RowVersion, pass through unchanged.
                    default: objects.Add(v);
                        break;
                }
            }
            return objects.ToArray();
        }

        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View() : base()
        {
        }

        static private readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦UnitTest", "MP > Mobile Projects", "MP > Change Requests" };

        /// <summary>
        /// Index matches the SQLColumns enum value, e.g. "Contract" sits at index 5 as
        /// SQLColumns.Contract = 5. Both must change together.
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Change_Request_Detail_Index", "Change_Request_Index", "Sequence", "Contract", "Contract_Item", "Extra", "Cost_Code", "Spec_Section", "Item_Number", "Description", "Type", "Date", "Quantity", "Unit_Of_Measure", "Production_Units", "Production_Unit_Descript", "Labor_Category", "Labor_Quantity", "Labor_Unit_Of_Measure", "Labor_Price_Per_Unit", "Labor_Price", "Labor_Cost_Per_Unit", "Labor_Cost", "Material_Category", "Material_Quantity", "Material_Unit_Of_Measure", "Material_Price_Per_Unit", "Material_Price", "Material_Cost_Per_Unit", "Material_Cost", "Equipment_Category", "Equipment_Quantity", "Equipment_Unit_Of_Measure", "Equipment_Price_Per_Unit", "Equipment_Price", "Equipment_Cost_Per_Unit", "Equipment_Cost", "Subcontract_Category", "Subcontract_Quantity", "Subcontract_Unit_Of_Measure", "Subcontract_PriceUnit", "Subcontract_Price", "Subcontract_Cost_Per_Unit", "Subcontract_Cost", "Other_Category", "Other_Quantity", "Other_Unit_Of_Measure", "Other_Price_Per_Unit", "Other_Price", "Other_Cost_Per_Unit", "Other_Cost", "Overhead_Category", "Overhead_Quantity", "Overhead_Unit_Of_Measure", "Overhead_Price_Per_Unit", "Overhead_Price", "Overhead_Cost_Per_Unit", "Overhead_Cost", "Total_Price", "Total_Cost", "Requested_Date", "Response_Due_Date", "Reference_Number", "Price_Date", "Vendor_Price", "Received_From_Vendor_On", "Schedule_Impact", "No_Impact", "Vendor", "Vendor_Contact", "Vendor_Contact_ID", "Commitment", "Comments", "Cd_Misc", "Cd_Misc_Date", "Cd_Misc_Text", "Cd_Misc_List", "Cd_Misc_Amount", "Cd_Misc_Contact", "Cd_Misc_Contact_ID", "User_La_Amt", "User_La_Cost_Amt", "User_Ma_Amt", "User_Ma_Cost_Amt", "User_Eq_Amt", "User_Eq_Cost_Amt", "User_Su_Amt", "User_Su_Cost_Amt", "User_Ot_Amt", "User_Cost_Ot_Amt", "User_Ov_Amt", "User_Cost_Ov_Amt", "Commitment_CO", "Commitment_CO_Index", "Commitment_CO_Detail_Index", "Phase_Code__Item", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Row_ID", "Row_Version" }; 

        /// <summary>
        /// Wraps the record's Guid. The implicit conversions let a Guid or a record be used
        /// directly wherever a key is expected.
        /// </summary>
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKey other) : base(other) { }
            public PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) : base(item) { }
            public PrimaryKey(Guid id) : base(id) { }

            public static implicit operator PrimaryKey(Guid id)
            {
                return new PrimaryKey(id);
            }

            public static implicit operator Guid(PrimaryKey key)
            {
                // Converting a null key throws NullReferenceException.
                return key.Id;
            }

            public static implicit operator PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item)
            {
                // Converting a null record throws NullReferenceException.
                return new PrimaryKey(item._Id);
            }
        }

        /// <summary>
        /// Records keyed by primary key, with deletion and structural-change tracking layered over
        /// SortedDictionary. The members below hide the base ones with new. Calls made through a
        /// SortedDictionary or IDictionary reference reach the base methods and skip both the dirty
        /// flag and the deleted list.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKey, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>
        {
            /// <summary>
            /// Records removed through Remove or Clear are kept here after they leave the
            /// dictionary.
            /// </summary>
            private List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> _deleted = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>();
            /// <summary>
            /// Marks structural changes only (add, remove, clear), not edits to contained records.
            /// </summary>
            private bool _dirty = false;
            public PrimaryKeyContainer() : base()
            {
            }
            /// <summary>
            /// Returns a new list in key order. Later changes to the container do not affect it.
            /// </summary>
            public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> ToList() { return this.Values.ToList(); }
            /// <summary>
            /// Not kept in step with Count. It stays null until a caller sets it.
            /// </summary>
            public int? TotalCount { get; set; }
            /// <summary>
            /// True if the container changed structurally or any contained record is itself dirty.
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    foreach (var item in this.Values) { if (item._Dirty) { return true; } }
                    return this._dirty;
                }
                // Only resets the structural flag. If a contained record is still dirty, the
                // getter keeps returning true after setting false.
                set
                {
                    this._dirty = value;
                }
            }

            /// <summary>
            /// Enrolls only the records currently held. Records in the deleted list are not
            /// enrolled.
            /// </summary>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var r in this.Values) { transaction.EnrollRecord(r); }
            }
            
            public new void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKey key, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item)
            {
                // A duplicate key throws ArgumentException here, before the dirty flag is set.
                base.Add(key, item);
                this._dirty = true;
            }
            public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item)
            {
                base.Add(new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKey(item), item);
                this._dirty = true;
            }
            /// <summary>
            /// Clearing an empty container still marks it dirty.
            /// </summary>
            public new void Clear()
            {
                // Values must be copied to the deleted list before base.Clear, or they would be
                // lost.
                _deleted.AddRange(this.Values);
                this._dirty = true;
                base.Clear();
            }
            public new bool Remove(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKey key)
            {
                // The early return keeps a missing key from being marked dirty or recorded as
                // deleted. Without it, this[key] would throw KeyNotFoundException.
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                this._dirty = true;
                return base.Remove(key);
            }
        }

        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public partial class EnhancedList
        {
            /// <summary>
            /// The reference is fixed, but the contents remain mutable by any caller.
            /// </summary>
            public readonly List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> list = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>();
            public EnhancedList() { }
            public EnhancedList(int capacity) { this.list.Capacity = capacity; }
            /// <summary>
            /// Wraps the given list without copying, so changes through either reference are
            /// visible to both.
            /// </summary>
            public EnhancedList(List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> other) { this.list = other; }
            public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { this.list.Add(item); }
            public void AddRange(IEnumerable<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> items) { this.list.AddRange(items); }
            /// <summary>
            /// The list must already be sorted by the record's default comparison, or the result is
            /// undefined. If the record type has no IComparable implementation, this throws
            /// InvalidOperationException. A negative result is the bitwise complement of the
            /// insertion point, e.g. -3 means the item belongs at index 2.
            /// </summary>
            public int BinarySearch(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item) { return this.list.BinarySearch(item); }
            /// <summary>
            /// The list must be sorted by the same comparer that is passed here.
            /// </summary>
            public int BinarySearch(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> comparer) { return this.list.BinarySearch(item, comparer); }
            /// <summary>
            /// Only the range starting at index and spanning count items is searched, and it must
            /// be sorted by the comparer. A returned index refers to the whole list.
            /// </summary>
            public int BinarySearch(int index, int count, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> comparer) { return this.list.BinarySearch(index, count, item, comparer); }
        }
    }
}  // Sage.ALLAREL.dbo
