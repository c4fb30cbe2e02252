using Sage.SQL;
using Sage.SQL.Parsers;
using Sage.SQL.SyndicationExtensions;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;
using Sage.PersistentStorage.Interfaces.Software;
namespace Sage.ALLAREL.dbo
{
	[GeneratedCode("Thoth", "1.0.0.0")]
	public partial class APM_MASTER__VENDOR_VIEW : GuidRecord, IPOCOCommon
	{
		#region Instance Properties
		public string Vendor { get; set; }
		public string Name { get; set; }
		public string Address_1 { get; set; }
		public string Address_2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string ZIP { get; set; }
		public string Telephone { get; set; }
		public string Fax_Number { get; set; }
		public string Contact_1_Name { get; set; }
		public string Contact_1_Telephone { get; set; }
		public string Contact_1_Extension { get; set; }
		public string Contact_1_Email_Address { get; set; }
		public string Contact_2_Name { get; set; }
		public string Contact_2_Telephone { get; set; }
		public string Contact_2_Extension { get; set; }
		public string Contact_2_Email_Address { get; set; }
		public string Type { get; set; }
		public string Customer_Number { get; set; }
		public bool? Inactive { get; set; }
		public decimal? Discount_Percent { get; set; }
		public int? Discount_Days { get; set; }
		public int? Payment_Days { get; set; }
		public string Pmt_Days_Type { get; set; }
		public decimal? Misc_Deduction_Rate { get; set; }
		public decimal? Misc_Deduction2_Rate { get; set; }
		public string Default_Payment_Type { get; set; }
		public string Expense_Account { get; set; }
		public string Credit_Card_Payable { get; set; }
		public string Cost_Code { get; set; }
		public string Category { get; set; }
		public string Vendor_Tax_Group { get; set; }
		public string Prefilled_Tax_Amount { get; set; }
		public string Invoice_Code_1_Default { get; set; }
		public string Invoice_Code_2_Default { get; set; }
		public string Dist_Code_Default { get; set; }
		public string Check_Stub_Detail { get; set; }
		public bool? One_Invoice_per_Check { get; set; }
		public long? Bank_ID { get; set; }
		public string Bank_Account { get; set; }
		public string Account_Type { get; set; }
		public bool? Prenote_Only { get; set; }
		public DateTime? Prenote_Date { get; set; }
		public string Title_of_Account { get; set; }
		public string Payment_Reference { get; set; }
		public bool? Receives_Form_1099 { get; set; }
		public string Recipient_ID { get; set; }
		public string Recipient_Tax_ID_Name { get; set; }
		public bool? Second_TIN_Notice { get; set; }
		public string Form_Type_1099 { get; set; }
		public bool? Gross_proceeds_to_atty { get; set; }
		public decimal? Gross_revenue { get; set; }
		public decimal? Amt_Paid_This_Yr_1099 { get; set; }
		public decimal? Misc_Deduction2_Amt_Deducted_This_Yr { get; set; }
		public decimal? Amt_Paid_Last_Yr_1099 { get; set; }
		public decimal? Misc_Deduction2_Amt_Deducted_Last_Yr { get; set; }
		public decimal? Amt_Paid_Next_Yr_1099 { get; set; }
		public decimal? Misc_Deduction2_Amt_Deducted_Next_Yr { get; set; }
		public bool? Receives_Form_T5018 { get; set; }
		public string Recipient_Type { get; set; }
		public string Business_Name_Line_1 { get; set; }
		public string Business_Name_Line_2 { get; set; }
		public string First_Name { get; set; }
		public string Middle_Initial { get; set; }
		public string Last_Name { get; set; }
		public string Recipient_Account_Number { get; set; }
		public long? Social_Insurance_Number { get; set; }
		public decimal? Outstndg_Amount { get; set; }
		public decimal? Outstndg_Discount { get; set; }
		public decimal? Retainage_Being_Held { get; set; }
		public decimal? Misc_Deduction_Withheld { get; set; }
		public decimal? Open_Payments_by_CC { get; set; }
		public long? Last_Auto_Number_Used { get; set; }
		public string Last_Invoice { get; set; }
		public DateTime? Last_Inv_Date { get; set; }
		public decimal? Last_Inv_Amount { get; set; }
		public string Last_Check_Bank_Acct { get; set; }
		public long? Last_Check { get; set; }
		public DateTime? Last_Check_Date { get; set; }
		public decimal? Last_Check_Amount { get; set; }
		public decimal? YTD_Amount { get; set; }
		public decimal? YTD_Discount_Offered { get; set; }
		public decimal? YTD_Discount_Taken { get; set; }
		public decimal? YTD_Discount_Lost { get; set; }
		public decimal? YTD_Misc_Deduction { get; set; }
		public decimal? YTD_Paid { get; set; }
		public decimal? Last_Yr_Amount { get; set; }
		public decimal? Last_Yr_Disc_Ofrd { get; set; }
		public decimal? Last_Yr_Disc_Takn { get; set; }
		public decimal? Last_Yr_Disc_Lost { get; set; }
		public decimal? Last_Yr_Misc_Deduction { get; set; }
		public decimal? Last_Yr_Amt_Paid { get; set; }
		public decimal? Next_Yr_Amount { get; set; }
		public decimal? Next_Yr_Disc_Ofrd { get; set; }
		public decimal? Next_Yr_Disc_Takn { get; set; }
		public decimal? Next_Yr_Disc_Lost { get; set; }
		public decimal? Next_Yr_Misc_Deduction { get; set; }
		public decimal? Next_Yr_Amt_Paid { get; set; }
		public bool? Receives_Lien_Waiver { get; set; }
		public bool? Gen_Liab_Ins_Proof_Req { get; set; }
		public bool? GL_Ins_Require_per_Commitment { get; set; }
		public string GL_Ins_Company { get; set; }
		public string GL_Ins_Policy_Number { get; set; }
		public DateTime? GL_Ins_Received_Dt { get; set; }
		public bool? GL_Ins_Override { get; set; }
		public DateTime? GL_Ins_Effective_Dt { get; set; }
		public DateTime? GL_Ins_Expiration_Dt { get; set; }
		public decimal? GL_Ins_Limit { get; set; }
		public bool? Auto_Ins_Proof_Req { get; set; }
		public bool? Auto_Ins_Require_per_Commitment { get; set; }
		public string Auto_Ins_Company { get; set; }
		public string Auto_Ins_Policy_Num { get; set; }
		public DateTime? Auto_Ins_Received_Dt { get; set; }
		public bool? Auto_Ins_Override { get; set; }
		public DateTime? Auto_Ins_Effect_Dt { get; set; }
		public DateTime? Auto_Ins_Expir_Dt { get; set; }
		public decimal? Auto_Ins_Limit { get; set; }
		public bool? Work_Comp_Ins_Proof_Req { get; set; }
		public bool? Work_Comp_Require_per_Commitment { get; set; }
		public string Work_Comp_Ins_Cmpany { get; set; }
		public string Work_Comp_Policy_Num { get; set; }
		public DateTime? Work_Comp_Ins_Received_Dt { get; set; }
		public bool? Work_Comp_Ins_Override { get; set; }
		public DateTime? Work_Comp_Effect_Dt { get; set; }
		public DateTime? Work_Comp_Expir_Dt { get; set; }
		public decimal? Work_Comp_Ins_Limit { get; set; }
		public bool? Umbrella_Ins_Proof_Req { get; set; }
		public bool? Umb_Ins_Require_per_Commitment { get; set; }
		public string Umbrella_Ins_Company { get; set; }
		public string Umb_Ins_Policy_Num { get; set; }
		public DateTime? Umb_Ins_Received_Dt { get; set; }
		public bool? Umbrella_Ins_Override { get; set; }
		public DateTime? Umb_Ins_Effective_Dt { get; set; }
		public DateTime? Umb_Ins_Expir_Dt { get; set; }
		public decimal? Umbrella_Ins_Limit { get; set; }
		public bool? Custom_1_Ins_Proof_Req { get; set; }
		public bool? Custom_1_Ins_Require_per_Commitment { get; set; }
		public string Custom_1_Ins_Company { get; set; }
		public string Custom_1_Ins_Policy_Num { get; set; }
		public DateTime? Custom_1_Ins_Received_Dt { get; set; }
		public bool? Custom_1_Ins_Override { get; set; }
		public DateTime? Custom_1_Ins_Effective_Dt { get; set; }
		public DateTime? Custom_1_Ins_Expiration_Dt { get; set; }
		public decimal? Custom_1_Ins_Limit { get; set; }
		public bool? Custom_2_Ins_Proof_Req { get; set; }
		public bool? Custom_2_Ins_Require_per_Commitment { get; set; }
		public string Custom_2_Ins_Company { get; set; }
		public string Custom_2_Ins_Policy_Num { get; set; }
		public DateTime? Custom_2_Ins_Received_Dt { get; set; }
		public bool? Custom_2_Ins_Override { get; set; }
		public DateTime? Custom_2_Ins_Effective_Dt { get; set; }
		public DateTime? Custom_2_Ins_Expiration_Dt { get; set; }
		public decimal? Custom_2_Ins_Limit { get; set; }
		public byte? Onhold_Status { get; set; }
		public bool? Included_for_Pmt { get; set; }
		public decimal? Pmt_Amount { get; set; }
		public decimal? Pmt_Retainage_to_Pay { get; set; }
		public decimal? Pmt_Discount { get; set; }
		public decimal? Pmt_Retainage_to_Hold { get; set; }
		public decimal? Pmt_Misc_Deduction { get; set; }
		public string AB_Company_ID { get; set; }
		public string Operator_Stamp { get; set; }
		public DateTime? Date_Stamp { get; set; }
		public TimeSpan? Time_Stamp { get; set; }
		public string Row_ID { get; set; }
		public string Row_Version { get; set; }
		public string Vendor_Notes { get; set; }
		public string Vendor_File_Links { get; set; }
		#endregion

