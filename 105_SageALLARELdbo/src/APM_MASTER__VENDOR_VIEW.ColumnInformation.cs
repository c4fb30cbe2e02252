/*
 * Declares one static Column descriptor per column of the APM_MASTER__VENDOR_VIEW record. The
 * columns cover vendor identity and address, two contacts, payment terms, default accounts and
 * codes, bank details, 1099 and T5018 data, balances and invoice and check history, six insurance
 * blocks, payment-selection amounts, stamps, and notes. Each descriptor gets the column's name as
 * a string, a Sage.SQL Datatype and a bool, and most NVarchar columns also get two integers. The
 * fields are static readonly, so they are built once in declaration order when ColumnInformation
 * is first initialized, shared by every caller, and never reassigned.
 */
namespace Sage.ALLAREL.dbo
{
	using System;
	using Sage.SQL;
	using Sage.PersistentStorage.Interfaces;
	using System.CodeDom.Compiler;

	public partial class APM_MASTER__VENDOR_VIEW : Sage.SQL.GuidRecord, IPOCOCommon
	{
		public partial class ColumnInformation
		{
			/// <summary>
			/// _Id and _RowVersion are the only descriptors built with false as the third argument.
			/// Every other field here passes true, so code that branches on that flag treats just
			/// these two apart. _Id is typed UniqueIdentifier, which holds a GUID value.
			/// </summary>
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
			/// <summary>
			/// _RowVersion is VarBinary and passes no trailing integers. It is a different column
			/// from Row_Version further down, which is NVarchar, so the two must not be swapped
			/// when referring to a version column.
			/// </summary>
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
			/// <summary>
			/// Each string literal is the name handed to Column and is written out separately from
			/// the field identifier. Renaming a field does not change the name Column receives, and
			/// the reverse is also true. Every NVarchar call with five arguments passes 0 as the
			/// fourth argument and a per-column number as the fifth, for example 15 here and 35 for
			/// Name.
			/// </summary>
			public static readonly Column Vendor = new Column("Vendor", Datatype.NVarchar, true, 0, 15);
			public static readonly Column Name = new Column("Name", Datatype.NVarchar, true, 0, 35);
			/// <summary>
			/// Address_1 and Address_2 share the same type and trailing values (0, 38), so they can
			/// be handled as a pair.
			/// </summary>
			public static readonly Column Address_1 = new Column("Address_1", Datatype.NVarchar, true, 0, 38);
			public static readonly Column Address_2 = new Column("Address_2", Datatype.NVarchar, true, 0, 38);
			public static readonly Column City = new Column("City", Datatype.NVarchar, true, 0, 35);
			public static readonly Column State = new Column("State", Datatype.NVarchar, true, 0, 9);
			public static readonly Column ZIP = new Column("ZIP", Datatype.NVarchar, true, 0, 15);
			public static readonly Column Telephone = new Column("Telephone", Datatype.NVarchar, true, 0, 20);
			public static readonly Column Fax_Number = new Column("Fax_Number", Datatype.NVarchar, true, 0, 20);
			/// <summary>
			/// Contact_1 and Contact_2 each declare four matching columns: name, telephone,
			/// extension and email address. Their trailing numbers are 35, 20, 10 and 55. Keep the
			/// two sets in step if one is changed.
			/// </summary>
			public static readonly Column Contact_1_Name = new Column("Contact_1_Name", Datatype.NVarchar, true, 0, 35);
			public static readonly Column Contact_1_Telephone = new Column("Contact_1_Telephone", Datatype.NVarchar, true, 0, 20);
			public static readonly Column Contact_1_Extension = new Column("Contact_1_Extension", Datatype.NVarchar, true, 0, 10);
			public static readonly Column Contact_1_Email_Address = new Column("Contact_1_Email_Address", Datatype.NVarchar, true, 0, 55);
			public static readonly Column Contact_2_Name = new Column("Contact_2_Name", Datatype.NVarchar, true, 0, 35);
			public static readonly Column Contact_2_Telephone = new Column("Contact_2_Telephone", Datatype.NVarchar, true, 0, 20);
			public static readonly Column Contact_2_Extension = new Column("Contact_2_Extension", Datatype.NVarchar, true, 0, 10);
			public static readonly Column Contact_2_Email_Address = new Column("Contact_2_Email_Address", Datatype.NVarchar, true, 0, 55);
			public static readonly Column Type = new Column("Type", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Customer_Number = new Column("Customer_Number", Datatype.NVarchar, true, 0, 35);
			/// <summary>
			/// Inactive is the first Bit column. Bit, Decimal, Int, Bigint, DateTime2, Time and
			/// TinyInt columns in this class are declared with three arguments only, so no size or
			/// precision reaches Column from these lines.
			/// </summary>
			public static readonly Column Inactive = new Column("Inactive", Datatype.Bit, true);
			public static readonly Column Discount_Percent = new Column("Discount_Percent", Datatype.Decimal, true);
			/// <summary>
			/// Discount_Days and Payment_Days are Int, while counters and numbers further down such
			/// as Bank_ID and Last_Check use Bigint.
			/// </summary>
			public static readonly Column Discount_Days = new Column("Discount_Days", Datatype.Int, true);
			public static readonly Column Payment_Days = new Column("Payment_Days", Datatype.Int, true);
			public static readonly Column Pmt_Days_Type = new Column("Pmt_Days_Type", Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Misc_Deduction_Rate and Misc_Deduction2_Rate are separate Decimal columns. The "2"
			/// variant reappears in the per-year deducted amounts below.
			/// </summary>
			public static readonly Column Misc_Deduction_Rate = new Column("Misc_Deduction_Rate", Datatype.Decimal, true);
			public static readonly Column Misc_Deduction2_Rate = new Column("Misc_Deduction2_Rate", Datatype.Decimal, true);
			public static readonly Column Default_Payment_Type = new Column("Default_Payment_Type", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Expense_Account = new Column("Expense_Account", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Credit_Card_Payable = new Column("Credit_Card_Payable", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Cost_Code = new Column("Cost_Code", Datatype.NVarchar, true, 0, 17);
			public static readonly Column Category = new Column("Category", Datatype.NVarchar, true, 0, 8);
			public static readonly Column Vendor_Tax_Group = new Column("Vendor_Tax_Group", Datatype.NVarchar, true, 0, 11);
			public static readonly Column Prefilled_Tax_Amount = new Column("Prefilled_Tax_Amount", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Invoice_Code_1_Default = new Column("Invoice_Code_1_Default", Datatype.NVarchar, true, 0, 15);
			public static readonly Column Invoice_Code_2_Default = new Column("Invoice_Code_2_Default", Datatype.NVarchar, true, 0, 15);
			public static readonly Column Dist_Code_Default = new Column("Dist_Code_Default", Datatype.NVarchar, true, 0, 15);
			public static readonly Column Check_Stub_Detail = new Column("Check_Stub_Detail", Datatype.NVarchar, true, 0, 25);
			public static readonly Column One_Invoice_per_Check = new Column("One_Invoice_per_Check", Datatype.Bit, true);
			/// <summary>
			/// Bank_ID is Bigint, but Bank_Account is NVarchar with 22 as its trailing number, so
			/// the account value is carried as text.
			/// </summary>
			public static readonly Column Bank_ID = new Column("Bank_ID", Datatype.Bigint, true);
			public static readonly Column Bank_Account = new Column("Bank_Account", Datatype.NVarchar, true, 0, 22);
			public static readonly Column Account_Type = new Column("Account_Type", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Prenote_Only = new Column("Prenote_Only", Datatype.Bit, true);
			public static readonly Column Prenote_Date = new Column("Prenote_Date", Datatype.DateTime2, true);
			public static readonly Column Title_of_Account = new Column("Title_of_Account", Datatype.NVarchar, true, 0, 37);
			public static readonly Column Payment_Reference = new Column("Payment_Reference", Datatype.NVarchar, true, 0, 23);
			/// <summary>
			/// Receives_Form_1099 through Gross_revenue describe 1099 reporting for the vendor: a
			/// Bit flag, recipient identifiers, a form type and Decimal amounts.
			/// </summary>
			public static readonly Column Receives_Form_1099 = new Column("Receives_Form_1099", Datatype.Bit, true);
			public static readonly Column Recipient_ID = new Column("Recipient_ID", Datatype.NVarchar, true, 0, 20);
			public static readonly Column Recipient_Tax_ID_Name = new Column("Recipient_Tax_ID_Name", Datatype.NVarchar, true, 0, 35);
			public static readonly Column Second_TIN_Notice = new Column("Second_TIN_Notice", Datatype.Bit, true);
			public static readonly Column Form_Type_1099 = new Column("Form_Type_1099", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Gross_proceeds_to_atty = new Column("Gross_proceeds_to_atty", Datatype.Bit, true);
			public static readonly Column Gross_revenue = new Column("Gross_revenue", Datatype.Decimal, true);
			/// <summary>
			/// The six Decimal columns from here to Misc_Deduction2_Amt_Deducted_Next_Yr alternate
			/// between a paid amount and a deducted amount. They run in the order this year, last
			/// year, next year, so each year has one pair.
			/// </summary>
			public static readonly Column Amt_Paid_This_Yr_1099 = new Column("Amt_Paid_This_Yr_1099", Datatype.Decimal, true);
			public static readonly Column Misc_Deduction2_Amt_Deducted_This_Yr = new Column("Misc_Deduction2_Amt_Deducted_This_Yr", Datatype.Decimal, true);
			public static readonly Column Amt_Paid_Last_Yr_1099 = new Column("Amt_Paid_Last_Yr_1099", Datatype.Decimal, true);
			public static readonly Column Misc_Deduction2_Amt_Deducted_Last_Yr = new Column("Misc_Deduction2_Amt_Deducted_Last_Yr", Datatype.Decimal, true);
			public static readonly Column Amt_Paid_Next_Yr_1099 = new Column("Amt_Paid_Next_Yr_1099", Datatype.Decimal, true);
			public static readonly Column Misc_Deduction2_Amt_Deducted_Next_Yr = new Column("Misc_Deduction2_Amt_Deducted_Next_Yr", Datatype.Decimal, true);
			/// <summary>
			/// Receives_Form_T5018 opens a second recipient block with its own Bit flag. It holds a
			/// recipient type, two business-name lines, a person's first name, middle initial and
			/// last name, and a recipient account number.
			/// </summary>
			public static readonly Column Receives_Form_T5018 = new Column("Receives_Form_T5018", Datatype.Bit, true);
			public static readonly Column Recipient_Type = new Column("Recipient_Type", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Business_Name_Line_1 = new Column("Business_Name_Line_1", Datatype.NVarchar, true, 0, 35);
			public static readonly Column Business_Name_Line_2 = new Column("Business_Name_Line_2", Datatype.NVarchar, true, 0, 35);
			public static readonly Column First_Name = new Column("First_Name", Datatype.NVarchar, true, 0, 17);
			public static readonly Column Middle_Initial = new Column("Middle_Initial", Datatype.NVarchar, true, 0, 6);
			public static readonly Column Last_Name = new Column("Last_Name", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Recipient_Account_Number = new Column("Recipient_Account_Number", Datatype.NVarchar, true, 0, 20);
			/// <summary>
			/// Social_Insurance_Number is declared as Bigint rather than NVarchar, so it passes no
			/// trailing integers like the text identifiers above it do.
			/// </summary>
			public static readonly Column Social_Insurance_Number = new Column("Social_Insurance_Number", Datatype.Bigint, true);
			/// <summary>
			/// The Outstndg_, Retainage_ and Open_Payments_by_CC columns are Decimal totals. The
			/// spellings in these names are used exactly as they appear.
			/// </summary>
			public static readonly Column Outstndg_Amount = new Column("Outstndg_Amount", Datatype.Decimal, true);
			public static readonly Column Outstndg_Discount = new Column("Outstndg_Discount", Datatype.Decimal, true);
			public static readonly Column Retainage_Being_Held = new Column("Retainage_Being_Held", Datatype.Decimal, true);
			public static readonly Column Misc_Deduction_Withheld = new Column("Misc_Deduction_Withheld", Datatype.Decimal, true);
			public static readonly Column Open_Payments_by_CC = new Column("Open_Payments_by_CC", Datatype.Decimal, true);
			/// <summary>
			/// Last_Auto_Number_Used and Last_Check are Bigint. Last_Invoice and
			/// Last_Check_Bank_Acct are NVarchar with trailing numbers 20 and 15.
			/// </summary>
			public static readonly Column Last_Auto_Number_Used = new Column("Last_Auto_Number_Used", Datatype.Bigint, true);
			public static readonly Column Last_Invoice = new Column("Last_Invoice", Datatype.NVarchar, true, 0, 20);
			public static readonly Column Last_Inv_Date = new Column("Last_Inv_Date", Datatype.DateTime2, true);
			public static readonly Column Last_Inv_Amount = new Column("Last_Inv_Amount", Datatype.Decimal, true);
			public static readonly Column Last_Check_Bank_Acct = new Column("Last_Check_Bank_Acct", Datatype.NVarchar, true, 0, 15);
			public static readonly Column Last_Check = new Column("Last_Check", Datatype.Bigint, true);
			public static readonly Column Last_Check_Date = new Column("Last_Check_Date", Datatype.DateTime2, true);
			public static readonly Column Last_Check_Amount = new Column("Last_Check_Amount", Datatype.Decimal, true);
			/// <summary>
			/// The YTD_, Last_Yr_ and Next_Yr_ groups each hold six Decimal columns in the same
			/// order: amount, discount offered, discount taken, discount lost, misc deduction, and
			/// paid. Only the prefixes and the abbreviations differ between the groups.
			/// </summary>
			public static readonly Column YTD_Amount = new Column("YTD_Amount", Datatype.Decimal, true);
			public static readonly Column YTD_Discount_Offered = new Column("YTD_Discount_Offered", Datatype.Decimal, true);
			public static readonly Column YTD_Discount_Taken = new Column("YTD_Discount_Taken", Datatype.Decimal, true);
			public static readonly Column YTD_Discount_Lost = new Column("YTD_Discount_Lost", Datatype.Decimal, true);
			public static readonly Column YTD_Misc_Deduction = new Column("YTD_Misc_Deduction", Datatype.Decimal, true);
			public static readonly Column YTD_Paid = new Column("YTD_Paid", Datatype.Decimal, true);
			public static readonly Column Last_Yr_Amount = new Column("Last_Yr_Amount", Datatype.Decimal, true);
			public static readonly Column Last_Yr_Disc_Ofrd = new Column("Last_Yr_Disc_Ofrd", Datatype.Decimal, true);
			public static readonly Column Last_Yr_Disc_Takn = new Column("Last_Yr_Disc_Takn", Datatype.Decimal, true);
			public static readonly Column Last_Yr_Disc_Lost = new Column("Last_Yr_Disc_Lost", Datatype.Decimal, true);
			public static readonly Column Last_Yr_Misc_Deduction = new Column("Last_Yr_Misc_Deduction", Datatype.Decimal, true);
			public static readonly Column Last_Yr_Amt_Paid = new Column("Last_Yr_Amt_Paid", Datatype.Decimal, true);
			public static readonly Column Next_Yr_Amount = new Column("Next_Yr_Amount", Datatype.Decimal, true);
			public static readonly Column Next_Yr_Disc_Ofrd = new Column("Next_Yr_Disc_Ofrd", Datatype.Decimal, true);
			public static readonly Column Next_Yr_Disc_Takn = new Column("Next_Yr_Disc_Takn", Datatype.Decimal, true);
			public static readonly Column Next_Yr_Disc_Lost = new Column("Next_Yr_Disc_Lost", Datatype.Decimal, true);
			public static readonly Column Next_Yr_Misc_Deduction = new Column("Next_Yr_Misc_Deduction", Datatype.Decimal, true);
			public static readonly Column Next_Yr_Amt_Paid = new Column("Next_Yr_Amt_Paid", Datatype.Decimal, true);
			/// <summary>
			/// Receives_Lien_Waiver is a standalone Bit column and does not belong to the insurance
			/// blocks that follow.
			/// </summary>
			public static readonly Column Receives_Lien_Waiver = new Column("Receives_Lien_Waiver", Datatype.Bit, true);
			/// <summary>
			/// Six insurance blocks start here: GL, Auto, Work_Comp, Umbrella, Custom_1 and
			/// Custom_2. Each holds nine columns in the same type order: two Bit flags, an NVarchar
			/// company (35), an NVarchar policy number (30), a received DateTime2, an override Bit,
			/// effective and expiration DateTime2 values, and a Decimal limit.
			/// </summary>
			public static readonly Column Gen_Liab_Ins_Proof_Req = new Column("Gen_Liab_Ins_Proof_Req", Datatype.Bit, true);
			public static readonly Column GL_Ins_Require_per_Commitment = new Column("GL_Ins_Require_per_Commitment", Datatype.Bit, true);
			public static readonly Column GL_Ins_Company = new Column("GL_Ins_Company", Datatype.NVarchar, true, 0, 35);
			public static readonly Column GL_Ins_Policy_Number = new Column("GL_Ins_Policy_Number", Datatype.NVarchar, true, 0, 30);
			public static readonly Column GL_Ins_Received_Dt = new Column("GL_Ins_Received_Dt", Datatype.DateTime2, true);
			public static readonly Column GL_Ins_Override = new Column("GL_Ins_Override", Datatype.Bit, true);
			public static readonly Column GL_Ins_Effective_Dt = new Column("GL_Ins_Effective_Dt", Datatype.DateTime2, true);
			public static readonly Column GL_Ins_Expiration_Dt = new Column("GL_Ins_Expiration_Dt", Datatype.DateTime2, true);
			public static readonly Column GL_Ins_Limit = new Column("GL_Ins_Limit", Datatype.Decimal, true);
			/// <summary>
			/// The Auto block shortens some names (Policy_Num, Effect_Dt, Expir_Dt) where the GL
			/// block spells them out. Because of this, code that builds names from a prefix and a
			/// shared suffix cannot reach every block the same way.
			/// </summary>
			public static readonly Column Auto_Ins_Proof_Req = new Column("Auto_Ins_Proof_Req", Datatype.Bit, true);
			public static readonly Column Auto_Ins_Require_per_Commitment = new Column("Auto_Ins_Require_per_Commitment", Datatype.Bit, true);
			public static readonly Column Auto_Ins_Company = new Column("Auto_Ins_Company", Datatype.NVarchar, true, 0, 35);
			public static readonly Column Auto_Ins_Policy_Num = new Column("Auto_Ins_Policy_Num", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Auto_Ins_Received_Dt = new Column("Auto_Ins_Received_Dt", Datatype.DateTime2, true);
			public static readonly Column Auto_Ins_Override = new Column("Auto_Ins_Override", Datatype.Bit, true);
			public static readonly Column Auto_Ins_Effect_Dt = new Column("Auto_Ins_Effect_Dt", Datatype.DateTime2, true);
			public static readonly Column Auto_Ins_Expir_Dt = new Column("Auto_Ins_Expir_Dt", Datatype.DateTime2, true);
			public static readonly Column Auto_Ins_Limit = new Column("Auto_Ins_Limit", Datatype.Decimal, true);
			/// <summary>
			/// In the Work_Comp block, the company column is spelled Work_Comp_Ins_Cmpany, and that
			/// exact string is what Column receives.
			/// </summary>
			public static readonly Column Work_Comp_Ins_Proof_Req = new Column("Work_Comp_Ins_Proof_Req", Datatype.Bit, true);
			public static readonly Column Work_Comp_Require_per_Commitment = new Column("Work_Comp_Require_per_Commitment", Datatype.Bit, true);
			public static readonly Column Work_Comp_Ins_Cmpany = new Column("Work_Comp_Ins_Cmpany", Datatype.NVarchar, true, 0, 35);
			public static readonly Column Work_Comp_Policy_Num = new Column("Work_Comp_Policy_Num", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Work_Comp_Ins_Received_Dt = new Column("Work_Comp_Ins_Received_Dt", Datatype.DateTime2, true);
			public static readonly Column Work_Comp_Ins_Override = new Column("Work_Comp_Ins_Override", Datatype.Bit, true);
			public static readonly Column Work_Comp_Effect_Dt = new Column("Work_Comp_Effect_Dt", Datatype.DateTime2, true);
			public static readonly Column Work_Comp_Expir_Dt = new Column("Work_Comp_Expir_Dt", Datatype.DateTime2, true);
			public static readonly Column Work_Comp_Ins_Limit = new Column("Work_Comp_Ins_Limit", Datatype.Decimal, true);
			/// <summary>
			/// The Umbrella block mixes the Umbrella_ and Umb_ prefixes within its nine columns.
			/// Find each one by its exact field name.
			/// </summary>
			public static readonly Column Umbrella_Ins_Proof_Req = new Column("Umbrella_Ins_Proof_Req", Datatype.Bit, true);
			public static readonly Column Umb_Ins_Require_per_Commitment = new Column("Umb_Ins_Require_per_Commitment", Datatype.Bit, true);
			public static readonly Column Umbrella_Ins_Company = new Column("Umbrella_Ins_Company", Datatype.NVarchar, true, 0, 35);
			public static readonly Column Umb_Ins_Policy_Num = new Column("Umb_Ins_Policy_Num", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Umb_Ins_Received_Dt = new Column("Umb_Ins_Received_Dt", Datatype.DateTime2, true);
			public static readonly Column Umbrella_Ins_Override = new Column("Umbrella_Ins_Override", Datatype.Bit, true);
			public static readonly Column Umb_Ins_Effective_Dt = new Column("Umb_Ins_Effective_Dt", Datatype.DateTime2, true);
			public static readonly Column Umb_Ins_Expir_Dt = new Column("Umb_Ins_Expir_Dt", Datatype.DateTime2, true);
			public static readonly Column Umbrella_Ins_Limit = new Column("Umbrella_Ins_Limit", Datatype.Decimal, true);
			/// <summary>
			/// Custom_1 and Custom_2 use the same suffixes as each other, so these two blocks line
			/// up name for name.
			/// </summary>
			public static readonly Column Custom_1_Ins_Proof_Req = new Column("Custom_1_Ins_Proof_Req", Datatype.Bit, true);
			public static readonly Column Custom_1_Ins_Require_per_Commitment = new Column("Custom_1_Ins_Require_per_Commitment", Datatype.Bit, true);
			public static readonly Column Custom_1_Ins_Company = new Column("Custom_1_Ins_Company", Datatype.NVarchar, true, 0, 35);
			public static readonly Column Custom_1_Ins_Policy_Num = new Column("Custom_1_Ins_Policy_Num", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Custom_1_Ins_Received_Dt = new Column("Custom_1_Ins_Received_Dt", Datatype.DateTime2, true);
			public static readonly Column Custom_1_Ins_Override = new Column("Custom_1_Ins_Override", Datatype.Bit, true);
			public static readonly Column Custom_1_Ins_Effective_Dt = new Column("Custom_1_Ins_Effective_Dt", Datatype.DateTime2, true);
			public static readonly Column Custom_1_Ins_Expiration_Dt = new Column("Custom_1_Ins_Expiration_Dt", Datatype.DateTime2, true);
			public static readonly Column Custom_1_Ins_Limit = new Column("Custom_1_Ins_Limit", Datatype.Decimal, true);
			public static readonly Column Custom_2_Ins_Proof_Req = new Column("Custom_2_Ins_Proof_Req", Datatype.Bit, true);
			public static readonly Column Custom_2_Ins_Require_per_Commitment = new Column("Custom_2_Ins_Require_per_Commitment", Datatype.Bit, true);
			public static readonly Column Custom_2_Ins_Company = new Column("Custom_2_Ins_Company", Datatype.NVarchar, true, 0, 35);
			public static readonly Column Custom_2_Ins_Policy_Num = new Column("Custom_2_Ins_Policy_Num", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Custom_2_Ins_Received_Dt = new Column("Custom_2_Ins_Received_Dt", Datatype.DateTime2, true);
			public static readonly Column Custom_2_Ins_Override = new Column("Custom_2_Ins_Override", Datatype.Bit, true);
			public static readonly Column Custom_2_Ins_Effective_Dt = new Column("Custom_2_Ins_Effective_Dt", Datatype.DateTime2, true);
			public static readonly Column Custom_2_Ins_Expiration_Dt = new Column("Custom_2_Ins_Expiration_Dt", Datatype.DateTime2, true);
			public static readonly Column Custom_2_Ins_Limit = new Column("Custom_2_Ins_Limit", Datatype.Decimal, true);
			/// <summary>
			/// Onhold_Status is the only TinyInt column declared here. A SQL Server tinyint column
			/// holds whole numbers from 0 to 255.
			/// </summary>
			public static readonly Column Onhold_Status = new Column("Onhold_Status", Datatype.TinyInt, true);
			/// <summary>
			/// Included_for_Pmt and the five Pmt_ Decimal columns after it form the
			/// payment-selection group. They are declared apart from the Pmt_Days_Type column near
			/// the top.
			/// </summary>
			public static readonly Column Included_for_Pmt = new Column("Included_for_Pmt", Datatype.Bit, true);
			public static readonly Column Pmt_Amount = new Column("Pmt_Amount", Datatype.Decimal, true);
			public static readonly Column Pmt_Retainage_to_Pay = new Column("Pmt_Retainage_to_Pay", Datatype.Decimal, true);
			public static readonly Column Pmt_Discount = new Column("Pmt_Discount", Datatype.Decimal, true);
			public static readonly Column Pmt_Retainage_to_Hold = new Column("Pmt_Retainage_to_Hold", Datatype.Decimal, true);
			public static readonly Column Pmt_Misc_Deduction = new Column("Pmt_Misc_Deduction", Datatype.Decimal, true);
			/// <summary>
			/// AB_Company_ID and Row_ID both pass 41 as their trailing number. Row_ID is an
			/// NVarchar column distinct from the UniqueIdentifier _Id.
			/// </summary>
			public static readonly Column AB_Company_ID = new Column("AB_Company_ID", Datatype.NVarchar, true, 0, 41);
			public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Date_Stamp is DateTime2 while Time_Stamp is Time, so the date and the time of day
			/// come through two separate columns.
			/// </summary>
			public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true);
			public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true);
			public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
			public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Vendor_Notes and Vendor_File_Links are the only NVarchar columns declared without
			/// the two trailing integers. Column therefore gets just the name, type and flag for
			/// them.
			/// </summary>
			public static readonly Column Vendor_Notes = new Column("Vendor_Notes", Datatype.NVarchar, true);
			public static readonly Column Vendor_File_Links = new Column("Vendor_File_Links", Datatype.NVarchar, true);
		}
	}
}
