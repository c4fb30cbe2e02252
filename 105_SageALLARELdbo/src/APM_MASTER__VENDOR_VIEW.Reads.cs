/*
 * Fills APM_MASTER__VENDOR_VIEW records from a Reader and converts raw values to each column's CLR
 * type. The two collection overloads step the reader through its rows and create a fresh record
 * for each row. Each record is tagged with the name of the database behind the reader's
 * transaction, then passed with a column counter starting at zero to the ref-index Read overload.
 * One overload keys the results by the record's _Id and the other keeps reader order. The
 * single-item overload never calls reader.Read, so the caller must already have the reader on a
 * row. The two CastColumn methods run every value of a batch through a per-column switch, keeping
 * count and order, and pass values for unlisted columns through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ExtensionMethods;

namespace Sage.ALLAREL.dbo
{
	public partial class APM_MASTER__VENDOR_VIEW : GuidRecord, IPOCOCommon
	{
		#region Reading

		/// <summary>
		/// Fills an existing item from whatever row the reader is on now; it does not advance the
		/// reader, so call it after a successful reader.Read or it reads no valid row.
		/// </summary>
		public static void Read(Reader reader, APM_MASTER__VENDOR_VIEW item)
		{
			// The counter starts at the first column; the ref-index overload receives it by
			// reference and can move it along as it consumes columns.
			int i = 0;
			Read(reader, item, ref i);
		}

		/// <summary>
		/// Reads every remaining row into the container, keyed by each record's _Id, and leaves the
		/// container marked clean so the freshly loaded state does not count as pending changes.
		/// </summary>
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			// Each Read call moves to the next row and returns false once rows run out, so an
			// empty result set adds nothing and goes straight to clearing the dirty flag.
			while(reader.Read())
			{
				// The counter is reset on every row because each row's columns start again at
				// index zero; hoisting it out of the loop would make the second row start where
				// the first ended.
				int i = 0;
				var item = new APM_MASTER__VENDOR_VIEW();
				// Reaches the database name through the command's transaction, so the reader must
				// come from a command that has a Transaction with a Connection; a command without
				// one fails here before any column is read.
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref i);
				// The key is taken only after the row is read, because _Id is filled by the Read
				// call above; moving this line above it would key the record by an unread _Id.
				result.Add((PrimaryKey)item._Id, item);
			}
			// Set once after the loop, not per row, so a container that held changes before the
			// call is also reported clean afterwards.
			result._Dirty = false;
		}

		/// <summary>
		/// Same row loop as the container overload, but appends to a list so duplicates and reader
		/// order are kept as returned; unlike the container overload it sets no dirty flag.
		/// </summary>
		public static void Read(Reader reader, List<APM_MASTER__VENDOR_VIEW> orderedResult)
		{
			while(reader.Read())
			{
				// Fresh zero counter per row, for the same reason as in the container overload.
				int i = 0;
				var item = new APM_MASTER__VENDOR_VIEW();
				// Same transaction requirement as the container overload: without a transaction
				// and connection on the command this line fails for the first row.
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref i);
				// Rows already appended stay in the caller's list if a later row throws, so a
				// failure can leave a partly filled list.
				orderedResult.Add(item);
			}
		}

		#endregion

		#region Type Conversion

		/// <summary>
		/// Converts a batch of raw values for one indexed column into that column's type; every
		/// indexed column listed here maps to string, so for example an int 42 given for Vendor
		/// comes back as "42".
		/// </summary>
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			// Capacity is preset to the input length because exactly one output is added per
			// input, so the result always has the same count and order as values.
			var castedValues = new List<object>(values.Length);

			foreach (var value in values)
			{
				// The switch is on the column, not the value, so one batch is converted uniformly;
				// the column is re-tested on every pass, but the branch taken is the same for all
				// of them.
				switch (column)
				{
					case IndexedSQLColumns.Vendor:
						castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Name:
						castedValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Row_ID:
						castedValues.Add(Convert.ToString(value)); break;

					// Columns without a case keep the original object untouched, including its
					// runtime type.
					default:
						castedValues.Add(value);
						break;
				}
			}

			// Returns a new array; the caller's values array is not modified.
			return castedValues.ToArray();
		}

		/// <summary>
		/// Converts a batch of raw values for one table column into that column's CLR type.
		/// Conversion stops at the first value that cannot be converted, and the exception leaves
		/// the method, so no partial array is returned.
		/// </summary>
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var castedValues = new List<object>(values.Length);

			// Each value is converted on its own, so a batch may mix source types; for example
			// Discount_Days with "30" and 15L yields the ints 30 and 15.
			foreach (var value in values)
			{
				switch (column)
				{
					// Goes through the value's text form, so a Guid or a string in standard Guid
					// format both work; a null value throws before parsing, and text that is not a
					// Guid throws a FormatException.
					case SQLColumns._Id:
						castedValues.Add(Guid.Parse(value.ToString())); break;
					// Text columns use Convert.ToString, which accepts any object, so these cases
					// do not throw for ordinary values.
					case SQLColumns.Vendor:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Name:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Address_1:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Address_2:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.City:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.State:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.ZIP:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Telephone:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Fax_Number:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Contact_1_Name:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Contact_1_Telephone:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Contact_1_Extension:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Contact_1_Email_Address:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Contact_2_Name:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Contact_2_Telephone:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Contact_2_Extension:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Contact_2_Email_Address:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Type:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Customer_Number:
						castedValues.Add(Convert.ToString(value)); break;
					// Convert.ToBoolean accepts "True"/"False" text in any letter case, and treats
					// a number as true when it is nonzero, so 1 and 2 both become true and 0
					// becomes false; other text throws a FormatException.
					case SQLColumns.Inactive:
						castedValues.Add(Convert.ToBoolean(value)); break;
					// Convert.ToDecimal parses text with the current culture, so "1,5" and "1.5"
					// can give different results depending on the thread's culture.
					case SQLColumns.Discount_Percent:
						castedValues.Add(Convert.ToDecimal(value)); break;
					// Values outside the Int32 range, such as 3000000000L, throw an
					// OverflowException rather than wrapping; a fractional double is rounded to
					// the nearest integer, ties to even, so 2.5 becomes 2.
					case SQLColumns.Discount_Days:
						castedValues.Add(Convert.ToInt32(value)); break;
					case SQLColumns.Payment_Days:
						castedValues.Add(Convert.ToInt32(value)); break;
					case SQLColumns.Pmt_Days_Type:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Misc_Deduction_Rate:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Misc_Deduction2_Rate:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Default_Payment_Type:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Expense_Account:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Credit_Card_Payable:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Cost_Code:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Category:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Vendor_Tax_Group:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Prefilled_Tax_Amount:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Invoice_Code_1_Default:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Invoice_Code_2_Default:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Dist_Code_Default:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Check_Stub_Detail:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.One_Invoice_per_Check:
						castedValues.Add(Convert.ToBoolean(value)); break;
					// Converted to Int64 so that large numeric ids fit; text such as "12" parses,
					// non-numeric text throws a FormatException.
					case SQLColumns.Bank_ID:
						castedValues.Add(Convert.ToInt64(value)); break;
					case SQLColumns.Bank_Account:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Account_Type:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Prenote_Only:
						castedValues.Add(Convert.ToBoolean(value)); break;
					// Date columns go through Convert.ToDateTime, which parses text with the
					// current culture; a DBNull value throws InvalidCastException here as it does
					// in the numeric and boolean cases.
					case SQLColumns.Prenote_Date:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Title_of_Account:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Payment_Reference:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Receives_Form_1099:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Recipient_ID:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Recipient_Tax_ID_Name:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Second_TIN_Notice:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Form_Type_1099:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Gross_proceeds_to_atty:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Gross_revenue:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Amt_Paid_This_Yr_1099:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Misc_Deduction2_Amt_Deducted_This_Yr:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Amt_Paid_Last_Yr_1099:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Misc_Deduction2_Amt_Deducted_Last_Yr:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Amt_Paid_Next_Yr_1099:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Misc_Deduction2_Amt_Deducted_Next_Yr:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Receives_Form_T5018:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Recipient_Type:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Business_Name_Line_1:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Business_Name_Line_2:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.First_Name:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Middle_Initial:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Last_Name:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Recipient_Account_Number:
						castedValues.Add(Convert.ToString(value)); break;
					// Stored as Int64 like the other long columns, so a value with leading zeros
					// given as text loses them, for example "012" becomes 12.
					case SQLColumns.Social_Insurance_Number:
						castedValues.Add(Convert.ToInt64(value)); break;
					case SQLColumns.Outstndg_Amount:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Outstndg_Discount:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Retainage_Being_Held:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Misc_Deduction_Withheld:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Open_Payments_by_CC:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Last_Auto_Number_Used:
						castedValues.Add(Convert.ToInt64(value)); break;
					case SQLColumns.Last_Invoice:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Last_Inv_Date:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Last_Inv_Amount:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Last_Check_Bank_Acct:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Last_Check:
						castedValues.Add(Convert.ToInt64(value)); break;
					case SQLColumns.Last_Check_Date:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Last_Check_Amount:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.YTD_Amount:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.YTD_Discount_Offered:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.YTD_Discount_Taken:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.YTD_Discount_Lost:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.YTD_Misc_Deduction:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.YTD_Paid:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Last_Yr_Amount:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Last_Yr_Disc_Ofrd:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Last_Yr_Disc_Takn:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Last_Yr_Disc_Lost:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Last_Yr_Misc_Deduction:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Last_Yr_Amt_Paid:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Next_Yr_Amount:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Next_Yr_Disc_Ofrd:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Next_Yr_Disc_Takn:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Next_Yr_Disc_Lost:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Next_Yr_Misc_Deduction:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Next_Yr_Amt_Paid:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Receives_Lien_Waiver:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Gen_Liab_Ins_Proof_Req:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.GL_Ins_Require_per_Commitment:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.GL_Ins_Company:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.GL_Ins_Policy_Number:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.GL_Ins_Received_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.GL_Ins_Override:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.GL_Ins_Effective_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.GL_Ins_Expiration_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.GL_Ins_Limit:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Auto_Ins_Proof_Req:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Auto_Ins_Require_per_Commitment:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Auto_Ins_Company:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Auto_Ins_Policy_Num:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Auto_Ins_Received_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Auto_Ins_Override:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Auto_Ins_Effect_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Auto_Ins_Expir_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Auto_Ins_Limit:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Work_Comp_Ins_Proof_Req:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Work_Comp_Require_per_Commitment:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Work_Comp_Ins_Cmpany:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Work_Comp_Policy_Num:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Work_Comp_Ins_Received_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Work_Comp_Ins_Override:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Work_Comp_Effect_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Work_Comp_Expir_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Work_Comp_Ins_Limit:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Umbrella_Ins_Proof_Req:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Umb_Ins_Require_per_Commitment:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Umbrella_Ins_Company:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Umb_Ins_Policy_Num:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Umb_Ins_Received_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Umbrella_Ins_Override:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Umb_Ins_Effective_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Umb_Ins_Expir_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Umbrella_Ins_Limit:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Custom_1_Ins_Proof_Req:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Custom_1_Ins_Require_per_Commitment:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Custom_1_Ins_Company:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Custom_1_Ins_Policy_Num:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Custom_1_Ins_Received_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Custom_1_Ins_Override:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Custom_1_Ins_Effective_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Custom_1_Ins_Expiration_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Custom_1_Ins_Limit:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Custom_2_Ins_Proof_Req:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Custom_2_Ins_Require_per_Commitment:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Custom_2_Ins_Company:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Custom_2_Ins_Policy_Num:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Custom_2_Ins_Received_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Custom_2_Ins_Override:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Custom_2_Ins_Effective_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Custom_2_Ins_Expiration_Dt:
						castedValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Custom_2_Ins_Limit:
						castedValues.Add(Convert.ToDecimal(value)); break;
					// Byte conversion allows only 0 to 255; for example 300 throws an
					// OverflowException, which then ends the whole batch.
					case SQLColumns.Onhold_Status:
						castedValues.Add(Convert.ToByte(value)); break;
					case SQLColumns.Included_for_Pmt:
						castedValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Pmt_Amount:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Pmt_Retainage_to_Pay:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Pmt_Discount:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Pmt_Retainage_to_Hold:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Pmt_Misc_Deduction:
						castedValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.AB_Company_ID:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Operator_Stamp:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Date_Stamp:
						castedValues.Add(Convert.ToDateTime(value)); break;
					// Parsed from text like the _Id case, so a value in TimeSpan text form such as
					// "13:45:10" becomes 13 hours 45 minutes 10 seconds; null throws before
					// parsing.
					case SQLColumns.Time_Stamp:
						castedValues.Add(TimeSpan.Parse(value.ToString())); break;
					case SQLColumns.Row_ID:
						castedValues.Add(Convert.ToString(value)); break;
					// Row_Version is handed back as text like Row_ID, so whatever form the value
					// has is turned into its string form here, not kept as bytes.
					case SQLColumns.Row_Version:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Vendor_Notes:
						castedValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Vendor_File_Links:
						castedValues.Add(Convert.ToString(value)); break;

					// Unlisted columns pass their values through unconverted, so adding a column
					// to SQLColumns without a case here leaves its values in their raw form.
					default:
						castedValues.Add(value);
						break;
				}
			}

			// As in the indexed overload, a new array of the same length and order is returned and
			// the input array is left unchanged.
			return castedValues.ToArray();
		}

		#endregion

}
}
