namespace Sage.ALLAREL.dbo
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Sage.SQL;
    using Sage.PersistentStorage.Interfaces;
    using Newtonsoft.Json;

    [GeneratedCode("Thoth", "1.0.0.0")]
    public partial class ARM_MASTER__AR_SETTINGS_VIEW : GuidRecord, IPOCOCommon
    {
        private static object[] CastColumn(ARM_MASTER__AR_SETTINGS_VIEW.SQLColumns column, object[] values)
        {
            List<object> list = new List<object>(values.Length);

            foreach (object value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        list.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.Year_End_Date:
                        list.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Using_Tax:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Using_Tax_Retainage:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Exclude_Tax_sent_to_JC:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Use_Finance_Charge:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Aging_Basis:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Aging_Method:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Days_Starts_3160:
                        list.Add(Convert.ToInt32(value));
                        break;
                    case SQLColumns.Days_Starts_6190:
                        list.Add(Convert.ToInt32(value));
                        break;
                    case SQLColumns.Days_Starts_91120:
                        list.Add(Convert.ToInt32(value));
                        break;
                    case SQLColumns.Over_120_Days_Starts:
                        list.Add(Convert.ToInt32(value));
                        break;
                    case SQLColumns.Current_Dunning_Message:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Days_Dunning_Message_3160:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Days_Dunning_Message_6190:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Days_Dunning_Message_91120:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Over_120_Days_Dunning_Message:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Last_Aging_Date:
                        list.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Bank_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Last_Invoice:
                        list.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Allow_Duplicate_Invoice:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Check_History_File:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Draw_Numbering:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Auto_Text:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Last_Auto_Number:
                        list.Add(Convert.ToInt64(value));
                        break;
                    case SQLColumns.Adjustment_Numbering:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Last_Adjustment:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Transaction_Summarization:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Default_Prefix:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Accounts_Receivable_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Retainage_Receivable_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Reserved_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Customer_Cash_Receipt_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Overbilled_Retainage_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Total_Billed_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Labor_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Material_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Subcontract_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Equipment_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Overhead_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Other_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Addon_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Deduction_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Finance_Charge_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Misc_Receipt_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Writeoff_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Bad_Debt_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Customer_Credit_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Customer_Charge_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Refund_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.NSF_Bank_Charge_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Finance_Charge_Writeoff_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Reserved_Revenue_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Customer_Cash_Receipt_Revenue_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Customer_Adjustment_Revenue_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Overbilled_Retainage_Rev_Account:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Intercompany_Payable:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Intercompany_Receivable:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Invoice_GL_Journal:
                        list.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.Cash_Receipt_GL_Journal:
                        list.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.Adjustment_GL_Journal:
                        list.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.Bill_Retainage_GL_Journal:
                        list.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.Finance_Charge_GL_Journal:
                        list.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.Allow_SM_Invoice_Changes:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Allow_BL_Invoice_Changes:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Retain_voided_activity:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Allow_Cash_Receipt_Dist:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Apply_Cash_Receipt_to_Invoice:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Primary_ID:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Generation_Level:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Min_Balance_for_Finance_Charge:
                        list.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Minimum_Finance_Charge:
                        list.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.First_Period_Past_Due:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Age_Finance_Charge:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Finance_Charge_Rate_Type:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Finance_Charge_Percentage_Rate:
                        list.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Finance_Charge_Flat_Rate:
                        list.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Finance_Charge_Tax_Group:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Include_Sales_Tax:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Include_Finance_Charge:
                        list.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Last_Finance_Charge_Generation_Date:
                        list.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Adjust_Receivables_Form:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Enter_Cash_Receipt_Journal:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Adjust_Recevables_Journal:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Enter_Invoice_Journal:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Age_Balances_Journal:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Bill_Retainage_Journal:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Bill_Retainage_Form:
                        list.Add(Convert.ToString(value));
                        break;
                    default:    // No conversion needed
                        list.Add(value);
                        break;
                }
            }

            return list.ToArray();
        }

        #region Contructors
        public ARM_MASTER__AR_SETTINGS_VIEW()
        { }
        #endregion

        #region Properties
        private static readonly string[] metaDataTaskPermissions = new[] {
            "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW¦UnitTest",
            "MP > Mobile Projects" };

        public static string[] SQLColumnNames { get; } = new string[]
        {
                "_Id", "_RowVersion", "Year_End_Date", "Using_Tax", "Using_Tax_Retainage", "Exclude_Tax_sent_to_JC", "Use_Finance_Charge", "Aging_Basis", "Aging_Method", "Days_Starts_3160", "Days_Starts_6190", "Days_Starts_91120", "Over_120_Days_Starts", "Current_Dunning_Message", "Days_Dunning_Message_3160", "Days_Dunning_Message_6190", "Days_Dunning_Message_91120", "Over_120_Days_Dunning_Message", "Last_Aging_Date", "Bank_Account", "Last_Invoice", "Allow_Duplicate_Invoice", "Check_History_File", "Draw_Numbering", "Auto_Text", "Last_Auto_Number", "Adjustment_Numbering", "Last_Adjustment", "Transaction_Summarization", "Default_Prefix", "Accounts_Receivable_Account", "Retainage_Receivable_Account", "Reserved_Account", "Customer_Cash_Receipt_Account", "Overbilled_Retainage_Account", "Total_Billed_Account", "Labor_Account", "Material_Account", "Subcontract_Account", "Equipment_Account", "Overhead_Account", "Other_Account", "Addon_Account", "Deduction_Account", "Finance_Charge_Account", "Misc_Receipt_Account", "Writeoff_Account", "Bad_Debt_Account", "Customer_Credit_Account", "Customer_Charge_Account", "Refund_Account", "NSF_Bank_Charge_Account", "Finance_Charge_Writeoff_Account", "Reserved_Revenue_Account", "Customer_Cash_Receipt_Revenue_Account", "Customer_Adjustment_Revenue_Account", "Overbilled_Retainage_Rev_Account", "Intercompany_Payable", "Intercompany_Receivable", "Invoice_GL_Journal", "Cash_Receipt_GL_Journal", "Adjustment_GL_Journal", "Bill_Retainage_GL_Journal", "Finance_Charge_GL_Journal", "Allow_SM_Invoice_Changes", "Allow_BL_Invoice_Changes", "Retain_voided_activity", "Allow_Cash_Receipt_Dist", "Apply_Cash_Receipt_to_Invoice", "Primary_ID", "Generation_Level", "Min_Balance_for_Finance_Charge", "Minimum_Finance_Charge", "First_Period_Past_Due", "Age_Finance_Charge", "Finance_Charge_Rate_Type", "Finance_Charge_Percentage_Rate", "Finance_Charge_Flat_Rate", "Finance_Charge_Tax_Group", "Include_Sales_Tax", "Include_Finance_Charge", "Last_Finance_Charge_Generation_Date", "Adjust_Receivables_Form", "Enter_Cash_Receipt_Journal", "Adjust_Recevables_Journal", "Enter_Invoice_Journal", "Age_Balances_Journal", "Bill_Retainage_Journal", "Bill_Retainage_Form"
        };
        #endregion

        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            #region Contructors
            public PrimaryKey(PrimaryKey other) : base(other)
            { }
            public PrimaryKey(ARM_MASTER__AR_SETTINGS_VIEW item) : base(item)
            { }
            public PrimaryKey(Guid id) : base(id)
            { }
            #endregion
            public static implicit operator PrimaryKey(Guid id) => new PrimaryKey(id);
            public static implicit operator Guid(PrimaryKey key) => key.Id;
            public static implicit operator PrimaryKey(ARM_MASTER__AR_SETTINGS_VIEW item) => new PrimaryKey(item._Id);
        }

        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, ARM_MASTER__AR_SETTINGS_VIEW>
        {
            private bool _dirty = false;

            private List<ARM_MASTER__AR_SETTINGS_VIEW> _deleted = new List<ARM_MASTER__AR_SETTINGS_VIEW>();

            public PrimaryKeyContainer() : base()
            { }

            public List<ARM_MASTER__AR_SETTINGS_VIEW> ToList()
            {
                return this.Values.ToList();
            }

            public int? TotalCount { get; set; }

            public bool _Dirty
            {
                get
                {
                    foreach (ARM_MASTER__AR_SETTINGS_VIEW item in this.Values)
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
                foreach (ARM_MASTER__AR_SETTINGS_VIEW item in this.Values)
                    transaction.EnrollRecord(item);
            }

            public new void Add(PrimaryKey key, ARM_MASTER__AR_SETTINGS_VIEW item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(ARM_MASTER__AR_SETTINGS_VIEW item)
            {
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }

            public new void Clear()
            {
                _deleted.AddRange(this.Values);
                _dirty = true;
                base.Clear();
            }

            public new bool Remove(PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }

        /// <summary>
        /// A custom implementation of List&lt;&gt; for PersistentStorage.
        /// </summary>
        /// <remarks>
        /// This implementation stores the entire set of rows, as given by Count, etc.
        /// </remarks>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<ARM_MASTER__AR_SETTINGS_VIEW> list = new List<ARM_MASTER__AR_SETTINGS_VIEW>();

            public EnhancedList() { }

            public EnhancedList(int capacity) { list.Capacity = capacity; }

            public EnhancedList(List<ARM_MASTER__AR_SETTINGS_VIEW> other) { list = other; }

            public void Add(ARM_MASTER__AR_SETTINGS_VIEW item) { list.Add(item); }

            public void AddRange(IEnumerable<ARM_MASTER__AR_SETTINGS_VIEW> items) { list.AddRange(items); }

            public int BinarySearch(ARM_MASTER__AR_SETTINGS_VIEW item) { return list.BinarySearch(item); }

            public int BinarySearch(ARM_MASTER__AR_SETTINGS_VIEW item, IComparer<ARM_MASTER__AR_SETTINGS_VIEW> comparer) { return list.BinarySearch(item, comparer); }

            public int BinarySearch(int index, int count, ARM_MASTER__AR_SETTINGS_VIEW item, IComparer<ARM_MASTER__AR_SETTINGS_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }

            public int Capacity
            {
                get { return list.Capacity; }
                set { list.Capacity = value; }
            }

            public void Clear() { list.Clear(); }

            public bool Contains(ARM_MASTER__AR_SETTINGS_VIEW item) { return list.Contains(item); }

            public void CopyTo(ARM_MASTER__AR_SETTINGS_VIEW[] array) { list.CopyTo(array); }

            public void CopyTo(ARM_MASTER__AR_SETTINGS_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }

            public void CopyTo(int index, ARM_MASTER__AR_SETTINGS_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }

            public int Count { get { return list.Count; } }

            /// <summary>
            /// Gets the total number of rows in the query (including rows not returned through paging).
            /// </summary>
            public long TotalRowCount { get; set; }

            public bool Exists(Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.Exists(match); }

            public ARM_MASTER__AR_SETTINGS_VIEW Find(Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.Find(match); }

            public List<ARM_MASTER__AR_SETTINGS_VIEW> FindAll(Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.FindAll(match); }

            public int FindIndex(Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.FindIndex(match); }

            public int FindIndex(int startIndex, Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.FindIndex(startIndex, match); }

            public int FindIndex(int startIndex, int count, Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.FindIndex(startIndex, count, match); }

            public ARM_MASTER__AR_SETTINGS_VIEW FindLast(Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.FindLast(match); }

            public int FindLastIndex(Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.FindLastIndex(match); }

            public int FindLastIndex(int startIndex, Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.FindLastIndex(startIndex, match); }

            public int FindLastIndex(int startIndex, int count, Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }

            public void ForEach(Action<ARM_MASTER__AR_SETTINGS_VIEW> action) { list.ForEach(action); }

            public List<ARM_MASTER__AR_SETTINGS_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }

            public List<ARM_MASTER__AR_SETTINGS_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }

            public int IndexOf(ARM_MASTER__AR_SETTINGS_VIEW item) { return list.IndexOf(item); }

            public int IndexOf(ARM_MASTER__AR_SETTINGS_VIEW item, int index) { return list.IndexOf(item, index); }

            public int IndexOf(ARM_MASTER__AR_SETTINGS_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }

            public void Insert(int index, ARM_MASTER__AR_SETTINGS_VIEW item) { list.Insert(index, item); }

            public void InsertRange(int index, IEnumerable<ARM_MASTER__AR_SETTINGS_VIEW> collection) { list.InsertRange(index, collection); }

            public int LastIndexOf(ARM_MASTER__AR_SETTINGS_VIEW item) { return list.LastIndexOf(item); }

            public int LastIndexOf(ARM_MASTER__AR_SETTINGS_VIEW item, int index) { return list.LastIndexOf(item, index); }

            public int LastIndexOf(ARM_MASTER__AR_SETTINGS_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }

            public bool Remove(ARM_MASTER__AR_SETTINGS_VIEW item) { return list.Remove(item); }

            public int RemoveAll(Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.RemoveAll(match); }

            public void RemoveAt(int index) { list.RemoveAt(index); }

            public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }

            public void Reverse() { list.Reverse(); }

            public void Reverse(int index, int count) { list.Reverse(index, count); }

            public void Sort() { list.Sort(); }

            public void Sort(Comparison<ARM_MASTER__AR_SETTINGS_VIEW> comparison) { list.Sort(comparison); }

            public void Sort(IComparer<ARM_MASTER__AR_SETTINGS_VIEW> comparer) { list.Sort(comparer); }

            public void Sort(int index, int count, IComparer<ARM_MASTER__AR_SETTINGS_VIEW> comparer) { list.Sort(index, count, comparer); }

            public ARM_MASTER__AR_SETTINGS_VIEW[] ToArray() { return list.ToArray(); }

            public void TrimExcess() { list.TrimExcess(); }

            public bool TrueForAll(Predicate<ARM_MASTER__AR_SETTINGS_VIEW> match) { return list.TrueForAll(match); }

            public static implicit operator List<ARM_MASTER__AR_SETTINGS_VIEW>(EnhancedList eList) { return eList.list; }
        }

        public partial class ColumnInformation
        {
            /// <returns>Sage.SQL.Column</returns>
            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false) => GetFromEnum((ARM_MASTER__AR_SETTINGS_VIEW.SQLColumns)Enum.Parse(typeof(ARM_MASTER__AR_SETTINGS_VIEW.SQLColumns), columnName, ignoreCase));
        }
    }
}