		#region Metadata Properties
		public static string[] SQLColumnNames { get; } = new string[] {"_Id", "_RowVersion", "Vendor", "Name", "Address_1", "Address_2", "City", "State", "ZIP", "Telephone", "Fax_Number", "Contact_1_Name", "Contact_1_Telephone", "Contact_1_Extension", "Contact_1_Email_Address", "Contact_2_Name", "Contact_2_Telephone", "Contact_2_Extension", "Contact_2_Email_Address", "Type", "Customer_Number", "Inactive", "Discount_Percent", "Discount_Days", "Payment_Days", "Pmt_Days_Type", "Misc_Deduction_Rate", "Misc_Deduction2_Rate", "Default_Payment_Type", "Expense_Account", "Credit_Card_Payable", "Cost_Code", "Category", "Vendor_Tax_Group", "Prefilled_Tax_Amount", "Invoice_Code_1_Default", "Invoice_Code_2_Default", "Dist_Code_Default", "Check_Stub_Detail", "One_Invoice_per_Check", "Bank_ID", "Bank_Account", "Account_Type", "Prenote_Only", "Prenote_Date", "Title_of_Account", "Payment_Reference", "Receives_Form_1099", "Recipient_ID", "Recipient_Tax_ID_Name", "Second_TIN_Notice", "Form_Type_1099", "Gross_proceeds_to_atty", "Gross_revenue", "Amt_Paid_This_Yr_1099", "Misc_Deduction2_Amt_Deducted_This_Yr", "Amt_Paid_Last_Yr_1099", "Misc_Deduction2_Amt_Deducted_Last_Yr", "Amt_Paid_Next_Yr_1099", "Misc_Deduction2_Amt_Deducted_Next_Yr", "Receives_Form_T5018", "Recipient_Type", "Business_Name_Line_1", "Business_Name_Line_2", "First_Name", "Middle_Initial", "Last_Name", "Recipient_Account_Number", "Social_Insurance_Number", "Outstndg_Amount", "Outstndg_Discount", "Retainage_Being_Held", "Misc_Deduction_Withheld", "Open_Payments_by_CC", "Last_Auto_Number_Used", "Last_Invoice", "Last_Inv_Date", "Last_Inv_Amount", "Last_Check_Bank_Acct", "Last_Check", "Last_Check_Date", "Last_Check_Amount", "YTD_Amount", "YTD_Discount_Offered", "YTD_Discount_Taken", "YTD_Discount_Lost", "YTD_Misc_Deduction", "YTD_Paid", "Last_Yr_Amount", "Last_Yr_Disc_Ofrd", "Last_Yr_Disc_Takn", "Last_Yr_Disc_Lost", "Last_Yr_Misc_Deduction", "Last_Yr_Amt_Paid", "Next_Yr_Amount", "Next_Yr_Disc_Ofrd", "Next_Yr_Disc_Takn", "Next_Yr_Disc_Lost", "Next_Yr_Misc_Deduction", "Next_Yr_Amt_Paid", "Receives_Lien_Waiver", "Gen_Liab_Ins_Proof_Req", "GL_Ins_Require_per_Commitment", "GL_Ins_Company", "GL_Ins_Policy_Number", "GL_Ins_Received_Dt", "GL_Ins_Override", "GL_Ins_Effective_Dt", "GL_Ins_Expiration_Dt", "GL_Ins_Limit", "Auto_Ins_Proof_Req", "Auto_Ins_Require_per_Commitment", "Auto_Ins_Company", "Auto_Ins_Policy_Num", "Auto_Ins_Received_Dt", "Auto_Ins_Override", "Auto_Ins_Effect_Dt", "Auto_Ins_Expir_Dt", "Auto_Ins_Limit", "Work_Comp_Ins_Proof_Req", "Work_Comp_Require_per_Commitment", "Work_Comp_Ins_Cmpany", "Work_Comp_Policy_Num", "Work_Comp_Ins_Received_Dt", "Work_Comp_Ins_Override", "Work_Comp_Effect_Dt", "Work_Comp_Expir_Dt", "Work_Comp_Ins_Limit", "Umbrella_Ins_Proof_Req", "Umb_Ins_Require_per_Commitment", "Umbrella_Ins_Company", "Umb_Ins_Policy_Num", "Umb_Ins_Received_Dt", "Umbrella_Ins_Override", "Umb_Ins_Effective_Dt", "Umb_Ins_Expir_Dt", "Umbrella_Ins_Limit", "Custom_1_Ins_Proof_Req", "Custom_1_Ins_Require_per_Commitment", "Custom_1_Ins_Company", "Custom_1_Ins_Policy_Num", "Custom_1_Ins_Received_Dt", "Custom_1_Ins_Override", "Custom_1_Ins_Effective_Dt", "Custom_1_Ins_Expiration_Dt", "Custom_1_Ins_Limit", "Custom_2_Ins_Proof_Req", "Custom_2_Ins_Require_per_Commitment", "Custom_2_Ins_Company", "Custom_2_Ins_Policy_Num", "Custom_2_Ins_Received_Dt", "Custom_2_Ins_Override", "Custom_2_Ins_Effective_Dt", "Custom_2_Ins_Expiration_Dt", "Custom_2_Ins_Limit", "Onhold_Status", "Included_for_Pmt", "Pmt_Amount", "Pmt_Retainage_to_Pay", "Pmt_Discount", "Pmt_Retainage_to_Hold", "Pmt_Misc_Deduction", "AB_Company_ID", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Row_ID", "Row_Version", "Vendor_Notes", "Vendor_File_Links"};

		private static readonly string[] metaDataTaskPermissions = new string[]{"Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW¦UnitTest", "MP > Mobile Projects"};
		#endregion

		#region Primary Key
		public new class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(APM_MASTER__VENDOR_VIEW.PrimaryKey other) : base(other) {}
			public PrimaryKey(APM_MASTER__VENDOR_VIEW item) : base(item) {}
			public PrimaryKey(Guid id) : base(id) {}
			public static implicit operator APM_MASTER__VENDOR_VIEW.PrimaryKey(Guid id) { return new APM_MASTER__VENDOR_VIEW.PrimaryKey(id); }
			public static implicit operator Guid(APM_MASTER__VENDOR_VIEW.PrimaryKey key) { return key.Id; }
			public static implicit operator APM_MASTER__VENDOR_VIEW.PrimaryKey(APM_MASTER__VENDOR_VIEW item) { return new APM_MASTER__VENDOR_VIEW.PrimaryKey(item._Id); }
		}
		#endregion
		#region Container
		public class PrimaryKeyContainer : SortedDictionary<APM_MASTER__VENDOR_VIEW.PrimaryKey, APM_MASTER__VENDOR_VIEW>
		{
			private bool _dirty;
			private List<APM_MASTER__VENDOR_VIEW> _deleted = new List<APM_MASTER__VENDOR_VIEW>();

