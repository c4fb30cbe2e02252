/*
 * Builds one shared, static Column object for each of the 238 columns of the
 * APM_MASTER__AP_CONTROLS_VIEW record, so other code can refer to a column through a typed field
 * instead of a bare string. Each Column receives the column name, a Sage.SQL.Datatype and a
 * boolean that is false only for _Id and _RowVersion. NVarchar columns, and only those, pass two
 * more integers: the first is always 0 and the second varies per column. The fields carry no
 * per-record state. The runtime creates them once, in declaration order, when ColumnInformation is
 * first touched, and no initializer reads another field.
 */
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using System;
using Sage.PersistentStorage;

namespace Sage.ALLAREL.dbo
{
	// This is the class that represents a record in the APM_MASTER__AP_CONTROLS_VIEW table
	public partial class APM_MASTER__AP_CONTROLS_VIEW : GuidRecord, IPOCOCommon
	{
		public partial class ColumnInformation
		{
			/// <summary>
			/// Every field in this class follows one rule: the field name and the string passed to
			/// Column are identical, character for character. Renaming one without the other would
			/// leave the C# name pointing at a different column name. The UniqueIdentifier type
			/// fits the GuidRecord base of the enclosing class. This is one of only two Column
			/// calls that pass false as the third argument.
			/// </summary>
			public static readonly global::Sage.SQL.Column _Id = new global::Sage.SQL.Column("_Id", global::Sage.SQL.Datatype.UniqueIdentifier, false);
			/// <summary>
			/// The second and last Column built with false as its third argument. All 236 fields
			/// after it pass true. VarBinary takes no extra size arguments here, unlike the
			/// NVarchar columns further down.
			/// </summary>
			public static readonly global::Sage.SQL.Column _RowVersion = new global::Sage.SQL.Column("_RowVersion", global::Sage.SQL.Datatype.VarBinary, false);
			/// <summary>
			/// This and the next field are two of only three DateTime2 columns in the class;
			/// Last_Electronic_Pmt_Date is the third. DateTime2 columns are built with the
			/// three-argument constructor, with no size.
			/// </summary>
			public static readonly global::Sage.SQL.Column Year_Ending_Date = new global::Sage.SQL.Column("Year_Ending_Date", global::Sage.SQL.Datatype.DateTime2, true);
			public static readonly global::Sage.SQL.Column Year_Ending_Date_1099 = new global::Sage.SQL.Column("Year_Ending_Date_1099", global::Sage.SQL.Datatype.DateTime2, true);
			/// <summary>
			/// This is the first use of the five-argument form, taken only by NVarchar columns. The
			/// fourth argument is 0 on every NVarchar line, and the fifth holds the per-column
			/// number, 25 here. Across the class that fifth value takes the values 6, 11, 15, 25,
			/// 28, 31, 35 and 260.
			/// </summary>
			public static readonly global::Sage.SQL.Column Invoice_Selection_Order_1 = new global::Sage.SQL.Column("Invoice_Selection_Order_1", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Invoice_Selection_Order_2 = new global::Sage.SQL.Column("Invoice_Selection_Order_2", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Check_Printing_Order and the three Reporting_Order columns reuse the same NVarchar
			/// and 25 pair as the two invoice selection order columns. All six order settings are
			/// therefore declared alike.
			/// </summary>
			public static readonly global::Sage.SQL.Column Check_Printing_Order = new global::Sage.SQL.Column("Check_Printing_Order", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Reporting_Order_1 = new global::Sage.SQL.Column("Reporting_Order_1", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Reporting_Order_2 = new global::Sage.SQL.Column("Reporting_Order_2", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Reporting_Order_3 = new global::Sage.SQL.Column("Reporting_Order_3", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Although its name reads like a yes/no switch, Use_Pending_System is declared
			/// NVarchar with 25. It is not Bit like Use_Approval_System on the next line, so
			/// comparisons against it must use text, not a boolean.
			/// </summary>
			public static readonly global::Sage.SQL.Column Use_Pending_System = new global::Sage.SQL.Column("Use_Pending_System", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Bit columns use the three-argument form with no size. This is the first of the many
			/// Bit flags that make up most of the class.
			/// </summary>
			public static readonly global::Sage.SQL.Column Use_Approval_System = new global::Sage.SQL.Column("Use_Approval_System", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// The field name begins with a lowercase s, and it is kept exactly as the string
			/// passed to Column so the two stay equal.
			/// </summary>
			public static readonly global::Sage.SQL.Column s_By_GL_Entity_1099 = new global::Sage.SQL.Column("s_By_GL_Entity_1099", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prefix_Totals_OK_1099 = new global::Sage.SQL.Column("Prefix_Totals_OK_1099", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Include_Hist_in_Verify = new global::Sage.SQL.Column("Include_Hist_in_Verify", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Bank_Acct_Assign_Method = new global::Sage.SQL.Column("Bank_Acct_Assign_Method", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Default_Bank_Acct is sized 15 rather than the common 25. The same 15 appears on
			/// every account-style text column below, from AP_Payable_Account through
			/// Intercompany_Receivable, so an account value stored here has the same fifth-argument
			/// size as those.
			/// </summary>
			public static readonly global::Sage.SQL.Column Default_Bank_Acct = new global::Sage.SQL.Column("Default_Bank_Acct", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Discount_Usage = new global::Sage.SQL.Column("Discount_Usage", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Misc_Deduction_Level = new global::Sage.SQL.Column("Misc_Deduction_Level", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Include_Misc_Deduction_on_1099 = new global::Sage.SQL.Column("Include_Misc_Deduction_on_1099", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Round_Misc_Deduction_to_Dollar = new global::Sage.SQL.Column("Round_Misc_Deduction_to_Dollar", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column MD_GL_Opt = new global::Sage.SQL.Column("MD_GL_Opt", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Tax_Usage = new global::Sage.SQL.Column("Tax_Usage", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Tax_Entry_Method = new global::Sage.SQL.Column("Tax_Entry_Method", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Default_Tax_Group and Auto_Number_Base_Text are the two columns sized 11. It is the
			/// smallest size in the class apart from the 6 used by Last_Electronic_Pmt_Mod and
			/// Electronic_Pmt_Tran_type.
			/// </summary>
			public static readonly global::Sage.SQL.Column Default_Tax_Group = new global::Sage.SQL.Column("Default_Tax_Group", global::Sage.SQL.Datatype.NVarchar, true, 0, 11);
			public static readonly global::Sage.SQL.Column Date_Received_Usage = new global::Sage.SQL.Column("Date_Received_Usage", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Payment_Date_Usage = new global::Sage.SQL.Column("Payment_Date_Usage", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Accounting_Date_Usage = new global::Sage.SQL.Column("Accounting_Date_Usage", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Date_Calc_Base = new global::Sage.SQL.Column("Date_Calc_Base", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Pretax_at_invoice_level and Use_Misc_Deduction2_feature are plain Bit flags.
			/// Misc_Deduction2_account, further down, is the matching NVarchar 15 account column.
			/// </summary>
			public static readonly global::Sage.SQL.Column Pretax_at_invoice_level = new global::Sage.SQL.Column("Pretax_at_invoice_level", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Deduction2_feature = new global::Sage.SQL.Column("Use_Misc_Deduction2_feature", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Invoice_Code_1 = new global::Sage.SQL.Column("Use_Invoice_Code_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Invoice_Code_2 = new global::Sage.SQL.Column("Use_Invoice_Code_2", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// One of two NVarchar columns sized 11, the other being Default_Tax_Group.
			/// </summary>
			public static readonly global::Sage.SQL.Column Auto_Number_Base_Text = new global::Sage.SQL.Column("Auto_Number_Base_Text", global::Sage.SQL.Datatype.NVarchar, true, 0, 11);
			/// <summary>
			/// Each warning option here pairs an NVarchar 25 choice with a tolerance on the next
			/// line. Commitment amount, commitment units and estimate amount follow that same
			/// two-line pattern.
			/// </summary>
			public static readonly global::Sage.SQL.Column Commitment_Amount_Warn_Optn = new global::Sage.SQL.Column("Commitment_Amount_Warn_Optn", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Decimal columns are built with only three arguments, so no precision or scale is
			/// given here. The class has three Decimal columns, all tolerances: this one,
			/// Commitment_Units_Tolerance and Estim_Amount_Tolerance.
			/// </summary>
			public static readonly global::Sage.SQL.Column Commitment_Amount_Tolerance = new global::Sage.SQL.Column("Commitment_Amount_Tolerance", global::Sage.SQL.Datatype.Decimal, true);
			public static readonly global::Sage.SQL.Column Commitment_Units_Warn_Optn = new global::Sage.SQL.Column("Commitment_Units_Warn_Optn", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Commitment_Units_Tolerance = new global::Sage.SQL.Column("Commitment_Units_Tolerance", global::Sage.SQL.Datatype.Decimal, true);
			public static readonly global::Sage.SQL.Column Estim_Amount_Warn_Optn = new global::Sage.SQL.Column("Estim_Amount_Warn_Optn", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Estim_Amount_Tolerance = new global::Sage.SQL.Column("Estim_Amount_Tolerance", global::Sage.SQL.Datatype.Decimal, true);
			/// <summary>
			/// PJ_Submittal_Warning is NVarchar 25, like the warning options above it, but has no
			/// tolerance column after it.
			/// </summary>
			public static readonly global::Sage.SQL.Column PJ_Submittal_Warning = new global::Sage.SQL.Column("PJ_Submittal_Warning", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// This line opens five blocks of 19 Bit flags each, suffixed _type_1 through _type_5,
			/// for 95 flags in all. Within every block the order is the same: Commitment, EQ_Info,
			/// JC_Info, BL_Info, PM_Chgbck, GL_Prefix, Payable, Units, Pretax, Retainage,
			/// Misc_Deduction, Dist_Code, Draw, Misc_Entry_1, Misc_Entry_2, Meter, Desc,
			/// Authorization and Default_Payment_Type. For example, Use_Draw is the 13th field of
			/// each block.
			/// </summary>
			public static readonly global::Sage.SQL.Column Use_Commitment_Col_type_1 = new global::Sage.SQL.Column("Use_Commitment_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_EQ_Info_Cols_type_1 = new global::Sage.SQL.Column("Use_EQ_Info_Cols_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_JC_Info_Cols_type_1 = new global::Sage.SQL.Column("Use_JC_Info_Cols_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_BL_Info_Cols_type_1 = new global::Sage.SQL.Column("Use_BL_Info_Cols_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_PM_Chgbck_Col_type_1 = new global::Sage.SQL.Column("Use_PM_Chgbck_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_GL_Prefix_Col_type_1 = new global::Sage.SQL.Column("Use_GL_Prefix_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Payable_Col_type_1 = new global::Sage.SQL.Column("Use_Payable_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Units_Col_type_1 = new global::Sage.SQL.Column("Use_Units_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Pretax_Col_type_1 = new global::Sage.SQL.Column("Use_Pretax_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Retainage_Col_type_1 = new global::Sage.SQL.Column("Use_Retainage_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Deduction_Col_type_1 = new global::Sage.SQL.Column("Use_Misc_Deduction_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Dist_Code_Col_type_1 = new global::Sage.SQL.Column("Use_Dist_Code_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Draw_Col_type_1 = new global::Sage.SQL.Column("Use_Draw_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_1_Col_type_1 = new global::Sage.SQL.Column("Use_Misc_Entry_1_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_2_Col_type_1 = new global::Sage.SQL.Column("Use_Misc_Entry_2_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Meter_Col_type_1 = new global::Sage.SQL.Column("Use_Meter_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Desc_Col_type_1 = new global::Sage.SQL.Column("Use_Desc_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Authorization_Col_type_1 = new global::Sage.SQL.Column("Use_Authorization_Col_type_1", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// This closes block 1 with its 19th flag. Use_Default_Payment_Type_type_N is the only
			/// name in each block that has no _Col part, and it must keep that exact spelling
			/// because the string must match it.
			/// </summary>
			public static readonly global::Sage.SQL.Column Use_Default_Payment_Type_type_1 = new global::Sage.SQL.Column("Use_Default_Payment_Type_type_1", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// Block 2 starts here with the same 19 flags in the same order as block 1.
			/// Use_Commitment_Col_type_2 is to block 2 what Use_Commitment_Col_type_1 is to block
			/// 1.
			/// </summary>
			public static readonly global::Sage.SQL.Column Use_Commitment_Col_type_2 = new global::Sage.SQL.Column("Use_Commitment_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_EQ_Info_Cols_type_2 = new global::Sage.SQL.Column("Use_EQ_Info_Cols_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_JC_Info_Cols_type_2 = new global::Sage.SQL.Column("Use_JC_Info_Cols_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_BL_Info_Cols_type_2 = new global::Sage.SQL.Column("Use_BL_Info_Cols_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_PM_Chgbck_Col_type_2 = new global::Sage.SQL.Column("Use_PM_Chgbck_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_GL_Prefix_Col_type_2 = new global::Sage.SQL.Column("Use_GL_Prefix_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Payable_Col_type_2 = new global::Sage.SQL.Column("Use_Payable_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Units_Col_type_2 = new global::Sage.SQL.Column("Use_Units_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Pretax_Col_type_2 = new global::Sage.SQL.Column("Use_Pretax_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Retainage_Col_type_2 = new global::Sage.SQL.Column("Use_Retainage_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Deduction_Col_type_2 = new global::Sage.SQL.Column("Use_Misc_Deduction_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Dist_Code_Col_type_2 = new global::Sage.SQL.Column("Use_Dist_Code_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// Block 2's Draw flag sits at the 13th position, matching Use_Draw_Col_type_1. Keeping
			/// the positions aligned across blocks makes any block-by-block comparison line up.
			/// </summary>
			public static readonly global::Sage.SQL.Column Use_Draw_Col_type_2 = new global::Sage.SQL.Column("Use_Draw_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_1_Col_type_2 = new global::Sage.SQL.Column("Use_Misc_Entry_1_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_2_Col_type_2 = new global::Sage.SQL.Column("Use_Misc_Entry_2_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Meter_Col_type_2 = new global::Sage.SQL.Column("Use_Meter_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Desc_Col_type_2 = new global::Sage.SQL.Column("Use_Desc_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Authorization_Col_type_2 = new global::Sage.SQL.Column("Use_Authorization_Col_type_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Default_Payment_Type_type_2 = new global::Sage.SQL.Column("Use_Default_Payment_Type_type_2", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// Block 3 begins here, again with 19 flags in the standard order. Adding a new
			/// per-type flag means adding it to all five blocks to keep them parallel.
			/// </summary>
			public static readonly global::Sage.SQL.Column Use_Commitment_Col_type_3 = new global::Sage.SQL.Column("Use_Commitment_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_EQ_Info_Cols_type_3 = new global::Sage.SQL.Column("Use_EQ_Info_Cols_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_JC_Info_Cols_type_3 = new global::Sage.SQL.Column("Use_JC_Info_Cols_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_BL_Info_Cols_type_3 = new global::Sage.SQL.Column("Use_BL_Info_Cols_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_PM_Chgbck_Col_type_3 = new global::Sage.SQL.Column("Use_PM_Chgbck_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_GL_Prefix_Col_type_3 = new global::Sage.SQL.Column("Use_GL_Prefix_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Payable_Col_type_3 = new global::Sage.SQL.Column("Use_Payable_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Units_Col_type_3 = new global::Sage.SQL.Column("Use_Units_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Pretax_Col_type_3 = new global::Sage.SQL.Column("Use_Pretax_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Retainage_Col_type_3 = new global::Sage.SQL.Column("Use_Retainage_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Deduction_Col_type_3 = new global::Sage.SQL.Column("Use_Misc_Deduction_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Dist_Code_Col_type_3 = new global::Sage.SQL.Column("Use_Dist_Code_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Draw_Col_type_3 = new global::Sage.SQL.Column("Use_Draw_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_1_Col_type_3 = new global::Sage.SQL.Column("Use_Misc_Entry_1_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_2_Col_type_3 = new global::Sage.SQL.Column("Use_Misc_Entry_2_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Meter_Col_type_3 = new global::Sage.SQL.Column("Use_Meter_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Desc_Col_type_3 = new global::Sage.SQL.Column("Use_Desc_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Authorization_Col_type_3 = new global::Sage.SQL.Column("Use_Authorization_Col_type_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Default_Payment_Type_type_3 = new global::Sage.SQL.Column("Use_Default_Payment_Type_type_3", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// Block 4 begins here. Like the others, each of its 19 fields is Bit and built with
			/// true as the third argument.
			/// </summary>
			public static readonly global::Sage.SQL.Column Use_Commitment_Col_type_4 = new global::Sage.SQL.Column("Use_Commitment_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_EQ_Info_Cols_type_4 = new global::Sage.SQL.Column("Use_EQ_Info_Cols_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_JC_Info_Cols_type_4 = new global::Sage.SQL.Column("Use_JC_Info_Cols_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_BL_Info_Cols_type_4 = new global::Sage.SQL.Column("Use_BL_Info_Cols_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_PM_Chgbck_Col_type_4 = new global::Sage.SQL.Column("Use_PM_Chgbck_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_GL_Prefix_Col_type_4 = new global::Sage.SQL.Column("Use_GL_Prefix_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Payable_Col_type_4 = new global::Sage.SQL.Column("Use_Payable_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Units_Col_type_4 = new global::Sage.SQL.Column("Use_Units_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Pretax_Col_type_4 = new global::Sage.SQL.Column("Use_Pretax_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Retainage_Col_type_4 = new global::Sage.SQL.Column("Use_Retainage_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Deduction_Col_type_4 = new global::Sage.SQL.Column("Use_Misc_Deduction_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Dist_Code_Col_type_4 = new global::Sage.SQL.Column("Use_Dist_Code_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Draw_Col_type_4 = new global::Sage.SQL.Column("Use_Draw_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_1_Col_type_4 = new global::Sage.SQL.Column("Use_Misc_Entry_1_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_2_Col_type_4 = new global::Sage.SQL.Column("Use_Misc_Entry_2_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Meter_Col_type_4 = new global::Sage.SQL.Column("Use_Meter_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Desc_Col_type_4 = new global::Sage.SQL.Column("Use_Desc_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Authorization_Col_type_4 = new global::Sage.SQL.Column("Use_Authorization_Col_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Default_Payment_Type_type_4 = new global::Sage.SQL.Column("Use_Default_Payment_Type_type_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Commitment_Col_type_5 = new global::Sage.SQL.Column("Use_Commitment_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_EQ_Info_Cols_type_5 = new global::Sage.SQL.Column("Use_EQ_Info_Cols_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_JC_Info_Cols_type_5 = new global::Sage.SQL.Column("Use_JC_Info_Cols_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_BL_Info_Cols_type_5 = new global::Sage.SQL.Column("Use_BL_Info_Cols_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_PM_Chgbck_Col_type_5 = new global::Sage.SQL.Column("Use_PM_Chgbck_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_GL_Prefix_Col_type_5 = new global::Sage.SQL.Column("Use_GL_Prefix_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Payable_Col_type_5 = new global::Sage.SQL.Column("Use_Payable_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Units_Col_type_5 = new global::Sage.SQL.Column("Use_Units_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Pretax_Col_type_5 = new global::Sage.SQL.Column("Use_Pretax_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Retainage_Col_type_5 = new global::Sage.SQL.Column("Use_Retainage_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Deduction_Col_type_5 = new global::Sage.SQL.Column("Use_Misc_Deduction_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Dist_Code_Col_type_5 = new global::Sage.SQL.Column("Use_Dist_Code_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Draw_Col_type_5 = new global::Sage.SQL.Column("Use_Draw_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_1_Col_type_5 = new global::Sage.SQL.Column("Use_Misc_Entry_1_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Misc_Entry_2_Col_type_5 = new global::Sage.SQL.Column("Use_Misc_Entry_2_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Meter_Col_type_5 = new global::Sage.SQL.Column("Use_Meter_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Desc_Col_type_5 = new global::Sage.SQL.Column("Use_Desc_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Authorization_Col_type_5 = new global::Sage.SQL.Column("Use_Authorization_Col_type_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Use_Default_Payment_Type_type_5 = new global::Sage.SQL.Column("Use_Default_Payment_Type_type_5", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// The two default misc entry columns are NVarchar 15. They follow the per-type
			/// Use_Misc_Entry_1 and Use_Misc_Entry_2 flags repeated in each of the five blocks
			/// above.
			/// </summary>
			public static readonly global::Sage.SQL.Column Default_Misc_Entry_1 = new global::Sage.SQL.Column("Default_Misc_Entry_1", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Default_Misc_Entry_2 = new global::Sage.SQL.Column("Default_Misc_Entry_2", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			/// <summary>
			/// A run of seven Bit flags for check output and last-check numbering begins here and
			/// continues through Update_Last_Quick_Check.
			/// </summary>
			public static readonly global::Sage.SQL.Column Print_Check_Register = new global::Sage.SQL.Column("Print_Check_Register", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Print_Invoices_on_Regstr = new global::Sage.SQL.Column("Print_Invoices_on_Regstr", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Print_Stub_Carbons = new global::Sage.SQL.Column("Print_Stub_Carbons", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Using_Laser_Forms = new global::Sage.SQL.Column("Using_Laser_Forms", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Using_MICR_Encoding = new global::Sage.SQL.Column("Using_MICR_Encoding", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Update_last_Check = new global::Sage.SQL.Column("Update_last_Check", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Update_Last_Quick_Check = new global::Sage.SQL.Column("Update_Last_Quick_Check", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// ManualQuick_Checks_Journal is declared NVarchar 25. Invoice_Journal and
			/// Check_Journal below are TinyInt, so the journal settings do not share one type.
			/// </summary>
			public static readonly global::Sage.SQL.Column ManualQuick_Checks_Journal = new global::Sage.SQL.Column("ManualQuick_Checks_Journal", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Use_Trust_Accounting = new global::Sage.SQL.Column("Use_Trust_Accounting", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// Summarized_Desc is the only column sized 35.
			/// </summary>
			public static readonly global::Sage.SQL.Column Summarized_Desc = new global::Sage.SQL.Column("Summarized_Desc", global::Sage.SQL.Datatype.NVarchar, true, 0, 35);
			public static readonly global::Sage.SQL.Column Lien_Waiver_Accum = new global::Sage.SQL.Column("Lien_Waiver_Accum", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// Ten consecutive account columns begin here, through Intercompany_Receivable. Each is
			/// NVarchar with size 15, the same as Default_Bank_Acct.
			/// </summary>
			public static readonly global::Sage.SQL.Column AP_Payable_Account = new global::Sage.SQL.Column("AP_Payable_Account", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Credit_Card_Payable_Account = new global::Sage.SQL.Column("Credit_Card_Payable_Account", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Commitment_Payable_Acct = new global::Sage.SQL.Column("Commitment_Payable_Acct", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column PO_Payable_Account = new global::Sage.SQL.Column("PO_Payable_Account", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Retainage_Payable_Account = new global::Sage.SQL.Column("Retainage_Payable_Account", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Discount_Account = new global::Sage.SQL.Column("Discount_Account", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Misc_Deduction_Account = new global::Sage.SQL.Column("Misc_Deduction_Account", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Misc_Deduction2_account = new global::Sage.SQL.Column("Misc_Deduction2_account", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Intercompany_Payable = new global::Sage.SQL.Column("Intercompany_Payable", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly global::Sage.SQL.Column Intercompany_Receivable = new global::Sage.SQL.Column("Intercompany_Receivable", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			/// <summary>
			/// TinyInt is built with three arguments and no size. This and Check_Journal are the
			/// first two of six TinyInt columns.
			/// </summary>
			public static readonly global::Sage.SQL.Column Invoice_Journal = new global::Sage.SQL.Column("Invoice_Journal", global::Sage.SQL.Datatype.TinyInt, true);
			public static readonly global::Sage.SQL.Column Check_Journal = new global::Sage.SQL.Column("Check_Journal", global::Sage.SQL.Datatype.TinyInt, true);
			/// <summary>
			/// The three Contents columns share NVarchar with size 25.
			/// </summary>
			public static readonly global::Sage.SQL.Column Reference_1_Contents = new global::Sage.SQL.Column("Reference_1_Contents", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Reference_2_Contents = new global::Sage.SQL.Column("Reference_2_Contents", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Description_Contents = new global::Sage.SQL.Column("Description_Contents", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// The payment selection display group has two NVarchar 25 settings, Level and Items.
			/// They are followed by 13 Bit flags from Detail to Draw.
			/// </summary>
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Level = new global::Sage.SQL.Column("Pmt_Sel_Disp_Level", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Items = new global::Sage.SQL.Column("Pmt_Sel_Disp_Items", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// The 13 Pmt_Sel_Disp flags start here in this order: Detail, Dist_Code, Account,
			/// Equipment, EQ_Cost_Code, Chargeback, Commitment, Job, Extra, Cost_Code, Category,
			/// Standard_Item, Draw. The App_Inv_Disp group below repeats the same order.
			/// </summary>
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Detail = new global::Sage.SQL.Column("Pmt_Sel_Disp_Detail", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Dist_Code = new global::Sage.SQL.Column("Pmt_Sel_Disp_Dist_Code", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Account = new global::Sage.SQL.Column("Pmt_Sel_Disp_Account", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Equipment = new global::Sage.SQL.Column("Pmt_Sel_Disp_Equipment", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_EQ_Cost_Code = new global::Sage.SQL.Column("Pmt_Sel_Disp_EQ_Cost_Code", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Chargeback = new global::Sage.SQL.Column("Pmt_Sel_Disp_Chargeback", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Commitment = new global::Sage.SQL.Column("Pmt_Sel_Disp_Commitment", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Job = new global::Sage.SQL.Column("Pmt_Sel_Disp_Job", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Extra = new global::Sage.SQL.Column("Pmt_Sel_Disp_Extra", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Cost_Code = new global::Sage.SQL.Column("Pmt_Sel_Disp_Cost_Code", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Category = new global::Sage.SQL.Column("Pmt_Sel_Disp_Category", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Standard_Item = new global::Sage.SQL.Column("Pmt_Sel_Disp_Standard_Item", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Pmt_Sel_Disp_Draw = new global::Sage.SQL.Column("Pmt_Sel_Disp_Draw", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// The App_Inv_Disp group copies the Pmt_Sel_Disp layout exactly: two NVarchar 25
			/// columns, then the same 13 Bit flags in the same order, 15 columns in all. A change
			/// to one group's layout would need the matching change in the other to keep them
			/// parallel.
			/// </summary>
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Level = new global::Sage.SQL.Column("App_Inv_Disp_Level", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Items = new global::Sage.SQL.Column("App_Inv_Disp_Items", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Detail = new global::Sage.SQL.Column("App_Inv_Disp_Detail", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Dist_Code = new global::Sage.SQL.Column("App_Inv_Disp_Dist_Code", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Account = new global::Sage.SQL.Column("App_Inv_Disp_Account", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Equipment = new global::Sage.SQL.Column("App_Inv_Disp_Equipment", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_EQ_Cost_Code = new global::Sage.SQL.Column("App_Inv_Disp_EQ_Cost_Code", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Chargeback = new global::Sage.SQL.Column("App_Inv_Disp_Chargeback", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Commitment = new global::Sage.SQL.Column("App_Inv_Disp_Commitment", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Job = new global::Sage.SQL.Column("App_Inv_Disp_Job", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Extra = new global::Sage.SQL.Column("App_Inv_Disp_Extra", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Cost_Code = new global::Sage.SQL.Column("App_Inv_Disp_Cost_Code", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Category = new global::Sage.SQL.Column("App_Inv_Disp_Category", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Standard_Item = new global::Sage.SQL.Column("App_Inv_Disp_Standard_Item", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column App_Inv_Disp_Draw = new global::Sage.SQL.Column("App_Inv_Disp_Draw", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// The charge settings mix integer widths. Default_Chargeback_Date,
			/// Accnt_Date_on_Charges, Markup_Display_Options and Chrgbk_Sttngs_day_of_mnth are
			/// TinyInt, while Chrgbk_Sttngs_Inv_Date_d on the next line is the class's only Int
			/// column.
			/// </summary>
			public static readonly global::Sage.SQL.Column Default_Chargeback_Date = new global::Sage.SQL.Column("Default_Chargeback_Date", global::Sage.SQL.Datatype.TinyInt, true);
			/// <summary>
			/// This is the only column declared with Datatype.Int.
			/// </summary>
			public static readonly global::Sage.SQL.Column Chrgbk_Sttngs_Inv_Date_d = new global::Sage.SQL.Column("Chrgbk_Sttngs_Inv_Date_d", global::Sage.SQL.Datatype.Int, true);
			public static readonly global::Sage.SQL.Column Accnt_Date_on_Charges = new global::Sage.SQL.Column("Accnt_Date_on_Charges", global::Sage.SQL.Datatype.TinyInt, true);
			public static readonly global::Sage.SQL.Column Markup_Display_Options = new global::Sage.SQL.Column("Markup_Display_Options", global::Sage.SQL.Datatype.TinyInt, true);
			/// <summary>
			/// Calc_Mrkup_on_Taxed_Amt is the only Bit column inside the group of integer charge
			/// settings.
			/// </summary>
			public static readonly global::Sage.SQL.Column Calc_Mrkup_on_Taxed_Amt = new global::Sage.SQL.Column("Calc_Mrkup_on_Taxed_Amt", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Chrgbk_Sttngs_day_of_mnth = new global::Sage.SQL.Column("Chrgbk_Sttngs_day_of_mnth", global::Sage.SQL.Datatype.TinyInt, true);
			/// <summary>
			/// This is the third and last DateTime2 column. It is followed by
			/// Last_Electronic_Pmt_Mod, one of the two columns sized 6.
			/// </summary>
			public static readonly global::Sage.SQL.Column Last_Electronic_Pmt_Date = new global::Sage.SQL.Column("Last_Electronic_Pmt_Date", global::Sage.SQL.Datatype.DateTime2, true);
			public static readonly global::Sage.SQL.Column Last_Electronic_Pmt_Mod = new global::Sage.SQL.Column("Last_Electronic_Pmt_Mod", global::Sage.SQL.Datatype.NVarchar, true, 0, 6);
			/// <summary>
			/// Destination_Name is sized 28 and Origin_Name 31. These are the only columns with
			/// those sizes.
			/// </summary>
			public static readonly global::Sage.SQL.Column Destination_Name = new global::Sage.SQL.Column("Destination_Name", global::Sage.SQL.Datatype.NVarchar, true, 0, 28);
			/// <summary>
			/// Destination_Routing_Num and Origin_Routing_Num are the only Bigint columns, each
			/// built with the three-argument form.
			/// </summary>
			public static readonly global::Sage.SQL.Column Destination_Routing_Num = new global::Sage.SQL.Column("Destination_Routing_Num", global::Sage.SQL.Datatype.Bigint, true);
			public static readonly global::Sage.SQL.Column Origin_Type = new global::Sage.SQL.Column("Origin_Type", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Origin_Name = new global::Sage.SQL.Column("Origin_Name", global::Sage.SQL.Datatype.NVarchar, true, 0, 31);
			public static readonly global::Sage.SQL.Column Origin_Routing_Num = new global::Sage.SQL.Column("Origin_Routing_Num", global::Sage.SQL.Datatype.Bigint, true);
			/// <summary>
			/// Five Bit flags for electronic payment file options run from here through
			/// Electronic_Payment_Debit.
			/// </summary>
			public static readonly global::Sage.SQL.Column Generate_Unbalanced_File = new global::Sage.SQL.Column("Generate_Unbalanced_File", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Elec_Pmt_Transfer_Type = new global::Sage.SQL.Column("Elec_Pmt_Transfer_Type", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Electronic_Payment_Net = new global::Sage.SQL.Column("Electronic_Payment_Net", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Electronic_Payment_Credit = new global::Sage.SQL.Column("Electronic_Payment_Credit", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Electronic_Payment_Debit = new global::Sage.SQL.Column("Electronic_Payment_Debit", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// This is the second column sized 6, alongside Last_Electronic_Pmt_Mod.
			/// </summary>
			public static readonly global::Sage.SQL.Column Electronic_Pmt_Tran_type = new global::Sage.SQL.Column("Electronic_Pmt_Tran_type", global::Sage.SQL.Datatype.NVarchar, true, 0, 6);
			public static readonly global::Sage.SQL.Column Bank_Assigned_ID = new global::Sage.SQL.Column("Bank_Assigned_ID", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
			/// <summary>
			/// The cutoff date is declared NVarchar 25, not DateTime2. Any code reading it through
			/// this Column deals with text. The same holds for Conditional_LW_Thru_Date and
			/// Uncond_LW_Thru_Date below.
			/// </summary>
			public static readonly global::Sage.SQL.Column CR_Compliance_Cutoff_Date = new global::Sage.SQL.Column("CR_Compliance_Cutoff_Date", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Override_Vendor_LW = new global::Sage.SQL.Column("Override_Vendor_LW", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// The conditional and unconditional LW settings form two parallel triples of NVarchar
			/// 25 columns: Generate, Final amount and Thru date.
			/// </summary>
			public static readonly global::Sage.SQL.Column Generate_Cond_LW = new global::Sage.SQL.Column("Generate_Cond_LW", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Final_Cond_LW_Amount = new global::Sage.SQL.Column("Final_Cond_LW_Amount", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Conditional_LW_Thru_Date = new global::Sage.SQL.Column("Conditional_LW_Thru_Date", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Generate_Uncond_LW = new global::Sage.SQL.Column("Generate_Uncond_LW", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Final_Uncond_LW_Amount = new global::Sage.SQL.Column("Final_Uncond_LW_Amount", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly global::Sage.SQL.Column Uncond_LW_Thru_Date = new global::Sage.SQL.Column("Uncond_LW_Thru_Date", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
			/// <summary>
			/// The four format columns use size 260, the largest in the class.
			/// </summary>
			public static readonly global::Sage.SQL.Column Conditional_Partial_Fmt = new global::Sage.SQL.Column("Conditional_Partial_Fmt", global::Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly global::Sage.SQL.Column Conditional_Final_Format = new global::Sage.SQL.Column("Conditional_Final_Format", global::Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly global::Sage.SQL.Column Unconditional_Partial_Fmt = new global::Sage.SQL.Column("Unconditional_Partial_Fmt", global::Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly global::Sage.SQL.Column Unconditional_Final_Fmt = new global::Sage.SQL.Column("Unconditional_Final_Fmt", global::Sage.SQL.Datatype.NVarchar, true, 0, 260);
			/// <summary>
			/// Twelve Bit flags close the class, in four triples for LW, CR, Ins and Misc. Each
			/// triple holds a warning at invoice entry, a warning at select to pay and an error at
			/// payment, in that order.
			/// </summary>
			public static readonly global::Sage.SQL.Column Warn_LW_At_Invoice_Entry = new global::Sage.SQL.Column("Warn_LW_At_Invoice_Entry", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Warn_LW_At_Select_to_Pay = new global::Sage.SQL.Column("Warn_LW_At_Select_to_Pay", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Error_LW_At_Payment = new global::Sage.SQL.Column("Error_LW_At_Payment", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Warn_CR_At_Invoice_Entry = new global::Sage.SQL.Column("Warn_CR_At_Invoice_Entry", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Warn_CR_At_Select_to_Pay = new global::Sage.SQL.Column("Warn_CR_At_Select_to_Pay", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Error_CR_At_Payment = new global::Sage.SQL.Column("Error_CR_At_Payment", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// The Ins triple follows the same three-step order as the LW and CR triples.
			/// </summary>
			public static readonly global::Sage.SQL.Column Warn_Ins_At_Invoice_Entry = new global::Sage.SQL.Column("Warn_Ins_At_Invoice_Entry", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Warn_Ins_At_Select_to_Pay = new global::Sage.SQL.Column("Warn_Ins_At_Select_to_Pay", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Error_Ins_At_Payment = new global::Sage.SQL.Column("Error_Ins_At_Payment", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// The Misc triple uses shortened names, Inv and Sel, unlike the other three triples.
			/// Its fields still keep the strings passed to Column identical to the field names.
			/// </summary>
			public static readonly global::Sage.SQL.Column Warn_Misc_At_Inv_Entry = new global::Sage.SQL.Column("Warn_Misc_At_Inv_Entry", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Warn_Misc_At_Sel_to_Pay = new global::Sage.SQL.Column("Warn_Misc_At_Sel_to_Pay", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// This is the last of the 238 Column fields. A new column is added by declaring
			/// another static readonly field whose name matches its string, with the Datatype and
			/// arguments that fit its kind.
			/// </summary>
			public static readonly global::Sage.SQL.Column Error_Misc_At_Payment = new global::Sage.SQL.Column("Error_Misc_At_Payment", global::Sage.SQL.Datatype.Bit, true);
		}
	}
}
