using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo {
    public partial class APM_MASTER__AP_CONTROLS_VIEW : GuidRecord, IPOCOCommon {
        private DateTime? _Year_Ending_Date;
        private DateTime? _Year_Ending_Date_1099;
        private string _Invoice_Selection_Order_1;
        private string _Invoice_Selection_Order_2;
        private string _Check_Printing_Order;
        private string _Reporting_Order_1;
        private string _Reporting_Order_2;
        private string _Reporting_Order_3;
        private string _Use_Pending_System;
        private bool? _Use_Approval_System;
        private bool? _s_By_GL_Entity_1099;
        private bool? _Prefix_Totals_OK_1099;
        private bool? _Include_Hist_in_Verify;
        private string _Bank_Acct_Assign_Method;
        private string _Default_Bank_Acct;
        private string _Discount_Usage;
        private string _Misc_Deduction_Level;
        private bool? _Include_Misc_Deduction_on_1099;
        private bool? _Round_Misc_Deduction_to_Dollar;
        private string _MD_GL_Opt;
        private string _Tax_Usage;
        private string _Tax_Entry_Method;
        private string _Default_Tax_Group;
        private string _Date_Received_Usage;
        private string _Payment_Date_Usage;
        private string _Accounting_Date_Usage;
        private string _Date_Calc_Base;
        private bool? _Pretax_at_invoice_level;
        private bool? _Use_Misc_Deduction2_feature;
        private bool? _Use_Invoice_Code_1;
        private bool? _Use_Invoice_Code_2;
        private string _Auto_Number_Base_Text;
        private string _Commitment_Amount_Warn_Optn;
        private decimal? _Commitment_Amount_Tolerance;
        private string _Commitment_Units_Warn_Optn;
        private decimal? _Commitment_Units_Tolerance;
        private string _Estim_Amount_Warn_Optn;
        private decimal? _Estim_Amount_Tolerance;
        private string _PJ_Submittal_Warning;
        private bool? _Use_Commitment_Col_type_1;
        private bool? _Use_EQ_Info_Cols_type_1;
        private bool? _Use_JC_Info_Cols_type_1;
        private bool? _Use_BL_Info_Cols_type_1;
        private bool? _Use_PM_Chgbck_Col_type_1;
        private bool? _Use_GL_Prefix_Col_type_1;
        private bool? _Use_Payable_Col_type_1;
        private bool? _Use_Units_Col_type_1;
        private bool? _Use_Pretax_Col_type_1;
        private bool? _Use_Retainage_Col_type_1;
        private bool? _Use_Misc_Deduction_Col_type_1;
        private bool? _Use_Dist_Code_Col_type_1;
        private bool? _Use_Draw_Col_type_1;
        private bool? _Use_Misc_Entry_1_Col_type_1;
        private bool? _Use_Misc_Entry_2_Col_type_1;
        private bool? _Use_Meter_Col_type_1;
        private bool? _Use_Desc_Col_type_1;
        private bool? _Use_Authorization_Col_type_1;
        private bool? _Use_Default_Payment_Type_type_1;
        private bool? _Use_Commitment_Col_type_2;
        private bool? _Use_EQ_Info_Cols_type_2;
        private bool? _Use_JC_Info_Cols_type_2;
        private bool? _Use_BL_Info_Cols_type_2;
        private bool? _Use_PM_Chgbck_Col_type_2;
        private bool? _Use_GL_Prefix_Col_type_2;
        private bool? _Use_Payable_Col_type_2;
        private bool? _Use_Units_Col_type_2;
        private bool? _Use_Pretax_Col_type_2;
        private bool? _Use_Retainage_Col_type_2;
        private bool? _Use_Misc_Deduction_Col_type_2;
        private bool? _Use_Dist_Code_Col_type_2;
        private bool? _Use_Draw_Col_type_2;
        private bool? _Use_Misc_Entry_1_Col_type_2;
        private bool? _Use_Misc_Entry_2_Col_type_2;
        private bool? _Use_Meter_Col_type_2;
        private bool? _Use_Desc_Col_type_2;
        private bool? _Use_Authorization_Col_type_2;
        private bool? _Use_Default_Payment_Type_type_2;
        private bool? _Use_Commitment_Col_type_3;
        private bool? _Use_EQ_Info_Cols_type_3;
        private bool? _Use_JC_Info_Cols_type_3;
        private bool? _Use_BL_Info_Cols_type_3;
        private bool? _Use_PM_Chgbck_Col_type_3;
        private bool? _Use_GL_Prefix_Col_type_3;
        private bool? _Use_Payable_Col_type_3;
        private bool? _Use_Units_Col_type_3;
        private bool? _Use_Pretax_Col_type_3;
        private bool? _Use_Retainage_Col_type_3;
        private bool? _Use_Misc_Deduction_Col_type_3;
        private bool? _Use_Dist_Code_Col_type_3;
        private bool? _Use_Draw_Col_type_3;
        private bool? _Use_Misc_Entry_1_Col_type_3;
        private bool? _Use_Misc_Entry_2_Col_type_3;
        private bool? _Use_Meter_Col_type_3;
        private bool? _Use_Desc_Col_type_3;
        private bool? _Use_Authorization_Col_type_3;
        private bool? _Use_Default_Payment_Type_type_3;
        private bool? _Use_Commitment_Col_type_4;
        private bool? _Use_EQ_Info_Cols_type_4;
        private bool? _Use_JC_Info_Cols_type_4;
        private bool? _Use_BL_Info_Cols_type_4;
        private bool? _Use_PM_Chgbck_Col_type_4;
        private bool? _Use_GL_Prefix_Col_type_4;
        private bool? _Use_Payable_Col_type_4;
        private bool? _Use_Units_Col_type_4;
        private bool? _Use_Pretax_Col_type_4;
        private bool? _Use_Retainage_Col_type_4;
        private bool? _Use_Misc_Deduction_Col_type_4;
        private bool? _Use_Dist_Code_Col_type_4;
        private bool? _Use_Draw_Col_type_4;
        private bool? _Use_Misc_Entry_1_Col_type_4;
        private bool? _Use_Misc_Entry_2_Col_type_4;
        private bool? _Use_Meter_Col_type_4;
        private bool? _Use_Desc_Col_type_4;
        private bool? _Use_Authorization_Col_type_4;
        private bool? _Use_Default_Payment_Type_type_4;
        private bool? _Use_Commitment_Col_type_5;
        private bool? _Use_EQ_Info_Cols_type_5;
        private bool? _Use_JC_Info_Cols_type_5;
        private bool? _Use_BL_Info_Cols_type_5;
        private bool? _Use_PM_Chgbck_Col_type_5;
        private bool? _Use_GL_Prefix_Col_type_5;
        private bool? _Use_Payable_Col_type_5;
        private bool? _Use_Units_Col_type_5;
        private bool? _Use_Pretax_Col_type_5;
        private bool? _Use_Retainage_Col_type_5;
        private bool? _Use_Misc_Deduction_Col_type_5;
        private bool? _Use_Dist_Code_Col_type_5;
        private bool? _Use_Draw_Col_type_5;
        private bool? _Use_Misc_Entry_1_Col_type_5;
        private bool? _Use_Misc_Entry_2_Col_type_5;
        private bool? _Use_Meter_Col_type_5;
        private bool? _Use_Desc_Col_type_5;
        private bool? _Use_Authorization_Col_type_5;
        private bool? _Use_Default_Payment_Type_type_5;
        private string _Default_Misc_Entry_1;
        private string _Default_Misc_Entry_2;
        private bool? _Print_Check_Register;
        private bool? _Print_Invoices_on_Regstr;
        private bool? _Print_Stub_Carbons;
        private bool? _Using_Laser_Forms;
        private bool? _Using_MICR_Encoding;
        private bool? _Update_last_Check;
        private bool? _Update_Last_Quick_Check;
        private string _ManualQuick_Checks_Journal;
        private bool? _Use_Trust_Accounting;
        private string _Summarized_Desc;
        private string _Lien_Waiver_Accum;
        private string _AP_Payable_Account;
        private string _Credit_Card_Payable_Account;
        private string _Commitment_Payable_Acct;
        private string _PO_Payable_Account;
        private string _Retainage_Payable_Account;
        private string _Discount_Account;
        private string _Misc_Deduction_Account;
        private string _Misc_Deduction2_account;
        private string _Intercompany_Payable;
        private string _Intercompany_Receivable;
        private byte? _Invoice_Journal;
        private byte? _Check_Journal;
        private string _Reference_1_Contents;
        private string _Reference_2_Contents;
        private string _Description_Contents;
        private string _Pmt_Sel_Disp_Level;
        private string _Pmt_Sel_Disp_Items;
        private bool? _Pmt_Sel_Disp_Detail;
        private bool? _Pmt_Sel_Disp_Dist_Code;
        private bool? _Pmt_Sel_Disp_Account;
        private bool? _Pmt_Sel_Disp_Equipment;
        private bool? _Pmt_Sel_Disp_EQ_Cost_Code;
        private bool? _Pmt_Sel_Disp_Chargeback;
        private bool? _Pmt_Sel_Disp_Commitment;
        private bool? _Pmt_Sel_Disp_Job;
        private bool? _Pmt_Sel_Disp_Extra;
        private bool? _Pmt_Sel_Disp_Cost_Code;
        private bool? _Pmt_Sel_Disp_Category;
        private bool? _Pmt_Sel_Disp_Standard_Item;
        private bool? _Pmt_Sel_Disp_Draw;
        private string _App_Inv_Disp_Level;
        private string _App_Inv_Disp_Items;
        private bool? _App_Inv_Disp_Detail;
        private bool? _App_Inv_Disp_Dist_Code;
        private bool? _App_Inv_Disp_Account;
        private bool? _App_Inv_Disp_Equipment;
        private bool? _App_Inv_Disp_EQ_Cost_Code;
        private bool? _App_Inv_Disp_Chargeback;
        private bool? _App_Inv_Disp_Commitment;
        private bool? _App_Inv_Disp_Job;
        private bool? _App_Inv_Disp_Extra;
        private bool? _App_Inv_Disp_Cost_Code;
        private bool? _App_Inv_Disp_Category;
        private bool? _App_Inv_Disp_Standard_Item;
        private bool? _App_Inv_Disp_Draw;
        private byte? _Default_Chargeback_Date;
        private int? _Chrgbk_Sttngs_Inv_Date_d;
        private byte? _Accnt_Date_on_Charges;
        private byte? _Markup_Display_Options;
        private bool? _Calc_Mrkup_on_Taxed_Amt;
        private byte? _Chrgbk_Sttngs_day_of_mnth;
        private DateTime? _Last_Electronic_Pmt_Date;
        private string _Last_Electronic_Pmt_Mod;
        private string _Destination_Name;
        private long? _Destination_Routing_Num;
        private string _Origin_Type;
        private string _Origin_Name;
        private long? _Origin_Routing_Num;
        private bool? _Generate_Unbalanced_File;
        private string _Elec_Pmt_Transfer_Type;
        private bool? _Electronic_Payment_Net;
        private bool? _Electronic_Payment_Credit;
        private bool? _Electronic_Payment_Debit;
        private string _Electronic_Pmt_Tran_type;
        private string _Bank_Assigned_ID;
        private string _CR_Compliance_Cutoff_Date;
        private bool? _Override_Vendor_LW;
        private string _Generate_Cond_LW;
        private string _Final_Cond_LW_Amount;
        private string _Conditional_LW_Thru_Date;
        private string _Generate_Uncond_LW;
        private string _Final_Uncond_LW_Amount;
        private string _Uncond_LW_Thru_Date;
        private string _Conditional_Partial_Fmt;
        private string _Conditional_Final_Format;
        private string _Unconditional_Partial_Fmt;
        private string _Unconditional_Final_Fmt;
        private bool? _Warn_LW_At_Invoice_Entry;
        private bool? _Warn_LW_At_Select_to_Pay;
        private bool? _Error_LW_At_Payment;
        private bool? _Warn_CR_At_Invoice_Entry;
        private bool? _Warn_CR_At_Select_to_Pay;
        private bool? _Error_CR_At_Payment;
        private bool? _Warn_Ins_At_Invoice_Entry;
        private bool? _Warn_Ins_At_Select_to_Pay;
        private bool? _Error_Ins_At_Payment;
        private bool? _Warn_Misc_At_Inv_Entry;
        private bool? _Warn_Misc_At_Sel_to_Pay;
        private bool? _Error_Misc_At_Payment;

        [JsonIgnore]
        public DateTime? Year_Ending_Date {
            get { return _Year_Ending_Date; }
            set {
                _Year_Ending_Date = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public DateTime? YearEndingDate {
            get { return Year_Ending_Date; }
            set { Year_Ending_Date = value; }
        }

        [JsonIgnore]
        public DateTime? Year_Ending_Date_1099 {
            get { return _Year_Ending_Date_1099; }
            set {
                _Year_Ending_Date_1099 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public DateTime? YearEndingDate1099 {
            get { return Year_Ending_Date_1099; }
            set { Year_Ending_Date_1099 = value; }
        }

        [JsonIgnore]
        public string Invoice_Selection_Order_1 {
            get { return _Invoice_Selection_Order_1; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Invoice_Selection_Order_1", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Invoice_Selection_Order_1.Length cannot be greater than 25.");
                    }
                }
                _Invoice_Selection_Order_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string InvoiceSelectionOrder1 {
            get { return Invoice_Selection_Order_1; }
            set { Invoice_Selection_Order_1 = value; }
        }

        [JsonIgnore]
        public string Invoice_Selection_Order_2 {
            get { return _Invoice_Selection_Order_2; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Invoice_Selection_Order_2", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Invoice_Selection_Order_2.Length cannot be greater than 25.");
                    }
                }
                _Invoice_Selection_Order_2 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string InvoiceSelectionOrder2 {
            get { return Invoice_Selection_Order_2; }
            set { Invoice_Selection_Order_2 = value; }
        }

        [JsonIgnore]
        public string Check_Printing_Order {
            get { return _Check_Printing_Order; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Check_Printing_Order", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Check_Printing_Order.Length cannot be greater than 25.");
                    }
                }
                _Check_Printing_Order = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string CheckPrintingOrder {
            get { return Check_Printing_Order; }
            set { Check_Printing_Order = value; }
        }

        [JsonIgnore]
        public string Reporting_Order_1 {
            get { return _Reporting_Order_1; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Reporting_Order_1", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Reporting_Order_1.Length cannot be greater than 25.");
                    }
                }
                _Reporting_Order_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string ReportingOrder1 {
            get { return Reporting_Order_1; }
            set { Reporting_Order_1 = value; }
        }

        [JsonIgnore]
        public string Reporting_Order_2 {
            get { return _Reporting_Order_2; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Reporting_Order_2", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Reporting_Order_2.Length cannot be greater than 25.");
                    }
                }
                _Reporting_Order_2 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string ReportingOrder2 {
            get { return Reporting_Order_2; }
            set { Reporting_Order_2 = value; }
        }

        [JsonIgnore]
        public string Reporting_Order_3 {
            get { return _Reporting_Order_3; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Reporting_Order_3", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Reporting_Order_3.Length cannot be greater than 25.");
                    }
                }
                _Reporting_Order_3 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string ReportingOrder3 {
            get { return Reporting_Order_3; }
            set { Reporting_Order_3 = value; }
        }

        [JsonIgnore]
        public string Use_Pending_System {
            get { return _Use_Pending_System; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Use_Pending_System", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Use_Pending_System.Length cannot be greater than 25.");
                    }
                }
                _Use_Pending_System = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string UsePendingSystem {
            get { return Use_Pending_System; }
            set { Use_Pending_System = value; }
        }

        [JsonIgnore]
        public bool? Use_Approval_System {
            get { return _Use_Approval_System; }
            set {
                _Use_Approval_System = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public bool? UseApprovalSystem {
            get { return Use_Approval_System; }
            set { Use_Approval_System = value; }
        }

        [JsonIgnore]
        public bool? s_By_GL_Entity_1099 {
            get { return _s_By_GL_Entity_1099; }
            set {
                _s_By_GL_Entity_1099 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public bool? sByGLEntity1099 {
            get { return s_By_GL_Entity_1099; }
            set { s_By_GL_Entity_1099 = value; }
        }

        [JsonIgnore]
        public bool? Prefix_Totals_OK_1099 {
            get { return _Prefix_Totals_OK_1099; }
            set {
                _Prefix_Totals_OK_1099 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public bool? PrefixTotalsOK1099 {
            get { return Prefix_Totals_OK_1099; }
            set { Prefix_Totals_OK_1099 = value; }
        }

        [JsonIgnore]
        public bool? Include_Hist_in_Verify {
            get { return _Include_Hist_in_Verify; }
            set {
                _Include_Hist_in_Verify = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public bool? IncludeHistinVerify {
            get { return Include_Hist_in_Verify; }
            set { Include_Hist_in_Verify = value; }
        }

        [JsonIgnore]
        public string Bank_Acct_Assign_Method {
            get { return _Bank_Acct_Assign_Method; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Bank_Acct_Assign_Method", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Bank_Acct_Assign_Method.Length cannot be greater than 25.");
                    }
                }
                _Bank_Acct_Assign_Method = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string BankAcctAssignMethod {
            get { return Bank_Acct_Assign_Method; }
            set { Bank_Acct_Assign_Method = value; }
        }

        [JsonIgnore]
        public string Default_Bank_Acct {
            get { return _Default_Bank_Acct; }
            set {
                if (value != null) {
                    if (value.Length > 15) {
                        throw new ArgumentOutOfRangeException("Default_Bank_Acct", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Default_Bank_Acct.Length cannot be greater than 15.");
                    }
                }
                _Default_Bank_Acct = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string DefaultBankAcct {
            get { return Default_Bank_Acct; }
            set { Default_Bank_Acct = value; }
        }

        [JsonIgnore]
        public string Discount_Usage {
            get { return _Discount_Usage; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Discount_Usage", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Discount_Usage.Length cannot be greater than 25.");
                    }
                }
                _Discount_Usage = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string DiscountUsage {
            get { return Discount_Usage; }
            set { Discount_Usage = value; }
        }

        [JsonIgnore]
        public string Misc_Deduction_Level {
            get { return _Misc_Deduction_Level; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Misc_Deduction_Level", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Misc_Deduction_Level.Length cannot be greater than 25.");
                    }
                }
                _Misc_Deduction_Level = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string MiscDeductionLevel {
            get { return Misc_Deduction_Level; }
            set { Misc_Deduction_Level = value; }
        }

        [JsonIgnore]
        public bool? Include_Misc_Deduction_on_1099 {
            get { return _Include_Misc_Deduction_on_1099; }
            set {
                _Include_Misc_Deduction_on_1099 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public bool? IncludeMiscDeductionon1099 {
            get { return Include_Misc_Deduction_on_1099; }
            set { Include_Misc_Deduction_on_1099 = value; }
        }

        [JsonIgnore]
        public bool? Round_Misc_Deduction_to_Dollar {
            get { return _Round_Misc_Deduction_to_Dollar; }
            set {
                _Round_Misc_Deduction_to_Dollar = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public bool? RoundMiscDeductiontoDollar {
            get { return Round_Misc_Deduction_to_Dollar; }
            set { Round_Misc_Deduction_to_Dollar = value; }
        }

        [JsonIgnore]
        public string MD_GL_Opt {
            get { return _MD_GL_Opt; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("MD_GL_Opt", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.MD_GL_Opt.Length cannot be greater than 25.");
                    }
                }
                _MD_GL_Opt = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string MDGLOpt {
            get { return MD_GL_Opt; }
            set { MD_GL_Opt = value; }
        }

        [JsonIgnore]
        public string Tax_Usage {
            get { return _Tax_Usage; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Tax_Usage", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Tax_Usage.Length cannot be greater than 25.");
                    }
                }
                _Tax_Usage = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string TaxUsage {
            get { return Tax_Usage; }
            set { Tax_Usage = value; }
        }

        [JsonIgnore]
        public string Tax_Entry_Method {
            get { return _Tax_Entry_Method; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Tax_Entry_Method", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Tax_Entry_Method.Length cannot be greater than 25.");
                    }
                }
                _Tax_Entry_Method = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string TaxEntryMethod {
            get { return Tax_Entry_Method; }
            set { Tax_Entry_Method = value; }
        }

        [JsonIgnore]
        public string Default_Tax_Group {
            get { return _Default_Tax_Group; }
            set {
                if (value != null) {
                    if (value.Length > 11) {
                        throw new ArgumentOutOfRangeException("Default_Tax_Group", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Default_Tax_Group.Length cannot be greater than 11.");
                    }
                }
                _Default_Tax_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string DefaultTaxGroup {
            get { return Default_Tax_Group; }
            set { Default_Tax_Group = value; }
        }

        [JsonIgnore]
        public string Date_Received_Usage {
            get { return _Date_Received_Usage; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Date_Received_Usage", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Date_Received_Usage.Length cannot be greater than 25.");
                    }
                }
                _Date_Received_Usage = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string DateReceivedUsage {
            get { return Date_Received_Usage; }
            set { Date_Received_Usage = value; }
        }

        [JsonIgnore]
        public string Payment_Date_Usage {
            get { return _Payment_Date_Usage; }
            set {
                if (value != null) {
                    if (value.Length > 25) {
                        throw new ArgumentOutOfRangeException("Payment_Date_Usage", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Payment_Date_Usage.Length cannot be greater than 25.");
                    }
                }
                _Payment_Date_Usage = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string PaymentDateUsage {
            get { return Payment_Date_Usage; }
            set { Payment_Date_Usage = value; }
        }
    }
}
