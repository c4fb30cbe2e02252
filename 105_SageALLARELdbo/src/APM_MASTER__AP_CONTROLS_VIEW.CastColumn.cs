/*
 * Converts a batch of loosely typed values for one column of the APM_MASTER__AP_CONTROLS_VIEW
 * record into the CLR type the switch assigns to that column: Guid, DateTime, string, bool,
 * decimal, byte, int or long. CastColumn is private and static, keeps no state between calls and
 * needs no call order. It walks the input array once and returns a new array of the same length
 * and order. Every conversion goes through Guid.Parse or System.Convert and none is caught, so a
 * bad element surfaces as the exception those methods raise. Columns the switch does not name pass
 * through unchanged.
 */
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Sage.SQL;
using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{
	public partial class APM_MASTER__AP_CONTROLS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		/// <summary>
		/// Takes one column and applies that column's conversion to each element of values. One bad
		/// element fails the whole call, because the first exception leaves the loop and the partly
		/// built list is discarded. A null values array throws at values.Length before any element
		/// is read. An empty array yields an empty array. The input array itself is never written
		/// to, and the enum value alone decides the target type, whatever type each element arrives
		/// as.
		/// </summary>
		private static object[] CastColumn(APM_MASTER__AP_CONTROLS_VIEW.SQLColumns column, object[] values)
		{
			// The capacity matches the input count because every branch, default included, adds
			// exactly one entry or throws. Result index i therefore always holds the converted
			// form of input index i, and callers can pair results with inputs by position.
			List<object> list = new List<object>(values.Length);
			// Elements are visited in their original order. Nothing is skipped, merged or
			// deduplicated, so two equal inputs give two equal outputs at their own positions.
			foreach (object obj in values)
			{
				// The switch sits inside the loop, so it is re-evaluated for each element even
				// though column never changes during a call; every element of one call takes the
				// same branch. A SQLColumns value without a case here falls to the default branch
				// and keeps its incoming type, so a new column needs its own case to be converted.
				switch (column)
				{
					// The element goes through its text form. A boxed Guid works because its
					// ToString output is a form Guid.Parse reads back, and so does a string in any
					// standard GUID layout. Unlike the Convert branches, a null element throws
					// NullReferenceException from the direct ToString call. Text that is not a
					// GUID throws FormatException.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns._Id:
						list.Add(Guid.Parse(obj.ToString()));
						break;
					// Convert.ToDateTime returns DateTime.MinValue for a null element and passes a
					// DateTime through as is. It parses a string with the current culture, so the
					// same text can give a different day under another culture. A number such as a
					// boxed int throws InvalidCastException. The 1099 year-end case below follows
					// the same rules.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Year_Ending_Date:
						list.Add(Convert.ToDateTime(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Year_Ending_Date_1099:
						list.Add(Convert.ToDateTime(obj));
						break;
					// Convert.ToString returns an empty string rather than null for a null
					// element, so callers never see null from these cases. Other values become
					// their ToString text, with numbers and dates formatted in the current
					// culture. This string branch is shared by many columns further down.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Invoice_Selection_Order_1:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Invoice_Selection_Order_2:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Check_Printing_Order:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Reporting_Order_1:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Reporting_Order_2:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Reporting_Order_3:
						list.Add(Convert.ToString(obj));
						break;
					// Use_Pending_System is cast to string, while Use_Approval_System on the next
					// case is cast to bool. Callers must compare the pending value as text, not
					// test it as a flag.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Pending_System:
						list.Add(Convert.ToString(obj));
						break;
					// Convert.ToBoolean maps numbers by zero or non-zero, so 0 gives false and 2
					// gives true. Strings are parsed only as "True" or "False" in any letter case,
					// and the string "1" throws FormatException. A null element gives false, so
					// after this cast a missing value cannot be told apart from an explicit false.
					// DBNull.Value throws InvalidCastException.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Approval_System:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.s_By_GL_Entity_1099:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Prefix_Totals_OK_1099:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Include_Hist_in_Verify:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Bank_Acct_Assign_Method:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Default_Bank_Acct:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Discount_Usage:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Misc_Deduction_Level:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Include_Misc_Deduction_on_1099:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Round_Misc_Deduction_to_Dollar:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.MD_GL_Opt:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Tax_Usage:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Tax_Entry_Method:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Default_Tax_Group:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Date_Received_Usage:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Payment_Date_Usage:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Accounting_Date_Usage:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Date_Calc_Base:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pretax_at_invoice_level:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Deduction2_feature:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Invoice_Code_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Invoice_Code_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Auto_Number_Base_Text:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Commitment_Amount_Warn_Optn:
						list.Add(Convert.ToString(obj));
						break;
					// Convert.ToDecimal keeps fractions, so a double 2.5 stays 2.5 here instead of
					// being rounded. A null element becomes 0. Strings are parsed with the current
					// culture's separators, so the same text can yield different numbers under
					// different cultures. The units and estimate tolerances below use the same
					// cast, while their warning options stay text.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Commitment_Amount_Tolerance:
						list.Add(Convert.ToDecimal(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Commitment_Units_Warn_Optn:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Commitment_Units_Tolerance:
						list.Add(Convert.ToDecimal(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Estim_Amount_Warn_Optn:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Estim_Amount_Tolerance:
						list.Add(Convert.ToDecimal(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.PJ_Submittal_Warning:
						list.Add(Convert.ToString(obj));
						break;
					// From here the same set of per-type flags repeats with the suffixes _type_1
					// through _type_5, and every case in these groups is cast to bool under the
					// rules described at Use_Approval_System. A further suffix group would need
					// its own full set of cases, or its values would fall through to default
					// unchanged.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Commitment_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_EQ_Info_Cols_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_JC_Info_Cols_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_BL_Info_Cols_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_PM_Chgbck_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_GL_Prefix_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Payable_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Units_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Pretax_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Retainage_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Deduction_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Dist_Code_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Draw_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_1_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_2_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Meter_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Desc_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Authorization_Col_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Default_Payment_Type_type_1:
						list.Add(Convert.ToBoolean(obj));
						break;
					// The _type_2 group is the same list of flags in the same order as _type_1,
					// with identical boolean casts.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Commitment_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_EQ_Info_Cols_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_JC_Info_Cols_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_BL_Info_Cols_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_PM_Chgbck_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_GL_Prefix_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Payable_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Units_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Pretax_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Retainage_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Deduction_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Dist_Code_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Draw_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_1_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_2_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Meter_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Desc_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Authorization_Col_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Default_Payment_Type_type_2:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Commitment_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_EQ_Info_Cols_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_JC_Info_Cols_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_BL_Info_Cols_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_PM_Chgbck_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_GL_Prefix_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Payable_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Units_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Pretax_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Retainage_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Deduction_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Dist_Code_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Draw_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_1_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_2_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Meter_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Desc_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Authorization_Col_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Default_Payment_Type_type_3:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Commitment_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_EQ_Info_Cols_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_JC_Info_Cols_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_BL_Info_Cols_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_PM_Chgbck_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_GL_Prefix_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Payable_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Units_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Pretax_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Retainage_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Deduction_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Dist_Code_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Draw_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_1_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_2_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Meter_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Desc_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Authorization_Col_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Default_Payment_Type_type_4:
						list.Add(Convert.ToBoolean(obj));
						break;
					// The _type_5 group is the last of the repeated flag groups and ends with
					// Use_Default_Payment_Type_type_5, the last of those boolean cases.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Commitment_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_EQ_Info_Cols_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_JC_Info_Cols_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_BL_Info_Cols_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_PM_Chgbck_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_GL_Prefix_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Payable_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Units_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Pretax_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Retainage_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Deduction_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Dist_Code_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Draw_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_1_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Misc_Entry_2_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Meter_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Desc_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Authorization_Col_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Default_Payment_Type_type_5:
						list.Add(Convert.ToBoolean(obj));
						break;
					// Default_Misc_Entry_1 and Default_Misc_Entry_2 come right after the flag
					// groups but are cast to string, so they hold text rather than on/off values.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Default_Misc_Entry_1:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Default_Misc_Entry_2:
						list.Add(Convert.ToString(obj));
						break;
					// The print and check-number update settings are all booleans, so numeric 0
					// and 1 from storage map cleanly to false and true.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Print_Check_Register:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Print_Invoices_on_Regstr:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Print_Stub_Carbons:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Using_Laser_Forms:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Using_MICR_Encoding:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Update_last_Check:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Update_Last_Quick_Check:
						list.Add(Convert.ToBoolean(obj));
						break;
					// ManualQuick_Checks_Journal is cast to string, whereas Invoice_Journal and
					// Check_Journal further down are cast to byte. After casting, the two kinds
					// hold different types and cannot be compared directly.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.ManualQuick_Checks_Journal:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Use_Trust_Accounting:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Summarized_Desc:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Lien_Waiver_Accum:
						list.Add(Convert.ToString(obj));
						break;
					// All the payable, discount, deduction and intercompany account columns stay
					// text. An account value such as "0100-00" keeps its leading zero and
					// separator exactly as supplied, which would not survive a numeric cast.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.AP_Payable_Account:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Credit_Card_Payable_Account:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Commitment_Payable_Acct:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.PO_Payable_Account:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Retainage_Payable_Account:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Discount_Account:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Misc_Deduction_Account:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Misc_Deduction2_account:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Intercompany_Payable:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Intercompany_Receivable:
						list.Add(Convert.ToString(obj));
						break;
					// Convert.ToByte accepts 0 through 255, and 256 or -1 throws
					// OverflowException. A fractional number is rounded to the nearest whole value
					// with ties to even, so 2.5 gives 2 and 3.5 gives 4. A null element gives 0,
					// and text such as "7" is parsed to 7.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Invoice_Journal:
						list.Add(Convert.ToByte(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Check_Journal:
						list.Add(Convert.ToByte(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Reference_1_Contents:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Reference_2_Contents:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Description_Contents:
						list.Add(Convert.ToString(obj));
						break;
					// In the payment selection display settings, only the level and items columns
					// are text. Every Pmt_Sel_Disp column from Detail through Draw is a boolean.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Level:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Items:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Detail:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Dist_Code:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Account:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Equipment:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_EQ_Cost_Code:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Chargeback:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Commitment:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Job:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Extra:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Cost_Code:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Category:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Standard_Item:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Pmt_Sel_Disp_Draw:
						list.Add(Convert.ToBoolean(obj));
						break;
					// The App_Inv_Disp settings mirror the Pmt_Sel_Disp block column for column,
					// with level and items as text and the rest as booleans.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Level:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Items:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Detail:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Dist_Code:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Account:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Equipment:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_EQ_Cost_Code:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Chargeback:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Commitment:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Job:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Extra:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Cost_Code:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Category:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Standard_Item:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.App_Inv_Disp_Draw:
						list.Add(Convert.ToBoolean(obj));
						break;
					// Most chargeback and markup settings are cast to byte and share the 0 to 255
					// range and rounding described at Invoice_Journal. Calc_Mrkup_on_Taxed_Amt is
					// the boolean among them.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Default_Chargeback_Date:
						list.Add(Convert.ToByte(obj));
						break;
					// This is the only case in the switch cast to int, so it accepts values up to
					// 2147483647, far beyond the byte range of the neighbouring chargeback
					// columns. A value above that limit throws OverflowException, and a null
					// element gives 0.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Chrgbk_Sttngs_Inv_Date_d:
						list.Add(Convert.ToInt32(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Accnt_Date_on_Charges:
						list.Add(Convert.ToByte(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Markup_Display_Options:
						list.Add(Convert.ToByte(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Calc_Mrkup_on_Taxed_Amt:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Chrgbk_Sttngs_day_of_mnth:
						list.Add(Convert.ToByte(obj));
						break;
					// Last_Electronic_Pmt_Date follows the DateTime rules described at
					// Year_Ending_Date, including DateTime.MinValue for null. The
					// Last_Electronic_Pmt_Mod column that follows is plain text.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Last_Electronic_Pmt_Date:
						list.Add(Convert.ToDateTime(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Last_Electronic_Pmt_Mod:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Destination_Name:
						list.Add(Convert.ToString(obj));
						break;
					// Convert.ToInt64 reads text as a plain integer, so leading zeros are not
					// kept: "012345678" becomes 12345678, and any fixed-width text form must be
					// rebuilt from the number. Surrounding whitespace is allowed, but letters or
					// inner spaces throw FormatException, and null gives 0. Origin_Routing_Num
					// below is cast the same way.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Destination_Routing_Num:
						list.Add(Convert.ToInt64(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Origin_Type:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Origin_Name:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Origin_Routing_Num:
						list.Add(Convert.ToInt64(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Generate_Unbalanced_File:
						list.Add(Convert.ToBoolean(obj));
						break;
					// The transfer type and transaction type are text, while the net, credit and
					// debit choices between them are booleans.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Elec_Pmt_Transfer_Type:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Electronic_Payment_Net:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Electronic_Payment_Credit:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Electronic_Payment_Debit:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Electronic_Pmt_Tran_type:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Bank_Assigned_ID:
						list.Add(Convert.ToString(obj));
						break;
					// CR_Compliance_Cutoff_Date is cast to string, not DateTime, as are
					// Conditional_LW_Thru_Date and Uncond_LW_Thru_Date below. A DateTime element
					// passed in comes back as its current-culture text, and comparisons on the
					// result are string comparisons.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.CR_Compliance_Cutoff_Date:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Override_Vendor_LW:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Generate_Cond_LW:
						list.Add(Convert.ToString(obj));
						break;
					// Final_Cond_LW_Amount and Final_Uncond_LW_Amount are cast to string rather
					// than decimal. A decimal 12.50m therefore comes back as the text "12.50" with
					// the current culture's decimal separator, not as a number.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Final_Cond_LW_Amount:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Conditional_LW_Thru_Date:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Generate_Uncond_LW:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Final_Uncond_LW_Amount:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Uncond_LW_Thru_Date:
						list.Add(Convert.ToString(obj));
						break;
					// The four lien waiver format columns, conditional and unconditional, partial
					// and final, are all text values.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Conditional_Partial_Fmt:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Conditional_Final_Format:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Unconditional_Partial_Fmt:
						list.Add(Convert.ToString(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Unconditional_Final_Fmt:
						list.Add(Convert.ToString(obj));
						break;
					// The warning and error settings for lien waivers, compliance, insurance and
					// miscellaneous checks at each stage are all booleans, with the zero/non-zero
					// and True/False parsing rules described at Use_Approval_System.
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Warn_LW_At_Invoice_Entry:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Warn_LW_At_Select_to_Pay:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Error_LW_At_Payment:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Warn_CR_At_Invoice_Entry:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Warn_CR_At_Select_to_Pay:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Error_CR_At_Payment:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Warn_Ins_At_Invoice_Entry:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Warn_Ins_At_Select_to_Pay:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Error_Ins_At_Payment:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Warn_Misc_At_Inv_Entry:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Warn_Misc_At_Sel_to_Pay:
						list.Add(Convert.ToBoolean(obj));
						break;
					case APM_MASTER__AP_CONTROLS_VIEW.SQLColumns.Error_Misc_At_Payment:
						list.Add(Convert.ToBoolean(obj));
						break;
					// Any SQLColumns value not named above is returned as the same object, with no
					// type check or conversion. A wrongly typed or null value is passed along here
					// instead of raising an error.
					default:
						list.Add(obj);
						break;
				}
			}
			// Returns a new array built from the list. The list itself is never handed out, so
			// callers can change the returned array without affecting anything else in this
			// method.
			return list.ToArray();
		}
	}
}
