/*
 * Maps each SQLColumns enum value to the Sage.SQL.Column for that column of
 * APM_MASTER__AP_CONTROLS_VIEW, so a caller holding only the enum can get the column object.
 * GetFromEnum is one static switch with one case per listed label. Each case returns the static
 * column member spelled exactly like its label. There is no shared state, caching or required call
 * order. A value with no matching case reaches the default branch, which throws
 * InvalidOperationException, so a missing mapping is never handed back as null.
 */
namespace Sage.ALLAREL.dbo
{
  using System; 
  using Sage.ExtensionMethods; 
  using Newtonsoft.Json; 
  using System.CodeDom.Compiler;
  using Sage.PersistentStorage.Interfaces;
 
  
  /// <summary>
  /// View for AP
  /// </summary>
  public partial class APM_MASTER__AP_CONTROLS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
  {
    public partial class ColumnInformation
    {
      /// <summary>
      /// The enum is a value type, so there is no null input. The result comes only from the switch
      /// and needs no record instance, which is why the method is static and every returned member
      /// must be static too. Example: GetFromEnum(SQLColumns.Default_Bank_Acct) matches its case
      /// and returns Default_Bank_Acct, and nothing else runs.
      /// </summary>
      public static Sage.SQL.Column GetFromEnum(SQLColumns column)
      {
        // C# does not require a case for every enum member, so a SQLColumns member added without a
        // case here still compiles and only fails at run time in the default branch; keep this
        // list in step with the enum. Case labels must be distinct constants, so two enum members
        // sharing one underlying value would stop this switch from compiling. The order of the
        // cases has no effect on the result.
        switch (column)
        {
          // Every case returns at once, so no case falls through to the next and each label yields
          // exactly one column.
          case SQLColumns._Id:
            return _Id;
          case SQLColumns._RowVersion:
            return _RowVersion;
          // The two year-ending columns are separate enum members, so asking for Year_Ending_Date
          // never returns the 1099 variant.
          case SQLColumns.Year_Ending_Date:
            return Year_Ending_Date;
          case SQLColumns.Year_Ending_Date_1099:
            return Year_Ending_Date_1099;
          // Ordering columns come in numbered sets (two invoice selection orders, three reporting
          // orders); each number is its own label, so adding a fourth reporting order needs a new
          // enum member and a new case.
          case SQLColumns.Invoice_Selection_Order_1:
            return Invoice_Selection_Order_1;
          case SQLColumns.Invoice_Selection_Order_2:
            return Invoice_Selection_Order_2;
          case SQLColumns.Check_Printing_Order:
            return Check_Printing_Order;
          case SQLColumns.Reporting_Order_1:
            return Reporting_Order_1;
          case SQLColumns.Reporting_Order_2:
            return Reporting_Order_2;
          case SQLColumns.Reporting_Order_3:
            return Reporting_Order_3;
          case SQLColumns.Use_Pending_System:
            return Use_Pending_System;
          case SQLColumns.Use_Approval_System:
            return Use_Approval_System;
          // The label s_By_GL_Entity_1099 is used as spelled; renaming it means changing both the
          // enum label and the returned member so they still match.
          case SQLColumns.s_By_GL_Entity_1099:
            return s_By_GL_Entity_1099;
          case SQLColumns.Prefix_Totals_OK_1099:
            return Prefix_Totals_OK_1099;
          case SQLColumns.Include_Hist_in_Verify:
            return Include_Hist_in_Verify;
          case SQLColumns.Bank_Acct_Assign_Method:
            return Bank_Acct_Assign_Method;
          case SQLColumns.Default_Bank_Acct:
            return Default_Bank_Acct;
          case SQLColumns.Discount_Usage:
            return Discount_Usage;
          case SQLColumns.Misc_Deduction_Level:
            return Misc_Deduction_Level;
          case SQLColumns.Include_Misc_Deduction_on_1099:
            return Include_Misc_Deduction_on_1099;
          case SQLColumns.Round_Misc_Deduction_to_Dollar:
            return Round_Misc_Deduction_to_Dollar;
          // MD_GL_Opt is mapped as spelled, like every other label here; copy spellings from the
          // enum rather than guessing from neighbouring names.
          case SQLColumns.MD_GL_Opt:
            return MD_GL_Opt;
          case SQLColumns.Tax_Usage:
            return Tax_Usage;
          case SQLColumns.Tax_Entry_Method:
            return Tax_Entry_Method;
          case SQLColumns.Default_Tax_Group:
            return Default_Tax_Group;
          case SQLColumns.Date_Received_Usage:
            return Date_Received_Usage;
          case SQLColumns.Payment_Date_Usage:
            return Payment_Date_Usage;
          case SQLColumns.Accounting_Date_Usage:
            return Accounting_Date_Usage;
          case SQLColumns.Date_Calc_Base:
            return Date_Calc_Base;
          case SQLColumns.Pretax_at_invoice_level:
            return Pretax_at_invoice_level;
          case SQLColumns.Use_Misc_Deduction2_feature:
            return Use_Misc_Deduction2_feature;
          case SQLColumns.Use_Invoice_Code_1:
            return Use_Invoice_Code_1;
          case SQLColumns.Use_Invoice_Code_2:
            return Use_Invoice_Code_2;
          case SQLColumns.Auto_Number_Base_Text:
            return Auto_Number_Base_Text;
          // Warn option and tolerance columns come in pairs for commitment amount, commitment
          // units and Estim amount; each half of a pair is its own case, so changing one does not
          // change the other.
          case SQLColumns.Commitment_Amount_Warn_Optn:
            return Commitment_Amount_Warn_Optn;
          case SQLColumns.Commitment_Amount_Tolerance:
            return Commitment_Amount_Tolerance;
          case SQLColumns.Commitment_Units_Warn_Optn:
            return Commitment_Units_Warn_Optn;
          case SQLColumns.Commitment_Units_Tolerance:
            return Commitment_Units_Tolerance;
          case SQLColumns.Estim_Amount_Warn_Optn:
            return Estim_Amount_Warn_Optn;
          case SQLColumns.Estim_Amount_Tolerance:
            return Estim_Amount_Tolerance;
          case SQLColumns.PJ_Submittal_Warning:
            return PJ_Submittal_Warning;
          // Five blocks start here, each with the same 19 suffixes in the same order: Commitment,
          // EQ_Info, JC_Info, BL_Info, PM_Chgbck, GL_Prefix, Payable, Units, Pretax, Retainage,
          // Misc_Deduction, Dist_Code, Draw, Misc_Entry_1, Misc_Entry_2, Meter, Desc,
          // Authorization and Default_Payment_Type. This one ends in _type_1.
          case SQLColumns.Use_Commitment_Col_type_1:
            return Use_Commitment_Col_type_1;
          case SQLColumns.Use_EQ_Info_Cols_type_1:
            return Use_EQ_Info_Cols_type_1;
          case SQLColumns.Use_JC_Info_Cols_type_1:
            return Use_JC_Info_Cols_type_1;
          case SQLColumns.Use_BL_Info_Cols_type_1:
            return Use_BL_Info_Cols_type_1;
          case SQLColumns.Use_PM_Chgbck_Col_type_1:
            return Use_PM_Chgbck_Col_type_1;
          case SQLColumns.Use_GL_Prefix_Col_type_1:
            return Use_GL_Prefix_Col_type_1;
          case SQLColumns.Use_Payable_Col_type_1:
            return Use_Payable_Col_type_1;
          case SQLColumns.Use_Units_Col_type_1:
            return Use_Units_Col_type_1;
          case SQLColumns.Use_Pretax_Col_type_1:
            return Use_Pretax_Col_type_1;
          case SQLColumns.Use_Retainage_Col_type_1:
            return Use_Retainage_Col_type_1;
          case SQLColumns.Use_Misc_Deduction_Col_type_1:
            return Use_Misc_Deduction_Col_type_1;
          case SQLColumns.Use_Dist_Code_Col_type_1:
            return Use_Dist_Code_Col_type_1;
          case SQLColumns.Use_Draw_Col_type_1:
            return Use_Draw_Col_type_1;
          case SQLColumns.Use_Misc_Entry_1_Col_type_1:
            return Use_Misc_Entry_1_Col_type_1;
          case SQLColumns.Use_Misc_Entry_2_Col_type_1:
            return Use_Misc_Entry_2_Col_type_1;
          case SQLColumns.Use_Meter_Col_type_1:
            return Use_Meter_Col_type_1;
          case SQLColumns.Use_Desc_Col_type_1:
            return Use_Desc_Col_type_1;
          case SQLColumns.Use_Authorization_Col_type_1:
            return Use_Authorization_Col_type_1;
          case SQLColumns.Use_Default_Payment_Type_type_1:
            return Use_Default_Payment_Type_type_1;
          // Same 19 suffixes as the _type_1 block, now ending in _type_2. Nothing derives one
          // block from another, so a suffix added to one block needs its own case in each block
          // where it should resolve.
          case SQLColumns.Use_Commitment_Col_type_2:
            return Use_Commitment_Col_type_2;
          case SQLColumns.Use_EQ_Info_Cols_type_2:
            return Use_EQ_Info_Cols_type_2;
          case SQLColumns.Use_JC_Info_Cols_type_2:
            return Use_JC_Info_Cols_type_2;
          case SQLColumns.Use_BL_Info_Cols_type_2:
            return Use_BL_Info_Cols_type_2;
          case SQLColumns.Use_PM_Chgbck_Col_type_2:
            return Use_PM_Chgbck_Col_type_2;
          case SQLColumns.Use_GL_Prefix_Col_type_2:
            return Use_GL_Prefix_Col_type_2;
          case SQLColumns.Use_Payable_Col_type_2:
            return Use_Payable_Col_type_2;
          case SQLColumns.Use_Units_Col_type_2:
            return Use_Units_Col_type_2;
          case SQLColumns.Use_Pretax_Col_type_2:
            return Use_Pretax_Col_type_2;
          case SQLColumns.Use_Retainage_Col_type_2:
            return Use_Retainage_Col_type_2;
          case SQLColumns.Use_Misc_Deduction_Col_type_2:
            return Use_Misc_Deduction_Col_type_2;
          case SQLColumns.Use_Dist_Code_Col_type_2:
            return Use_Dist_Code_Col_type_2;
          case SQLColumns.Use_Draw_Col_type_2:
            return Use_Draw_Col_type_2;
          case SQLColumns.Use_Misc_Entry_1_Col_type_2:
            return Use_Misc_Entry_1_Col_type_2;
          case SQLColumns.Use_Misc_Entry_2_Col_type_2:
            return Use_Misc_Entry_2_Col_type_2;
          case SQLColumns.Use_Meter_Col_type_2:
            return Use_Meter_Col_type_2;
          case SQLColumns.Use_Desc_Col_type_2:
            return Use_Desc_Col_type_2;
          case SQLColumns.Use_Authorization_Col_type_2:
            return Use_Authorization_Col_type_2;
          case SQLColumns.Use_Default_Payment_Type_type_2:
            return Use_Default_Payment_Type_type_2;
          // Third repetition of the 19 suffixes, for _type_3; for example
          // SQLColumns.Use_Draw_Col_type_3 returns Use_Draw_Col_type_3 and never the _type_1 or
          // _type_2 column.
          case SQLColumns.Use_Commitment_Col_type_3:
            return Use_Commitment_Col_type_3;
          case SQLColumns.Use_EQ_Info_Cols_type_3:
            return Use_EQ_Info_Cols_type_3;
          case SQLColumns.Use_JC_Info_Cols_type_3:
            return Use_JC_Info_Cols_type_3;
          case SQLColumns.Use_BL_Info_Cols_type_3:
            return Use_BL_Info_Cols_type_3;
          case SQLColumns.Use_PM_Chgbck_Col_type_3:
            return Use_PM_Chgbck_Col_type_3;
          case SQLColumns.Use_GL_Prefix_Col_type_3:
            return Use_GL_Prefix_Col_type_3;
          case SQLColumns.Use_Payable_Col_type_3:
            return Use_Payable_Col_type_3;
          case SQLColumns.Use_Units_Col_type_3:
            return Use_Units_Col_type_3;
          case SQLColumns.Use_Pretax_Col_type_3:
            return Use_Pretax_Col_type_3;
          case SQLColumns.Use_Retainage_Col_type_3:
            return Use_Retainage_Col_type_3;
          case SQLColumns.Use_Misc_Deduction_Col_type_3:
            return Use_Misc_Deduction_Col_type_3;
          case SQLColumns.Use_Dist_Code_Col_type_3:
            return Use_Dist_Code_Col_type_3;
          case SQLColumns.Use_Draw_Col_type_3:
            return Use_Draw_Col_type_3;
          case SQLColumns.Use_Misc_Entry_1_Col_type_3:
            return Use_Misc_Entry_1_Col_type_3;
          case SQLColumns.Use_Misc_Entry_2_Col_type_3:
            return Use_Misc_Entry_2_Col_type_3;
          case SQLColumns.Use_Meter_Col_type_3:
            return Use_Meter_Col_type_3;
          case SQLColumns.Use_Desc_Col_type_3:
            return Use_Desc_Col_type_3;
          case SQLColumns.Use_Authorization_Col_type_3:
            return Use_Authorization_Col_type_3;
          case SQLColumns.Use_Default_Payment_Type_type_3:
            return Use_Default_Payment_Type_type_3;
          // Fourth repetition, for _type_4, in the same order as the blocks above.
          case SQLColumns.Use_Commitment_Col_type_4:
            return Use_Commitment_Col_type_4;
          case SQLColumns.Use_EQ_Info_Cols_type_4:
            return Use_EQ_Info_Cols_type_4;
          case SQLColumns.Use_JC_Info_Cols_type_4:
            return Use_JC_Info_Cols_type_4;
          case SQLColumns.Use_BL_Info_Cols_type_4:
            return Use_BL_Info_Cols_type_4;
          case SQLColumns.Use_PM_Chgbck_Col_type_4:
            return Use_PM_Chgbck_Col_type_4;
          case SQLColumns.Use_GL_Prefix_Col_type_4:
            return Use_GL_Prefix_Col_type_4;
          case SQLColumns.Use_Payable_Col_type_4:
            return Use_Payable_Col_type_4;
          case SQLColumns.Use_Units_Col_type_4:
            return Use_Units_Col_type_4;
          case SQLColumns.Use_Pretax_Col_type_4:
            return Use_Pretax_Col_type_4;
          case SQLColumns.Use_Retainage_Col_type_4:
            return Use_Retainage_Col_type_4;
          case SQLColumns.Use_Misc_Deduction_Col_type_4:
            return Use_Misc_Deduction_Col_type_4;
          case SQLColumns.Use_Dist_Code_Col_type_4:
            return Use_Dist_Code_Col_type_4;
          case SQLColumns.Use_Draw_Col_type_4:
            return Use_Draw_Col_type_4;
          case SQLColumns.Use_Misc_Entry_1_Col_type_4:
            return Use_Misc_Entry_1_Col_type_4;
          case SQLColumns.Use_Misc_Entry_2_Col_type_4:
            return Use_Misc_Entry_2_Col_type_4;
          case SQLColumns.Use_Meter_Col_type_4:
            return Use_Meter_Col_type_4;
          case SQLColumns.Use_Desc_Col_type_4:
            return Use_Desc_Col_type_4;
          case SQLColumns.Use_Authorization_Col_type_4:
            return Use_Authorization_Col_type_4;
          case SQLColumns.Use_Default_Payment_Type_type_4:
            return Use_Default_Payment_Type_type_4;
          // Fifth and last repetition, for _type_5; with the four blocks above this gives 5 × 19 =
          // 95 cases.
          case SQLColumns.Use_Commitment_Col_type_5:
            return Use_Commitment_Col_type_5;
          case SQLColumns.Use_EQ_Info_Cols_type_5:
            return Use_EQ_Info_Cols_type_5;
          case SQLColumns.Use_JC_Info_Cols_type_5:
            return Use_JC_Info_Cols_type_5;
          case SQLColumns.Use_BL_Info_Cols_type_5:
            return Use_BL_Info_Cols_type_5;
          case SQLColumns.Use_PM_Chgbck_Col_type_5:
            return Use_PM_Chgbck_Col_type_5;
          case SQLColumns.Use_GL_Prefix_Col_type_5:
            return Use_GL_Prefix_Col_type_5;
          case SQLColumns.Use_Payable_Col_type_5:
            return Use_Payable_Col_type_5;
          case SQLColumns.Use_Units_Col_type_5:
            return Use_Units_Col_type_5;
          case SQLColumns.Use_Pretax_Col_type_5:
            return Use_Pretax_Col_type_5;
          case SQLColumns.Use_Retainage_Col_type_5:
            return Use_Retainage_Col_type_5;
          case SQLColumns.Use_Misc_Deduction_Col_type_5:
            return Use_Misc_Deduction_Col_type_5;
          case SQLColumns.Use_Dist_Code_Col_type_5:
            return Use_Dist_Code_Col_type_5;
          case SQLColumns.Use_Draw_Col_type_5:
            return Use_Draw_Col_type_5;
          case SQLColumns.Use_Misc_Entry_1_Col_type_5:
            return Use_Misc_Entry_1_Col_type_5;
          case SQLColumns.Use_Misc_Entry_2_Col_type_5:
            return Use_Misc_Entry_2_Col_type_5;
          case SQLColumns.Use_Meter_Col_type_5:
            return Use_Meter_Col_type_5;
          case SQLColumns.Use_Desc_Col_type_5:
            return Use_Desc_Col_type_5;
          case SQLColumns.Use_Authorization_Col_type_5:
            return Use_Authorization_Col_type_5;
          case SQLColumns.Use_Default_Payment_Type_type_5:
            return Use_Default_Payment_Type_type_5;
          // Single columns resume here. Default_Misc_Entry_1 and _2 are separate labels from the
          // Use_Misc_Entry flags in the blocks above and have their own cases.
          case SQLColumns.Default_Misc_Entry_1:
            return Default_Misc_Entry_1;
          case SQLColumns.Default_Misc_Entry_2:
            return Default_Misc_Entry_2;
          // Check printing and check number columns follow; the method only picks a column object
          // and takes no row, so it reads or updates no stored value such as a last check number.
          case SQLColumns.Print_Check_Register:
            return Print_Check_Register;
          case SQLColumns.Print_Invoices_on_Regstr:
            return Print_Invoices_on_Regstr;
          case SQLColumns.Print_Stub_Carbons:
            return Print_Stub_Carbons;
          case SQLColumns.Using_Laser_Forms:
            return Using_Laser_Forms;
          case SQLColumns.Using_MICR_Encoding:
            return Using_MICR_Encoding;
          case SQLColumns.Update_last_Check:
            return Update_last_Check;
          case SQLColumns.Update_Last_Quick_Check:
            return Update_Last_Quick_Check;
          case SQLColumns.ManualQuick_Checks_Journal:
            return ManualQuick_Checks_Journal;
          case SQLColumns.Use_Trust_Accounting:
            return Use_Trust_Accounting;
          case SQLColumns.Summarized_Desc:
            return Summarized_Desc;
          case SQLColumns.Lien_Waiver_Accum:
            return Lien_Waiver_Accum;
          // Account columns follow. Each maps one enum member to one column, so
          // SQLColumns.Discount_Account yields Discount_Account and no account is looked up or
          // computed.
          case SQLColumns.AP_Payable_Account:
            return AP_Payable_Account;
          case SQLColumns.Credit_Card_Payable_Account:
            return Credit_Card_Payable_Account;
          case SQLColumns.Commitment_Payable_Acct:
            return Commitment_Payable_Acct;
          case SQLColumns.PO_Payable_Account:
            return PO_Payable_Account;
          case SQLColumns.Retainage_Payable_Account:
            return Retainage_Payable_Account;
          case SQLColumns.Discount_Account:
            return Discount_Account;
          case SQLColumns.Misc_Deduction_Account:
            return Misc_Deduction_Account;
          case SQLColumns.Misc_Deduction2_account:
            return Misc_Deduction2_account;
          case SQLColumns.Intercompany_Payable:
            return Intercompany_Payable;
          case SQLColumns.Intercompany_Receivable:
            return Intercompany_Receivable;
          // Invoice_Journal and Check_Journal are distinct labels from ManualQuick_Checks_Journal
          // above, so each journal column needs its own case.
          case SQLColumns.Invoice_Journal:
            return Invoice_Journal;
          case SQLColumns.Check_Journal:
            return Check_Journal;
          case SQLColumns.Reference_1_Contents:
            return Reference_1_Contents;
          case SQLColumns.Reference_2_Contents:
            return Reference_2_Contents;
          case SQLColumns.Description_Contents:
            return Description_Contents;
          // The Pmt_Sel_Disp group has 15 suffixes, from Level to Draw. The App_Inv_Disp group
          // below repeats the same 15 suffixes in the same order, and the two are kept parallel
          // only by hand.
          case SQLColumns.Pmt_Sel_Disp_Level:
            return Pmt_Sel_Disp_Level;
          case SQLColumns.Pmt_Sel_Disp_Items:
            return Pmt_Sel_Disp_Items;
          case SQLColumns.Pmt_Sel_Disp_Detail:
            return Pmt_Sel_Disp_Detail;
          case SQLColumns.Pmt_Sel_Disp_Dist_Code:
            return Pmt_Sel_Disp_Dist_Code;
          case SQLColumns.Pmt_Sel_Disp_Account:
            return Pmt_Sel_Disp_Account;
          case SQLColumns.Pmt_Sel_Disp_Equipment:
            return Pmt_Sel_Disp_Equipment;
          case SQLColumns.Pmt_Sel_Disp_EQ_Cost_Code:
            return Pmt_Sel_Disp_EQ_Cost_Code;
          case SQLColumns.Pmt_Sel_Disp_Chargeback:
            return Pmt_Sel_Disp_Chargeback;
          case SQLColumns.Pmt_Sel_Disp_Commitment:
            return Pmt_Sel_Disp_Commitment;
          case SQLColumns.Pmt_Sel_Disp_Job:
            return Pmt_Sel_Disp_Job;
          case SQLColumns.Pmt_Sel_Disp_Extra:
            return Pmt_Sel_Disp_Extra;
          case SQLColumns.Pmt_Sel_Disp_Cost_Code:
            return Pmt_Sel_Disp_Cost_Code;
          case SQLColumns.Pmt_Sel_Disp_Category:
            return Pmt_Sel_Disp_Category;
          case SQLColumns.Pmt_Sel_Disp_Standard_Item:
            return Pmt_Sel_Disp_Standard_Item;
          case SQLColumns.Pmt_Sel_Disp_Draw:
            return Pmt_Sel_Disp_Draw;
          // Same 15 suffixes as the Pmt_Sel_Disp group, in the same order; for example
          // App_Inv_Disp_Job returns App_Inv_Disp_Job, not Pmt_Sel_Disp_Job.
          case SQLColumns.App_Inv_Disp_Level:
            return App_Inv_Disp_Level;
          case SQLColumns.App_Inv_Disp_Items:
            return App_Inv_Disp_Items;
          case SQLColumns.App_Inv_Disp_Detail:
            return App_Inv_Disp_Detail;
          case SQLColumns.App_Inv_Disp_Dist_Code:
            return App_Inv_Disp_Dist_Code;
          case SQLColumns.App_Inv_Disp_Account:
            return App_Inv_Disp_Account;
          case SQLColumns.App_Inv_Disp_Equipment:
            return App_Inv_Disp_Equipment;
          case SQLColumns.App_Inv_Disp_EQ_Cost_Code:
            return App_Inv_Disp_EQ_Cost_Code;
          case SQLColumns.App_Inv_Disp_Chargeback:
            return App_Inv_Disp_Chargeback;
          case SQLColumns.App_Inv_Disp_Commitment:
            return App_Inv_Disp_Commitment;
          case SQLColumns.App_Inv_Disp_Job:
            return App_Inv_Disp_Job;
          case SQLColumns.App_Inv_Disp_Extra:
            return App_Inv_Disp_Extra;
          case SQLColumns.App_Inv_Disp_Cost_Code:
            return App_Inv_Disp_Cost_Code;
          case SQLColumns.App_Inv_Disp_Category:
            return App_Inv_Disp_Category;
          case SQLColumns.App_Inv_Disp_Standard_Item:
            return App_Inv_Disp_Standard_Item;
          case SQLColumns.App_Inv_Disp_Draw:
            return App_Inv_Disp_Draw;
          // Chargeback and markup setting columns; the Chrgbk_Sttngs labels use abbreviated
          // spellings that must match the enum exactly.
          case SQLColumns.Default_Chargeback_Date:
            return Default_Chargeback_Date;
          case SQLColumns.Chrgbk_Sttngs_Inv_Date_d:
            return Chrgbk_Sttngs_Inv_Date_d;
          case SQLColumns.Accnt_Date_on_Charges:
            return Accnt_Date_on_Charges;
          case SQLColumns.Markup_Display_Options:
            return Markup_Display_Options;
          case SQLColumns.Calc_Mrkup_on_Taxed_Amt:
            return Calc_Mrkup_on_Taxed_Amt;
          case SQLColumns.Chrgbk_Sttngs_day_of_mnth:
            return Chrgbk_Sttngs_day_of_mnth;
          // Electronic payment columns. Like every case here, they return a column object and
          // carry no value from any row.
          case SQLColumns.Last_Electronic_Pmt_Date:
            return Last_Electronic_Pmt_Date;
          case SQLColumns.Last_Electronic_Pmt_Mod:
            return Last_Electronic_Pmt_Mod;
          case SQLColumns.Destination_Name:
            return Destination_Name;
          case SQLColumns.Destination_Routing_Num:
            return Destination_Routing_Num;
          case SQLColumns.Origin_Type:
            return Origin_Type;
          case SQLColumns.Origin_Name:
            return Origin_Name;
          case SQLColumns.Origin_Routing_Num:
            return Origin_Routing_Num;
          case SQLColumns.Generate_Unbalanced_File:
            return Generate_Unbalanced_File;
          case SQLColumns.Elec_Pmt_Transfer_Type:
            return Elec_Pmt_Transfer_Type;
          // Net, Credit and Debit are three separate labels, so each resolves to its own column.
          case SQLColumns.Electronic_Payment_Net:
            return Electronic_Payment_Net;
          case SQLColumns.Electronic_Payment_Credit:
            return Electronic_Payment_Credit;
          case SQLColumns.Electronic_Payment_Debit:
            return Electronic_Payment_Debit;
          case SQLColumns.Electronic_Pmt_Tran_type:
            return Electronic_Pmt_Tran_type;
          case SQLColumns.Bank_Assigned_ID:
            return Bank_Assigned_ID;
          // CR_Compliance_Cutoff_Date and the LW columns after it are mapped one to one like the
          // rest; the conditional and unconditional sets each have a generate flag, an amount and
          // a through-date column.
          case SQLColumns.CR_Compliance_Cutoff_Date:
            return CR_Compliance_Cutoff_Date;
          case SQLColumns.Override_Vendor_LW:
            return Override_Vendor_LW;
          case SQLColumns.Generate_Cond_LW:
            return Generate_Cond_LW;
          case SQLColumns.Final_Cond_LW_Amount:
            return Final_Cond_LW_Amount;
          case SQLColumns.Conditional_LW_Thru_Date:
            return Conditional_LW_Thru_Date;
          case SQLColumns.Generate_Uncond_LW:
            return Generate_Uncond_LW;
          case SQLColumns.Final_Uncond_LW_Amount:
            return Final_Uncond_LW_Amount;
          case SQLColumns.Uncond_LW_Thru_Date:
            return Uncond_LW_Thru_Date;
          // Four format columns follow, one for each pair of conditional or unconditional with
          // partial or final; the spellings mix Fmt and Format, so match each case to its enum
          // label.
          case SQLColumns.Conditional_Partial_Fmt:
            return Conditional_Partial_Fmt;
          case SQLColumns.Conditional_Final_Format:
            return Conditional_Final_Format;
          case SQLColumns.Unconditional_Partial_Fmt:
            return Unconditional_Partial_Fmt;
          case SQLColumns.Unconditional_Final_Fmt:
            return Unconditional_Final_Fmt;
          // Four sets of three follow, for LW, CR, Ins and Misc, each ordered as warn at invoice
          // entry, warn at select to pay, error at payment. The Misc set uses the shorter
          // Inv_Entry and Sel_to_Pay spellings.
          case SQLColumns.Warn_LW_At_Invoice_Entry:
            return Warn_LW_At_Invoice_Entry;
          case SQLColumns.Warn_LW_At_Select_to_Pay:
            return Warn_LW_At_Select_to_Pay;
          case SQLColumns.Error_LW_At_Payment:
            return Error_LW_At_Payment;
          // The CR set repeats the LW pattern of warn, warn, error.
          case SQLColumns.Warn_CR_At_Invoice_Entry:
            return Warn_CR_At_Invoice_Entry;
          case SQLColumns.Warn_CR_At_Select_to_Pay:
            return Warn_CR_At_Select_to_Pay;
          case SQLColumns.Error_CR_At_Payment:
            return Error_CR_At_Payment;
          // The Ins set repeats the same pattern again.
          case SQLColumns.Warn_Ins_At_Invoice_Entry:
            return Warn_Ins_At_Invoice_Entry;
          case SQLColumns.Warn_Ins_At_Select_to_Pay:
            return Warn_Ins_At_Select_to_Pay;
          case SQLColumns.Error_Ins_At_Payment:
            return Error_Ins_At_Payment;
          // The Misc set shortens Invoice to Inv and Select to Sel, unlike the three sets above.
          case SQLColumns.Warn_Misc_At_Inv_Entry:
            return Warn_Misc_At_Inv_Entry;
          case SQLColumns.Warn_Misc_At_Sel_to_Pay:
            return Warn_Misc_At_Sel_to_Pay;
          // This is the last explicit case. Every case above returns, so control reaches default
          // only for a value that none of them matched.
          case SQLColumns.Error_Misc_At_Payment:
            return Error_Misc_At_Payment;
          // This branch is reached for a SQLColumns member that has no case above, or for an
          // integer cast to SQLColumns that names no member.
          default:
            // Throws instead of returning null, so a missing mapping surfaces at the call. The
            // message is fixed text and does not include the value that failed, so a caller that
            // needs it must record the argument itself.
            throw new InvalidOperationException("Unknown SQL column Name");
        }
      }
    }
  }
}
