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

	}
}