			public PrimaryKeyContainer() { }

			public List<APM_MASTER__VENDOR_VIEW> ToList()
			{
				return this.Values.ToList();
			}

			public int? TotalCount {get; set;}

			public bool _Dirty
			{
				get 
				{
					foreach (APM_MASTER__VENDOR_VIEW item in this.Values)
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
				foreach (APM_MASTER__VENDOR_VIEW item in this.Values)
					transaction.EnrollRecord(item);
			}

			new public void Add(APM_MASTER__VENDOR_VIEW.PrimaryKey key, APM_MASTER__VENDOR_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(APM_MASTER__VENDOR_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			new public void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}

			new public bool Remove(APM_MASTER__VENDOR_VIEW.PrimaryKey key)
			{
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<APM_MASTER__VENDOR_VIEW> list = new List<APM_MASTER__VENDOR_VIEW>();

			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(List<APM_MASTER__VENDOR_VIEW> other) { list = other; }

			public void Add(APM_MASTER__VENDOR_VIEW item) { list.Add(item); }
			public void AddRange(IEnumerable<APM_MASTER__VENDOR_VIEW> items) { list.AddRange(items); }
			public int BinarySearch(APM_MASTER__VENDOR_VIEW item) { return list.BinarySearch(item); }
			public int BinarySearch(APM_MASTER__VENDOR_VIEW item, IComparer<APM_MASTER__VENDOR_VIEW> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, APM_MASTER__VENDOR_VIEW item, IComparer<APM_MASTER__VENDOR_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(APM_MASTER__VENDOR_VIEW item) { return list.Contains(item); }
			public void CopyTo(APM_MASTER__VENDOR_VIEW[] array) { list.CopyTo(array); }
			public void CopyTo(APM_MASTER__VENDOR_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, APM_MASTER__VENDOR_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.Exists(match); }
			public APM_MASTER__VENDOR_VIEW Find(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.Find(match); }
			public List<APM_MASTER__VENDOR_VIEW> FindAll(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindIndex(startIndex, count, match); }
			public APM_MASTER__VENDOR_VIEW FindLast(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<APM_MASTER__VENDOR_VIEW> action) { list.ForEach(action); }
			public List<APM_MASTER__VENDOR_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<APM_MASTER__VENDOR_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(APM_MASTER__VENDOR_VIEW item) { return list.IndexOf(item); }
			public int IndexOf(APM_MASTER__VENDOR_VIEW item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(APM_MASTER__VENDOR_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, APM_MASTER__VENDOR_VIEW item) { list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<APM_MASTER__VENDOR_VIEW> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(APM_MASTER__VENDOR_VIEW item) { return list.LastIndexOf(item); }
			public int LastIndexOf(APM_MASTER__VENDOR_VIEW item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(APM_MASTER__VENDOR_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public bool Remove(APM_MASTER__VENDOR_VIEW item) { return list.Remove(item); }
			public int RemoveAll(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<APM_MASTER__VENDOR_VIEW> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<APM_MASTER__VENDOR_VIEW> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<APM_MASTER__VENDOR_VIEW> comparer) { list.Sort(index, count, comparer); }
			public APM_MASTER__VENDOR_VIEW[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.TrueForAll(match); }
			public static implicit operator List<APM_MASTER__VENDOR_VIEW>(EnhancedList eList) { return eList.list; }

			public long TotalRowCount { get; set; }
		}
		#endregion
		#region ColumnInformation
		public partial class ColumnInformation
		{
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
		}
		#endregion
	}
}
