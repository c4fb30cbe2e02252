/*
 * Copies one result row of the vendor view into an APM_MASTER__VENDOR_VIEW object by position
 * rather than by column name. The Read method starts at the caller's columnIndex and reads 170
 * consecutive columns: the record's Guid id, an 8-byte row version, then 168 view fields. It
 * advances the shared index past each column as it goes. The caller's SELECT must list the columns
 * in exactly this order and with matching types, because a shifted column lands in the wrong
 * property or hits the wrong typed getter. Once every field is set, the populated item is handed
 * to the command's transaction through EnrollRecord.
 */
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Transactions;
using Sage.ExtensionMethods;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	public partial class APM_MASTER__VENDOR_VIEW : GuidRecord, IPOCOCommon
	{
		/// <summary>
		/// Fills an existing item in place rather than returning a new one, so a caller can reuse
		/// one instance or build it first. columnIndex is passed by ref, so the caller's variable
		/// follows each read: starting at 0, it ends at 170, ready for any columns that come after
		/// this record in a wider row. If a getter throws partway, the caller's index is left
		/// pointing at the failing column and the item is partly filled.
		/// </summary>
		public static void Read(Reader reader, APM_MASTER__VENDOR_VIEW item, ref int columnIndex)
		{
			// The post-increment reads the id at the current index and then moves past it in one
			// step. The id and the next column skip the IsDBNull test that every later field gets,
			// so the query is expected to return values for both.
			item._Id = reader.GetGuid(columnIndex++);
			// The row version is requested as 8 bytes; this binary value is kept in _RowVersion
			// and is separate from the string Row_Version column read near the end.
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			// Every nullable field follows this shape: test for database NULL, call the getter
			// that matches the column's type, and otherwise assign null. Both branches assign, so
			// a reused item never keeps a stale value from an earlier row. Vendor sits at offset 2
			// from the starting index.
			if (!reader.IsDBNull(columnIndex)) { item.Vendor = reader.GetString(columnIndex); } else { item.Vendor = null; }
			// The increment is a separate statement outside the if/else, so the index moves on
			// whether or not the column was NULL; folding it into one branch would misalign every
			// field after this one.
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Name = reader.GetString(columnIndex); } else { item.Name = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Address_1 = reader.GetString(columnIndex); } else { item.Address_1 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Address_2 = reader.GetString(columnIndex); } else { item.Address_2 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.City = reader.GetString(columnIndex); } else { item.City = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.State = reader.GetString(columnIndex); } else { item.State = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.ZIP = reader.GetString(columnIndex); } else { item.ZIP = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Telephone = reader.GetString(columnIndex); } else { item.Telephone = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Fax_Number = reader.GetString(columnIndex); } else { item.Fax_Number = null; }
			++columnIndex;
			// The two contact groups are laid out identically (name, telephone, extension, email
			// address), four string columns each, at offsets 11 to 18.
			if (!reader.IsDBNull(columnIndex)) { item.Contact_1_Name = reader.GetString(columnIndex); } else { item.Contact_1_Name = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_1_Telephone = reader.GetString(columnIndex); } else { item.Contact_1_Telephone = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_1_Extension = reader.GetString(columnIndex); } else { item.Contact_1_Extension = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_1_Email_Address = reader.GetString(columnIndex); } else { item.Contact_1_Email_Address = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_2_Name = reader.GetString(columnIndex); } else { item.Contact_2_Name = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_2_Telephone = reader.GetString(columnIndex); } else { item.Contact_2_Telephone = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_2_Extension = reader.GetString(columnIndex); } else { item.Contact_2_Extension = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_2_Email_Address = reader.GetString(columnIndex); } else { item.Contact_2_Email_Address = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Type = reader.GetString(columnIndex); } else { item.Type = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Customer_Number = reader.GetString(columnIndex); } else { item.Customer_Number = null; }
			++columnIndex;
			// Inactive is the first non-string column, at offset 21; GetBoolean expects a
			// bit-typed column here, so a column of another type in this slot would fail rather
			// than convert.
			if (!reader.IsDBNull(columnIndex)) { item.Inactive = reader.GetBoolean(columnIndex); } else { item.Inactive = null; }
			++columnIndex;
			// Discount_Percent and the other rate and amount columns are read with GetDecimal, so
			// these properties keep the exact decimal scale of the stored value instead of a
			// floating-point approximation.
			if (!reader.IsDBNull(columnIndex)) { item.Discount_Percent = reader.GetDecimal(columnIndex); } else { item.Discount_Percent = null; }
			++columnIndex;
			// Discount_Days and Payment_Days use GetInt32, so their columns must be 32-bit
			// integers; a bigint column here would not match this getter.
			if (!reader.IsDBNull(columnIndex)) { item.Discount_Days = reader.GetInt32(columnIndex); } else { item.Discount_Days = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Payment_Days = reader.GetInt32(columnIndex); } else { item.Payment_Days = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Pmt_Days_Type = reader.GetString(columnIndex); } else { item.Pmt_Days_Type = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Misc_Deduction_Rate = reader.GetDecimal(columnIndex); } else { item.Misc_Deduction_Rate = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Misc_Deduction2_Rate = reader.GetDecimal(columnIndex); } else { item.Misc_Deduction2_Rate = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Default_Payment_Type = reader.GetString(columnIndex); } else { item.Default_Payment_Type = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Expense_Account = reader.GetString(columnIndex); } else { item.Expense_Account = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Credit_Card_Payable = reader.GetString(columnIndex); } else { item.Credit_Card_Payable = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Cost_Code = reader.GetString(columnIndex); } else { item.Cost_Code = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Category = reader.GetString(columnIndex); } else { item.Category = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Vendor_Tax_Group = reader.GetString(columnIndex); } else { item.Vendor_Tax_Group = null; }
			++columnIndex;
			// Prefilled_Tax_Amount is read as a string, not a decimal, so its column must be text
			// despite the amount-like name.
			if (!reader.IsDBNull(columnIndex)) { item.Prefilled_Tax_Amount = reader.GetString(columnIndex); } else { item.Prefilled_Tax_Amount = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Invoice_Code_1_Default = reader.GetString(columnIndex); } else { item.Invoice_Code_1_Default = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Invoice_Code_2_Default = reader.GetString(columnIndex); } else { item.Invoice_Code_2_Default = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Dist_Code_Default = reader.GetString(columnIndex); } else { item.Dist_Code_Default = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Check_Stub_Detail = reader.GetString(columnIndex); } else { item.Check_Stub_Detail = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.One_Invoice_per_Check = reader.GetBoolean(columnIndex); } else { item.One_Invoice_per_Check = null; }
			++columnIndex;
			// Bank_ID, at offset 40, is read with GetInt64; the later Social_Insurance_Number,
			// Last_Auto_Number_Used and Last_Check columns are also 64-bit integers.
			if (!reader.IsDBNull(columnIndex)) { item.Bank_ID = reader.GetInt64(columnIndex); } else { item.Bank_ID = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Bank_Account = reader.GetString(columnIndex); } else { item.Bank_Account = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Account_Type = reader.GetString(columnIndex); } else { item.Account_Type = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Prenote_Only = reader.GetBoolean(columnIndex); } else { item.Prenote_Only = null; }
			++columnIndex;
			// Prenote_Date and the other date columns come back through GetDateTime; the
			// time-of-day part of a stamp is held separately in Time_Stamp further down.
			if (!reader.IsDBNull(columnIndex)) { item.Prenote_Date = reader.GetDateTime(columnIndex); } else { item.Prenote_Date = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Title_of_Account = reader.GetString(columnIndex); } else { item.Title_of_Account = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Payment_Reference = reader.GetString(columnIndex); } else { item.Payment_Reference = null; }
			++columnIndex;
			// The 1099 block runs from here through the next-year deduction amounts. It mixes
			// boolean flags, string identifiers and decimal totals, each with its own getter.
			if (!reader.IsDBNull(columnIndex)) { item.Receives_Form_1099 = reader.GetBoolean(columnIndex); } else { item.Receives_Form_1099 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Recipient_ID = reader.GetString(columnIndex); } else { item.Recipient_ID = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Recipient_Tax_ID_Name = reader.GetString(columnIndex); } else { item.Recipient_Tax_ID_Name = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Second_TIN_Notice = reader.GetBoolean(columnIndex); } else { item.Second_TIN_Notice = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Form_Type_1099 = reader.GetString(columnIndex); } else { item.Form_Type_1099 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Gross_proceeds_to_atty = reader.GetBoolean(columnIndex); } else { item.Gross_proceeds_to_atty = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Gross_revenue = reader.GetDecimal(columnIndex); } else { item.Gross_revenue = null; }
			++columnIndex;
			// The six 1099 totals alternate paid amount and second-deduction amount for this year,
			// last year and next year, so swapping any pair in the query would silently exchange
			// values of the same type.
			if (!reader.IsDBNull(columnIndex)) { item.Amt_Paid_This_Yr_1099 = reader.GetDecimal(columnIndex); } else { item.Amt_Paid_This_Yr_1099 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Misc_Deduction2_Amt_Deducted_This_Yr = reader.GetDecimal(columnIndex); } else { item.Misc_Deduction2_Amt_Deducted_This_Yr = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Amt_Paid_Last_Yr_1099 = reader.GetDecimal(columnIndex); } else { item.Amt_Paid_Last_Yr_1099 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Misc_Deduction2_Amt_Deducted_Last_Yr = reader.GetDecimal(columnIndex); } else { item.Misc_Deduction2_Amt_Deducted_Last_Yr = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Amt_Paid_Next_Yr_1099 = reader.GetDecimal(columnIndex); } else { item.Amt_Paid_Next_Yr_1099 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Misc_Deduction2_Amt_Deducted_Next_Yr = reader.GetDecimal(columnIndex); } else { item.Misc_Deduction2_Amt_Deducted_Next_Yr = null; }
			++columnIndex;
			// The T5018 recipient fields start here and are followed by name and account strings,
			// all nullable and read in the fixed order used by the query.
			if (!reader.IsDBNull(columnIndex)) { item.Receives_Form_T5018 = reader.GetBoolean(columnIndex); } else { item.Receives_Form_T5018 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Recipient_Type = reader.GetString(columnIndex); } else { item.Recipient_Type = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Business_Name_Line_1 = reader.GetString(columnIndex); } else { item.Business_Name_Line_1 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Business_Name_Line_2 = reader.GetString(columnIndex); } else { item.Business_Name_Line_2 = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.First_Name = reader.GetString(columnIndex); } else { item.First_Name = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Middle_Initial = reader.GetString(columnIndex); } else { item.Middle_Initial = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Name = reader.GetString(columnIndex); } else { item.Last_Name = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Recipient_Account_Number = reader.GetString(columnIndex); } else { item.Recipient_Account_Number = null; }
			++columnIndex;
			// Social_Insurance_Number is read as a 64-bit integer, not a string, so any leading
			// zeros stored in the value are not kept in this property.
			if (!reader.IsDBNull(columnIndex)) { item.Social_Insurance_Number = reader.GetInt64(columnIndex); } else { item.Social_Insurance_Number = null; }
			++columnIndex;
			// The outstanding balances are five decimal columns read one after another: amount,
			// discount, retainage held, deduction withheld and open card payments.
			if (!reader.IsDBNull(columnIndex)) { item.Outstndg_Amount = reader.GetDecimal(columnIndex); } else { item.Outstndg_Amount = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Outstndg_Discount = reader.GetDecimal(columnIndex); } else { item.Outstndg_Discount = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Retainage_Being_Held = reader.GetDecimal(columnIndex); } else { item.Retainage_Being_Held = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Misc_Deduction_Withheld = reader.GetDecimal(columnIndex); } else { item.Misc_Deduction_Withheld = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Open_Payments_by_CC = reader.GetDecimal(columnIndex); } else { item.Open_Payments_by_CC = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Auto_Number_Used = reader.GetInt64(columnIndex); } else { item.Last_Auto_Number_Used = null; }
			++columnIndex;
			// Last invoice and last check each come as a group: an identifier, a date and an
			// amount. Last_Check itself is numeric while Last_Invoice is text.
			if (!reader.IsDBNull(columnIndex)) { item.Last_Invoice = reader.GetString(columnIndex); } else { item.Last_Invoice = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Inv_Date = reader.GetDateTime(columnIndex); } else { item.Last_Inv_Date = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Inv_Amount = reader.GetDecimal(columnIndex); } else { item.Last_Inv_Amount = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Check_Bank_Acct = reader.GetString(columnIndex); } else { item.Last_Check_Bank_Acct = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Check = reader.GetInt64(columnIndex); } else { item.Last_Check = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Check_Date = reader.GetDateTime(columnIndex); } else { item.Last_Check_Date = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Check_Amount = reader.GetDecimal(columnIndex); } else { item.Last_Check_Amount = null; }
			++columnIndex;
			// The totals come in three runs of six decimals: year-to-date, last year and next
			// year. Each run is amount, discount offered, taken, lost, misc deduction and paid.
			// YTD_Amount sits at offset 82.
			if (!reader.IsDBNull(columnIndex)) { item.YTD_Amount = reader.GetDecimal(columnIndex); } else { item.YTD_Amount = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.YTD_Discount_Offered = reader.GetDecimal(columnIndex); } else { item.YTD_Discount_Offered = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.YTD_Discount_Taken = reader.GetDecimal(columnIndex); } else { item.YTD_Discount_Taken = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.YTD_Discount_Lost = reader.GetDecimal(columnIndex); } else { item.YTD_Discount_Lost = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.YTD_Misc_Deduction = reader.GetDecimal(columnIndex); } else { item.YTD_Misc_Deduction = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.YTD_Paid = reader.GetDecimal(columnIndex); } else { item.YTD_Paid = null; }
			++columnIndex;
			// The last-year run repeats the year-to-date order exactly, so its six offsets are the
			// year-to-date ones plus 6.
			if (!reader.IsDBNull(columnIndex)) { item.Last_Yr_Amount = reader.GetDecimal(columnIndex); } else { item.Last_Yr_Amount = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Yr_Disc_Ofrd = reader.GetDecimal(columnIndex); } else { item.Last_Yr_Disc_Ofrd = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Yr_Disc_Takn = reader.GetDecimal(columnIndex); } else { item.Last_Yr_Disc_Takn = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Yr_Disc_Lost = reader.GetDecimal(columnIndex); } else { item.Last_Yr_Disc_Lost = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Yr_Misc_Deduction = reader.GetDecimal(columnIndex); } else { item.Last_Yr_Misc_Deduction = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Yr_Amt_Paid = reader.GetDecimal(columnIndex); } else { item.Last_Yr_Amt_Paid = null; }
			++columnIndex;
			// The next-year run ends at Next_Yr_Amt_Paid; the lien waiver flag follows right after
			// it.
			if (!reader.IsDBNull(columnIndex)) { item.Next_Yr_Amount = reader.GetDecimal(columnIndex); } else { item.Next_Yr_Amount = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Next_Yr_Disc_Ofrd = reader.GetDecimal(columnIndex); } else { item.Next_Yr_Disc_Ofrd = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Next_Yr_Disc_Takn = reader.GetDecimal(columnIndex); } else { item.Next_Yr_Disc_Takn = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Next_Yr_Disc_Lost = reader.GetDecimal(columnIndex); } else { item.Next_Yr_Disc_Lost = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Next_Yr_Misc_Deduction = reader.GetDecimal(columnIndex); } else { item.Next_Yr_Misc_Deduction = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Next_Yr_Amt_Paid = reader.GetDecimal(columnIndex); } else { item.Next_Yr_Amt_Paid = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Receives_Lien_Waiver = reader.GetBoolean(columnIndex); } else { item.Receives_Lien_Waiver = null; }
			++columnIndex;
			// Insurance data comes in six blocks of nine columns each (general liability, auto,
			// workers comp, umbrella and two custom kinds), 54 columns in all. Each block is
			// proof-required flag, per-commitment flag, company, policy number, received date,
			// override flag, effective date, expiration date and limit. This first block starts at
			// offset 101.
			if (!reader.IsDBNull(columnIndex)) { item.Gen_Liab_Ins_Proof_Req = reader.GetBoolean(columnIndex); } else { item.Gen_Liab_Ins_Proof_Req = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.GL_Ins_Require_per_Commitment = reader.GetBoolean(columnIndex); } else { item.GL_Ins_Require_per_Commitment = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.GL_Ins_Company = reader.GetString(columnIndex); } else { item.GL_Ins_Company = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.GL_Ins_Policy_Number = reader.GetString(columnIndex); } else { item.GL_Ins_Policy_Number = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.GL_Ins_Received_Dt = reader.GetDateTime(columnIndex); } else { item.GL_Ins_Received_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.GL_Ins_Override = reader.GetBoolean(columnIndex); } else { item.GL_Ins_Override = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.GL_Ins_Effective_Dt = reader.GetDateTime(columnIndex); } else { item.GL_Ins_Effective_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.GL_Ins_Expiration_Dt = reader.GetDateTime(columnIndex); } else { item.GL_Ins_Expiration_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.GL_Ins_Limit = reader.GetDecimal(columnIndex); } else { item.GL_Ins_Limit = null; }
			++columnIndex;
			// The auto block starts nine columns after the general liability block, at offset 110,
			// and keeps the same nine-column order.
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Ins_Proof_Req = reader.GetBoolean(columnIndex); } else { item.Auto_Ins_Proof_Req = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Ins_Require_per_Commitment = reader.GetBoolean(columnIndex); } else { item.Auto_Ins_Require_per_Commitment = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Ins_Company = reader.GetString(columnIndex); } else { item.Auto_Ins_Company = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Ins_Policy_Num = reader.GetString(columnIndex); } else { item.Auto_Ins_Policy_Num = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Ins_Received_Dt = reader.GetDateTime(columnIndex); } else { item.Auto_Ins_Received_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Ins_Override = reader.GetBoolean(columnIndex); } else { item.Auto_Ins_Override = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Ins_Effect_Dt = reader.GetDateTime(columnIndex); } else { item.Auto_Ins_Effect_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Ins_Expir_Dt = reader.GetDateTime(columnIndex); } else { item.Auto_Ins_Expir_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Ins_Limit = reader.GetDecimal(columnIndex); } else { item.Auto_Ins_Limit = null; }
			++columnIndex;
			// The workers comp block starts at offset 119; its company property is spelled
			// Work_Comp_Ins_Cmpany and must be used as written.
			if (!reader.IsDBNull(columnIndex)) { item.Work_Comp_Ins_Proof_Req = reader.GetBoolean(columnIndex); } else { item.Work_Comp_Ins_Proof_Req = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Work_Comp_Require_per_Commitment = reader.GetBoolean(columnIndex); } else { item.Work_Comp_Require_per_Commitment = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Work_Comp_Ins_Cmpany = reader.GetString(columnIndex); } else { item.Work_Comp_Ins_Cmpany = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Work_Comp_Policy_Num = reader.GetString(columnIndex); } else { item.Work_Comp_Policy_Num = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Work_Comp_Ins_Received_Dt = reader.GetDateTime(columnIndex); } else { item.Work_Comp_Ins_Received_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Work_Comp_Ins_Override = reader.GetBoolean(columnIndex); } else { item.Work_Comp_Ins_Override = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Work_Comp_Effect_Dt = reader.GetDateTime(columnIndex); } else { item.Work_Comp_Effect_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Work_Comp_Expir_Dt = reader.GetDateTime(columnIndex); } else { item.Work_Comp_Expir_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Work_Comp_Ins_Limit = reader.GetDecimal(columnIndex); } else { item.Work_Comp_Ins_Limit = null; }
			++columnIndex;
			// The umbrella block starts at offset 128. Some of its properties use an Umb_ prefix
			// and others Umbrella_, but the column order matches the other blocks.
			if (!reader.IsDBNull(columnIndex)) { item.Umbrella_Ins_Proof_Req = reader.GetBoolean(columnIndex); } else { item.Umbrella_Ins_Proof_Req = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Umb_Ins_Require_per_Commitment = reader.GetBoolean(columnIndex); } else { item.Umb_Ins_Require_per_Commitment = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Umbrella_Ins_Company = reader.GetString(columnIndex); } else { item.Umbrella_Ins_Company = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Umb_Ins_Policy_Num = reader.GetString(columnIndex); } else { item.Umb_Ins_Policy_Num = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Umb_Ins_Received_Dt = reader.GetDateTime(columnIndex); } else { item.Umb_Ins_Received_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Umbrella_Ins_Override = reader.GetBoolean(columnIndex); } else { item.Umbrella_Ins_Override = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Umb_Ins_Effective_Dt = reader.GetDateTime(columnIndex); } else { item.Umb_Ins_Effective_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Umb_Ins_Expir_Dt = reader.GetDateTime(columnIndex); } else { item.Umb_Ins_Expir_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Umbrella_Ins_Limit = reader.GetDecimal(columnIndex); } else { item.Umbrella_Ins_Limit = null; }
			++columnIndex;
			// The first custom insurance block starts at offset 137, and the second follows at
			// 146. These two blocks close the 54-column insurance section at offset 154.
			if (!reader.IsDBNull(columnIndex)) { item.Custom_1_Ins_Proof_Req = reader.GetBoolean(columnIndex); } else { item.Custom_1_Ins_Proof_Req = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_1_Ins_Require_per_Commitment = reader.GetBoolean(columnIndex); } else { item.Custom_1_Ins_Require_per_Commitment = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_1_Ins_Company = reader.GetString(columnIndex); } else { item.Custom_1_Ins_Company = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_1_Ins_Policy_Num = reader.GetString(columnIndex); } else { item.Custom_1_Ins_Policy_Num = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_1_Ins_Received_Dt = reader.GetDateTime(columnIndex); } else { item.Custom_1_Ins_Received_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_1_Ins_Override = reader.GetBoolean(columnIndex); } else { item.Custom_1_Ins_Override = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_1_Ins_Effective_Dt = reader.GetDateTime(columnIndex); } else { item.Custom_1_Ins_Effective_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_1_Ins_Expiration_Dt = reader.GetDateTime(columnIndex); } else { item.Custom_1_Ins_Expiration_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_1_Ins_Limit = reader.GetDecimal(columnIndex); } else { item.Custom_1_Ins_Limit = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_2_Ins_Proof_Req = reader.GetBoolean(columnIndex); } else { item.Custom_2_Ins_Proof_Req = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_2_Ins_Require_per_Commitment = reader.GetBoolean(columnIndex); } else { item.Custom_2_Ins_Require_per_Commitment = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_2_Ins_Company = reader.GetString(columnIndex); } else { item.Custom_2_Ins_Company = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_2_Ins_Policy_Num = reader.GetString(columnIndex); } else { item.Custom_2_Ins_Policy_Num = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_2_Ins_Received_Dt = reader.GetDateTime(columnIndex); } else { item.Custom_2_Ins_Received_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_2_Ins_Override = reader.GetBoolean(columnIndex); } else { item.Custom_2_Ins_Override = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_2_Ins_Effective_Dt = reader.GetDateTime(columnIndex); } else { item.Custom_2_Ins_Effective_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_2_Ins_Expiration_Dt = reader.GetDateTime(columnIndex); } else { item.Custom_2_Ins_Expiration_Dt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Custom_2_Ins_Limit = reader.GetDecimal(columnIndex); } else { item.Custom_2_Ins_Limit = null; }
			++columnIndex;
			// Onhold_Status is the only field read with GetByte, so its column must be a
			// single-byte integer; it sits at offset 155 right after the insurance section.
			if (!reader.IsDBNull(columnIndex)) { item.Onhold_Status = reader.GetByte(columnIndex); } else { item.Onhold_Status = null; }
			++columnIndex;
			// The payment selection fields follow: an inclusion flag and then five decimal amounts
			// for payment, retainage to pay, discount, retainage to hold and misc deduction.
			if (!reader.IsDBNull(columnIndex)) { item.Included_for_Pmt = reader.GetBoolean(columnIndex); } else { item.Included_for_Pmt = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Pmt_Amount = reader.GetDecimal(columnIndex); } else { item.Pmt_Amount = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Pmt_Retainage_to_Pay = reader.GetDecimal(columnIndex); } else { item.Pmt_Retainage_to_Pay = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Pmt_Discount = reader.GetDecimal(columnIndex); } else { item.Pmt_Discount = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Pmt_Retainage_to_Hold = reader.GetDecimal(columnIndex); } else { item.Pmt_Retainage_to_Hold = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Pmt_Misc_Deduction = reader.GetDecimal(columnIndex); } else { item.Pmt_Misc_Deduction = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.AB_Company_ID = reader.GetString(columnIndex); } else { item.AB_Company_ID = null; }
			++columnIndex;
			// The operator, date and time stamps take offsets 163 to 165, and each stays null
			// independently when its column is NULL.
			if (!reader.IsDBNull(columnIndex)) { item.Operator_Stamp = reader.GetString(columnIndex); } else { item.Operator_Stamp = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Date_Stamp = reader.GetDateTime(columnIndex); } else { item.Date_Stamp = null; }
			++columnIndex;
			// Time_Stamp uses GetTimespan from the reader, so the property holds a duration-style
			// time value rather than a full date.
			if (!reader.IsDBNull(columnIndex)) { item.Time_Stamp = reader.GetTimespan(columnIndex); } else { item.Time_Stamp = null; }
			++columnIndex;
			// Row_ID and Row_Version are ordinary string columns of the view; they are separate
			// from _Id and _RowVersion, which were read from the first two columns.
			if (!reader.IsDBNull(columnIndex)) { item.Row_ID = reader.GetString(columnIndex); } else { item.Row_ID = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Row_Version = reader.GetString(columnIndex); } else { item.Row_Version = null; }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Vendor_Notes = reader.GetString(columnIndex); } else { item.Vendor_Notes = null; }
			++columnIndex;
			// Vendor_File_Links is the last column this method consumes, at offset 169; the
			// increment below leaves the index at offset 170 for whatever the caller reads next.
			if (!reader.IsDBNull(columnIndex)) { item.Vendor_File_Links = reader.GetString(columnIndex); } else { item.Vendor_File_Links = null; }
			++columnIndex;
			// Enrollment comes only after every property is set, so the transaction receives a
			// fully populated item. It goes through the reader's own command, so it is tied to the
			// transaction that produced this row, and any exception above means the item is never
			// enrolled.
			reader.Command.Transaction.EnrollRecord(item);
		}
	}
}
