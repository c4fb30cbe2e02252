/*
 * Stores one A/P control record as a flat set of typed settings and supplies short display labels
 * for them. All values live in one private struct field, _data. Each public property reads its
 * like-named struct field, and its setter writes that field and then calls OnPropertyChanged with
 * the property's name as a string literal. A static dictionary keyed by property names maps them
 * to labels, and GetHumanReadableDescription looks labels up there, returning null for names it
 * lacks. No property validates, converts or compares values, so the stored state is exactly what
 * callers last assigned, or the type defaults before any assignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// A/P Control File
    /// </summary>
    public class APMasterControls : EntityBase<Int16>
    {
        // PropertyDescriptionMappingDictionary maps Property names to Property Descriptions
        /// <summary>
        /// Gets a dictionary that maps Property names to Property Descriptions.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
        {
            {"Year_Ending_Date", "Year Ending Date" },
            {"Year_Ending_Date_1099", "1099 Year Ending Date" },
            {"Rpt_Year_1099", "1099 Rpt Year" },
            {"Invoice_Selection_Order_1", "Invoice Selection Order 1" },
            {"Invoice_Selection_Order_2", "Invoice Selection Order 2" },
            {"Check_Printing_Order", "Check Printing Order" },
            {"Reporting_Order_1", "Reporting Order 1" },
            {"Reporting_Order_2", "Reporting Order 2" },
            {"Reporting_Order_3", "Reporting Order 3" },
            {"Use_Pending_System", "Use Pending System" },
            {"Use_Approval_System", "Use Approval System" },
            {"s_By_GL_Entity_1099", "1099's By GL Entity" },
            {"Prefix_Totals_OK_1099", "1099 Prefix Totals OK" },
            {"Include_Hist_in_Verify", "Include Hist in Verify" },
            {"Bank_Acct_Assign_Method", "Bank Acct Assign Method" },
            {"Default_Bank_Acct", "Default Bank Acct" },
            {"Discount_Usage", "Discount Usage" },
            {"Misc_Deduction_Level", "Misc Deduction Level" },
            {"Include_Misc_Deduction_on_1099", "Include Misc Deductn 1099" },
            {"Round_Misc_Deduction_to_Dollar", "Round Misc Deductn Dollar" },
            {"MD_GL_Opt", "MD GL Opt" },
            {"Tax_Usage", "Tax Usage" },
            {"Tax_Entry_Method", "Tax Entry Method" },
            {"Default_Tax_Group", "Default Tax Group" },
            {"Date_Received_Usage", "Date Received Usage" },
            {"Payment_Date_Usage", "Payment Date Usage" },
            {"Accounting_Date_Usage", "Accounting Date Usage" },
            {"Date_Calc_Base", "Date Calc Base" },
            {"Pretax_at_invoice_level", "Pre-tax at invoice level" },
            {"Send_Net_To_Job_Cost", "Send Net To Job Cost" },
            {"Use_Misc_Deduction2_feature", "Use Misc Deduction2 featr" },
            {"Use_Invoice_Code_1", "Use Invoice Code 1" },
            {"Use_Invoice_Code_2", "Use Invoice Code 2" },
            {"Auto_Number_Base_Text", "Auto Number Base Text" },
            {"Commitment_Amount_Warn_Optn", "Commitment Amnt, Wrn Optn" },
            {"Commitment_Amount_Tolerance", "Commitment Amount, Tolrnc" },
            {"Commitment_Units_Warn_Optn", "Commitment Unts, Wrn Optn" },
            {"Commitment_Units_Tolerance", "Commitment Units, Tolernc" },
            {"Estim_Amount_Warn_Optn", "Estim Amount, Warn Optn" },
            {"Estim_Amount_Tolerance", "Estim Amount, Tolerance" },
            {"PJ_Submittal_Warning", "PJ Submittal Warning" },
            {"Use_Commitment_Col_type_1", "Use Commitment Col, typ 1" },
            {"Use_EQ_Info_Cols_type_1", "Use EQ Info Cols, type 1" },
            {"Use_JC_Info_Cols_type_1", "Use JC Info Cols, type 1" },
            {"Use_BL_Info_Cols_type_1", "Use BL Info Cols, type 1" },
            {"Use_PM_Chgbck_Col_type_1", "Use PM Chgbck Col, type 1" },
            {"Use_GL_Prefix_Col_type_1", "Use GL Prefix Col, type 1" },
            {"Use_Payable_Col_type_1", "Use Payable Col, type 1" },
            {"Use_Units_Col_type_1", "Use Units Col, type 1" },
            {"Use_Pretax_Col_type_1", "Use Pre-tax Col, type 1" },
            {"Use_Retainage_Col_type_1", "Use Retainage Col, type 1" },
            {"Use_Misc_Deduction_Col_type_1", "Use Misc Dedctn Cl, typ 1" },
            {"Use_Dist_Code_Col_type_1", "Use Dist Code Col, type 1" },
            {"Use_Draw_Col_type_1", "Use Draw Col, type 1" },
            {"Use_Misc_Entry_1_Col_type_1", "Use Misc Ent #1 Cl, typ 1" },
            {"Use_Misc_Entry_2_Col_type_1", "Use Misc Ent #2 Cl, typ 1" },
            {"Use_Meter_Col_type_1", "Use Meter Col, type 1" },
            {"Use_Desc_Col_type_1", "Use Desc Col, type 1" },
            {"Use_Authorization_Col_type_1", "Use Authorizatn Cl, typ 1" },
            {"Use_Default_Payment_Type_type_1", "Use Deflt Pymnt Ty, typ 1" },
            {"Use_Commitment_Col_type_2", "Use Commitment Col, typ 2" },
            {"Use_EQ_Info_Cols_type_2", "Use EQ Info Cols, type 2" },
            {"Use_JC_Info_Cols_type_2", "Use JC Info Cols, type 2" },
            {"Use_BL_Info_Cols_type_2", "Use BL Info Cols, type 2" },
            {"Use_PM_Chgbck_Col_type_2", "Use PM Chgbck Col, type 2" },
            {"Use_GL_Prefix_Col_type_2", "Use GL Prefix Col, type 2" },
            {"Use_Payable_Col_type_2", "Use Payable Col, type 2" },
            {"Use_Units_Col_type_2", "Use Units Col, type 2" },
            {"Use_Pretax_Col_type_2", "Use Pre-tax Col, type 2" },
            {"Use_Retainage_Col_type_2", "Use Retainage Col, type 2" },
            {"Use_Misc_Deduction_Col_type_2", "Use Misc Dedctn Cl, typ 2" },
            {"Use_Dist_Code_Col_type_2", "Use Dist Code Col, type 2" },
            {"Use_Draw_Col_type_2", "Use Draw Col, type 2" },
            {"Use_Misc_Entry_1_Col_type_2", "Use Misc Ent #1 Cl, typ 2" },
            {"Use_Misc_Entry_2_Col_type_2", "Use Misc Ent #2 Cl, typ 2" },
            {"Use_Meter_Col_type_2", "Use Meter Col, type 2" },
            {"Use_Desc_Col_type_2", "Use Desc Col, type 2" },
            {"Use_Authorization_Col_type_2", "Use Authorizatn Cl, typ 2" },
            {"Use_Default_Payment_Type_type_2", "Use Deflt Pymnt Ty, typ 2" },
            {"Use_Commitment_Col_type_3", "Use Commitment Col, typ 3" },
            {"Use_EQ_Info_Cols_type_3", "Use EQ Info Cols, type 3" },
            {"Use_JC_Info_Cols_type_3", "Use JC Info Cols, type 3" },
            {"Use_BL_Info_Cols_type_3", "Use BL Info Cols, type 3" },
            {"Use_PM_Chgbck_Col_type_3", "Use PM Chgbck Col, type 3" },
            {"Use_GL_Prefix_Col_type_3", "Use GL Prefix Col, type 3" },
            {"Use_Payable_Col_type_3", "Use Payable Col, type 3" },
            {"Use_Units_Col_type_3", "Use Units Col, type 3" },
            {"Use_Pretax_Col_type_3", "Use Pre-tax Col, type 3" },
            {"Use_Retainage_Col_type_3", "Use Retainage Col, type 3" },
            {"Use_Misc_Deduction_Col_type_3", "Use Misc Dedctn Cl, typ 3" },
            {"Use_Dist_Code_Col_type_3", "Use Dist Code Col, type 3" },
            {"Use_Draw_Col_type_3", "Use Draw Col, type 3" },
            {"Use_Misc_Entry_1_Col_type_3", "Use Misc Ent #1 Cl, typ 3" },
            {"Use_Misc_Entry_2_Col_type_3", "Use Misc Ent #2 Cl, typ 3" },
            {"Use_Meter_Col_type_3", "Use Meter Col, type 3" },
            {"Use_Desc_Col_type_3", "Use Desc Col, type 3" },
            {"Use_Authorization_Col_type_3", "Use Authorizatn Cl, typ 3" },
            {"Use_Default_Payment_Type_type_3", "Use Deflt Pymnt Ty, typ 3" },
            {"Use_Commitment_Col_type_4", "Use Commitment Col, typ 4" },
            {"Use_EQ_Info_Cols_type_4", "Use EQ Info Cols, type 4" },
            {"Use_JC_Info_Cols_type_4", "Use JC Info Cols, type 4" },
            {"Use_BL_Info_Cols_type_4", "Use BL Info Cols, type 4" },
            {"Use_PM_Chgbck_Col_type_4", "Use PM Chgbck Col, type 4" },
            {"Use_GL_Prefix_Col_type_4", "Use GL Prefix Col, type 4" },
            {"Use_Payable_Col_type_4", "Use Payable Col, type 4" },
            {"Use_Units_Col_type_4", "Use Units Col, type 4" },
            {"Use_Pretax_Col_type_4", "Use Pre-tax Col, type 4" },
            {"Use_Retainage_Col_type_4", "Use Retainage Col, type 4" },
            {"Use_Misc_Deduction_Col_type_4", "Use Misc Dedctn Cl, typ 4" },
            {"Use_Dist_Code_Col_type_4", "Use Dist Code Col, type 4" },
            {"Use_Draw_Col_type_4", "Use Draw Col, type 4" },
            {"Use_Misc_Entry_1_Col_type_4", "Use Misc Ent #1 Cl, typ 4" },
            {"Use_Misc_Entry_2_Col_type_4", "Use Misc Ent #2 Cl, typ 4" },
            {"Use_Meter_Col_type_4", "Use Meter Col, type 4" },
            {"Use_Desc_Col_type_4", "Use Desc Col, type 4" },
            {"Use_Authorization_Col_type_4", "Use Authorizatn Cl, typ 4" },
            {"Use_Default_Payment_Type_type_4", "Use Deflt Pymnt Ty, typ 4" },
            {"Use_Commitment_Col_type_5", "Use Commitment Col, typ 5" },
            {"Use_EQ_Info_Cols_type_5", "Use EQ Info Cols, type 5" },
            {"Use_JC_Info_Cols_type_5", "Use JC Info Cols, type 5" },
            {"Use_BL_Info_Cols_type_5", "Use BL Info Cols, type 5" },
            {"Use_PM_Chgbck_Col_type_5", "Use PM Chgbck Col, type 5" },
            {"Use_GL_Prefix_Col_type_5", "Use GL Prefix Col, type 5" },
            {"Use_Payable_Col_type_5", "Use Payable Col, type 5" },
            {"Use_Units_Col_type_5", "Use Units Col, type 5" },
            {"Use_Pretax_Col_type_5", "Use Pre-tax Col, type 5" },
            {"Use_Retainage_Col_type_5", "Use Retainage Col, type 5" },
            {"Use_Misc_Deduction_Col_type_5", "Use Misc Dedctn Cl, typ 5" },
            {"Use_Dist_Code_Col_type_5", "Use Dist Code Col, type 5" },
            {"Use_Draw_Col_type_5", "Use Draw Col, type 5" },
            {"Use_Misc_Entry_1_Col_type_5", "Use Misc Ent #1 Cl, typ 5" },
            {"Use_Misc_Entry_2_Col_type_5", "Use Misc Ent #2 Cl, typ 5" },
            {"Use_Meter_Col_type_5", "Use Meter Col, type 5" },
            {"Use_Desc_Col_type_5", "Use Desc Col, type 5" },
            {"Use_Authorization_Col_type_5", "Use Authorizatn Cl, typ 5" },
            {"Use_Default_Payment_Type_type_5", "Use Deflt Pymnt Ty, typ 5" },
            {"Default_Misc_Entry_1", "Default Misc Entry #1" },
            {"Default_Misc_Entry_2", "Default Misc Entry #2" },
            {"Print_Check_Register", "Print Check Register" },
            {"Print_Invoices_on_Regstr", "Print Invoices on Regstr" },
            {"Print_Stub_Carbons", "Print Stub Carbons" },
            {"Using_Laser_Forms", "Using Laser Forms" },
            {"Using_MICR_Encoding", "Using MICR Encoding" },
            {"Update_last_Check", "Update last Check" },
            {"Update_Last_Quick_Check", "Update Last Quick Check" },
            {"ManualQuick_Checks_Journal", "Manual/Quick Checks Jrnal" },
            {"Use_Trust_Accounting", "Use Trust Accounting" },
            {"Summarized_Desc", "Summarized Desc" },
            {"Lien_Waiver_Accum", "Lien Waiver Accum" },
            {"AP_Payable_Account", "AP Payable Account" },
            {"Credit_Card_Payable_Account", "Credit Card Payable Accnt" },
            {"Commitment_Payable_Acct", "Commitment Payable Acct" },
            {"PO_Payable_Account", "PO Payable Account" },
            {"Retainage_Payable_Account", "Retainage Payable Account" },
            {"Discount_Account", "Discount Account" },
            {"Misc_Deduction_Account", "Misc Deduction Account" },
            {"Misc_Deduction2_account", "Misc Deduction2 account" },
            {"Intercompany_Payable", "Intercompany Payable" },
            {"Intercompany_Receivable", "Intercompany Receivable" },
            {"Invoice_Journal", "Invoice Journal" },
            {"Check_Journal", "Check Journal" },
            {"Reference_1_Contents", "Reference 1 Contents" },
            {"Reference_2_Contents", "Reference 2 Contents" },
            {"Description_Contents", "Description Contents" },
            {"Pmt_Sel_Disp_Level", "Pmt Sel Disp Level" },
            {"Pmt_Sel_Disp_Items", "Pmt Sel Disp Items" },
            {"Pmt_Sel_Disp_Detail", "Pmt Sel Disp Detail" },
            {"Pmt_Sel_Disp_Dist_Code", "Pmt Sel Disp Dist Code" },
            {"Pmt_Sel_Disp_Account", "Pmt Sel Disp Account" },
            {"Pmt_Sel_Disp_Equipment", "Pmt Sel Disp Equipment" },
            {"Pmt_Sel_Disp_EQ_Cost_Code", "Pmt Sel Disp EQ Cost Code" },
            {"Pmt_Sel_Disp_Chargeback", "Pmt Sel Disp Chargeback" },
            {"Pmt_Sel_Disp_Commitment", "Pmt Sel Disp Commitment" },
            {"Pmt_Sel_Disp_Job", "Pmt Sel Disp Job" },
            {"Pmt_Sel_Disp_Extra", "Pmt Sel Disp Extra" },
            {"Pmt_Sel_Disp_Cost_Code", "Pmt Sel Disp Cost Code" },
            {"Pmt_Sel_Disp_Category", "Pmt Sel Disp Category" },
            {"Pmt_Sel_Disp_Standard_Item", "Pmt Sel Disp Standard Itm" },
            {"Pmt_Sel_Disp_Draw", "Pmt Sel Disp Draw" },
            {"App_Inv_Disp_Level", "App Inv Disp Level" },
            {"App_Inv_Disp_Items", "App Inv Disp Items" },
            {"App_Inv_Disp_Detail", "App Inv Disp Detail" },
            {"App_Inv_Disp_Dist_Code", "App Inv Disp Dist Code" },
            {"App_Inv_Disp_Account", "App Inv Disp Account" },
            {"App_Inv_Disp_Equipment", "App Inv Disp Equipment" },
            {"App_Inv_Disp_EQ_Cost_Code", "App Inv Disp EQ Cost Code" },
            {"App_Inv_Disp_Chargeback", "App Inv Disp Chargeback" },
            {"App_Inv_Disp_Commitment", "App Inv Disp Commitment" },
            {"App_Inv_Disp_Job", "App Inv Disp Job" },
            {"App_Inv_Disp_Extra", "App Inv Disp Extra" },
            {"App_Inv_Disp_Cost_Code", "App Inv Disp Cost Code" },
            {"App_Inv_Disp_Category", "App Inv Disp Category" },
            {"App_Inv_Disp_Standard_Item", "App Inv Disp Standard Itm" },
            {"App_Inv_Disp_Draw", "App Inv Disp Draw" },
            {"Default_Chargeback_Date", "Default Chargeback Date" },
            {"Chrgbk_Sttngs_Inv_Date_d", "Chrgbk Sttngs Inv Date +d" },
            {"Accnt_Date_on_Charges", "Accnt Date on Charges" },
            {"Markup_Display_Options", "Markup Display Options" },
            {"Calc_Mrkup_on_Taxed_Amt", "Calc Mrkup on Taxed Amt" },
            {"Chrgbk_Sttngs_day_of_mnth", "Chrgbk Sttngs day of mnth" },
            {"Last_Electronic_Pmt_Date", "Last Electronic Pmt Date" },
            {"Last_Electronic_Pmt_Mod", "Last Electronic Pmt Mod" },
            {"Destination_Name", "Destination Name" },
            {"Destination_Routing_Num", "Destination Routing Num" },
            {"Origin_Type", "Origin Type" },
            {"Origin_Name", "Origin Name" },
            {"Origin_Routing_Num", "Origin Routing Num" },
            {"Generate_Unbalanced_File", "Generate Unbalanced File?" },
            {"Elec_Pmt_Transfer_Type", "Elec Pmt Transfer Type" },
            {"Electronic_Payment_Net", "Electronic Payment Net" },
            {"Electronic_Payment_Credit", "Electronic Payment Credit" },
            {"Electronic_Payment_Debit", "Electronic Payment Debit" },
            {"Electronic_Pmt_Tran_type", "Electronic Pmt Tran type" },
            {"Bank_Assigned_ID", "Bank Assigned ID" },
            {"CR_Compliance_Cutoff_Date", "CR Compliance Cutoff Date" },
            {"Override_Vendor_LW", "Override Vendor LW" },
            {"Generate_Cond_LW", "Generate Cond LW" },
            {"Final_Cond_LW_Amount", "Final Cond LW Amount" },
            {"Conditional_LW_Thru_Date", "Conditional LW Thru Date" },
            {"Generate_Uncond_LW", "Generate Uncond LW" },
            {"Final_Uncond_LW_Amount", "Final Uncond LW Amount" },
            {"Uncond_LW_Thru_Date", "Uncond LW Thru Date" },
            {"Conditional_Partial_Fmt", "Conditional Partial Fmt" },
            {"Conditional_Final_Format", "Conditional Final Format" },
            {"Unconditional_Partial_Fmt", "Unconditional Partial Fmt" },
            {"Unconditional_Final_Fmt", "Unconditional Final Fmt" },
            {"Warn_LW_At_Invoice_Entry", "Warn LW At Invoice Entry" },
            {"Warn_LW_At_Select_to_Pay", "Warn LW At Select to Pay" },
            {"Error_LW_At_Payment", "Error LW At Payment" },
            {"Warn_CR_At_Invoice_Entry", "Warn CR At Invoice Entry" },
            {"Warn_CR_At_Select_to_Pay", "Warn CR At Select to Pay" },
            {"Error_CR_At_Payment", "Error CR At Payment" },
            {"Warn_Ins_At_Invoice_Entry", "Warn Ins At Invoice Entry" },
            {"Warn_Ins_At_Select_to_Pay", "Warn Ins At Select to Pay" },
            {"Error_Ins_At_Payment", "Error Ins At Payment" },
            {"Warn_Misc_At_Inv_Entry", "Warn Misc At Inv Entry" },
            {"Warn_Misc_At_Sel_to_Pay", "Warn Misc At Sel to Pay" },
            {"Error_Misc_At_Payment", "Error Misc At Payment" },
            {"EFT_Originator_ID", "EFT Originator ID" },
            {"EFT_Dest_Data_Centre", "EFT Dest Data Centre" },
            {"EFT_Returns_Inst_ID", "EFT Returns Inst ID" },
            {"EFT_Returns_Branch_Rtng", "EFT Returns Branch Rtng" },
            {"EFT_Returns_Account_Num", "EFT Returns Account Num" },
            {"EFT_Settle_Inst_ID", "EFT Settle Inst ID" },
            {"EFT_Settle_Branch_Rtng", "EFT Settle Branch Rtng" },
            {"EFT_Settle_Account_Num", "EFT Settle Account Num" },
            {"EFT_Include_Hard_Return", "EFT Include Hard Return" },
            {"EFT_Include_Item_Trace", "EFT Include Item Trace" }
        };
        /// <summary>
        /// Gets the human readable description for a given property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Null is rejected before the lookup. Dictionary.TryGetValue would otherwise throw its
            // own ArgumentNullException naming its parameter "key", so this check makes the
            // exception report propertyName instead. Any non-null string, including one that is
            // not a property of this class, goes on to the lookup.
            if(propertyName == null)
            {
                // nameof ties the reported parameter name to the signature, so renaming the
                // parameter keeps the exception text in step without editing a string.
                throw new ArgumentNullException(nameof(propertyName));
            }
            // Needs no initial value because the out argument below always assigns it, whether or
            // not the key is found.
            string propertyDescUpdate;            
            // The Boolean result of TryGetValue is discarded; on a miss the out variable receives
            // default(string), which is null. The dictionary uses the default string comparer,
            // which is ordinal and case-sensitive: "Tax_Usage" yields "Tax Usage", while
            // "tax_usage" or "TaxUsage" yields null. A caller that must tell a known name from an
            // unknown one has to test the result for null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescUpdate);
            // The label comes back unchanged, and a miss does not fall back to the property name.
            // GetHumanReadableDescription("s_By_GL_Entity_1099") gives "1099's By GL Entity", but
            // an unknown name gives null, so display code needs its own fallback text.
            return propertyDescUpdate;
        }       
        /// <summary>
        /// Groups the stored values in one value type kept in a single field, so the whole record
        /// sits inline inside each instance. The fields are internal, but the struct itself is
        /// private, so only this class can name it or reach them. Each field carries the same name
        /// as the public property that exposes it. The properties address fields by name, so
        /// reordering fields here does not change what any property returns.
        /// </summary>
        private struct APMasterControlsData 
        {
            /// <summary>
            /// Nullable, so a missing date can be represented. Until a setter runs this is null,
            /// not DateTime.MinValue. Reading .Value while it is null throws
            /// InvalidOperationException, so readers check HasValue first.
            /// </summary>
            internal DateTime? Year_Ending_Date;
            internal DateTime? Year_Ending_Date_1099;
            /// <summary>
            /// UInt16 holds 0 to 65535, so any four-digit year fits. Negative values cannot be
            /// stored.
            /// </summary>
            internal UInt16 Rpt_Year_1099;
            /// <summary>
            /// The six ordering fields (two invoice selection orders, one check printing order and
            /// three reporting orders) are Int16 codes. Which number means which order is decided
            /// by the code that reads them, not here, and any value from -32768 to 32767 is stored.
            /// </summary>
            internal Int16 Invoice_Selection_Order_1;
            internal Int16 Invoice_Selection_Order_2;
            internal Int16 Check_Printing_Order;
            internal Int16 Reporting_Order_1;
            internal Int16 Reporting_Order_2;
            internal Int16 Reporting_Order_3;
            /// <summary>
            /// Use_Pending_System is an Int16, while the four switches after it are Boolean, so it
            /// can carry more than two states. Treat it as a numeric code, not a true/false flag,
            /// when reading or assigning it.
            /// </summary>
            internal Int16 Use_Pending_System;
            internal Boolean Use_Approval_System;
            /// <summary>
            /// The leading lowercase s is part of the identifier. The dictionary key must be
            /// spelled exactly this way for the lookup to return "1099's By GL Entity".
            /// </summary>
            internal Boolean s_By_GL_Entity_1099;
            internal Boolean Prefix_Totals_OK_1099;
            internal Boolean Include_Hist_in_Verify;
            internal Int16 Bank_Acct_Assign_Method;
            /// <summary>
            /// String fields in this struct, such as Default_Bank_Acct, start as null because the
            /// struct is default-initialized. Code that concatenates, trims or measures them must
            /// allow for null until something has been assigned.
            /// </summary>
            internal String Default_Bank_Acct;
            internal Int16 Discount_Usage;
            /// <summary>
            /// The misc deduction settings are spread out: a level code here, two Boolean switches
            /// next, and the MD_GL_Opt code after them. The account strings Misc_Deduction_Account
            /// and Misc_Deduction2_account appear much further down, with the other account fields.
            /// </summary>
            internal Int16 Misc_Deduction_Level;
            internal Boolean Include_Misc_Deduction_on_1099;
            internal Boolean Round_Misc_Deduction_to_Dollar;
            internal Int16 MD_GL_Opt;
            /// <summary>
            /// Tax settings combine two Int16 codes with the Default_Tax_Group string. Nothing in
            /// this class links the code values to the group text; they are independent fields.
            /// </summary>
            internal Int16 Tax_Usage;
            internal Int16 Tax_Entry_Method;
            internal String Default_Tax_Group;
            /// <summary>
            /// Four Int16 date codes for received, payment and accounting dates and the calculation
            /// base. Each starts at 0, and any Int16 is accepted.
            /// </summary>
            internal Int16 Date_Received_Usage;
            internal Int16 Payment_Date_Usage;
            internal Int16 Accounting_Date_Usage;
            internal Int16 Date_Calc_Base;
            /// <summary>
            /// These Booleans start false. A freshly constructed instance therefore reads as every
            /// switch off until values are loaded or assigned.
            /// </summary>
            internal Boolean Pretax_at_invoice_level;
            internal Boolean Send_Net_To_Job_Cost;
            internal Boolean Use_Misc_Deduction2_feature;
            internal Boolean Use_Invoice_Code_1;
            internal Boolean Use_Invoice_Code_2;
            /// <summary>
            /// Free text, kept verbatim with no length limit imposed by this class; null until
            /// assigned.
            /// </summary>
            internal String Auto_Number_Base_Text;
            /// <summary>
            /// Each Warn_Optn code is paired with the Double tolerance declared right after it:
            /// commitment amount, commitment units and estimate amount. The tolerances are binary
            /// floating point, so a value such as 0.1 is held as the nearest representable fraction
            /// rather than exactly. An equality test against a computed difference can therefore
            /// miss by a tiny amount.
            /// </summary>
            internal Int16 Commitment_Amount_Warn_Optn;
            internal Double Commitment_Amount_Tolerance;
            internal Int16 Commitment_Units_Warn_Optn;
            internal Double Commitment_Units_Tolerance;
            internal Int16 Estim_Amount_Warn_Optn;
            internal Double Estim_Amount_Tolerance;
            /// <summary>
            /// A warning code with no tolerance beside it, unlike the three commitment and estimate
            /// warning options above.
            /// </summary>
            internal Int16 PJ_Submittal_Warning;
            /// <summary>
            /// First of five blocks of 19 Boolean column switches, suffixed type_1 through type_5.
            /// Each block repeats the same 19 base names in the same order, so the setting for a
            /// given column and type is found by base name plus suffix, for example
            /// Use_Draw_Col_type_3. All start false.
            /// </summary>
            internal Boolean Use_Commitment_Col_type_1;
            internal Boolean Use_EQ_Info_Cols_type_1;
            internal Boolean Use_JC_Info_Cols_type_1;
            internal Boolean Use_BL_Info_Cols_type_1;
            internal Boolean Use_PM_Chgbck_Col_type_1;
            internal Boolean Use_GL_Prefix_Col_type_1;
            internal Boolean Use_Payable_Col_type_1;
            internal Boolean Use_Units_Col_type_1;
            internal Boolean Use_Pretax_Col_type_1;
            internal Boolean Use_Retainage_Col_type_1;
            internal Boolean Use_Misc_Deduction_Col_type_1;
            internal Boolean Use_Dist_Code_Col_type_1;
            internal Boolean Use_Draw_Col_type_1;
            internal Boolean Use_Misc_Entry_1_Col_type_1;
            internal Boolean Use_Misc_Entry_2_Col_type_1;
            internal Boolean Use_Meter_Col_type_1;
            internal Boolean Use_Desc_Col_type_1;
            internal Boolean Use_Authorization_Col_type_1;
            internal Boolean Use_Default_Payment_Type_type_1;
            /// <summary>
            /// Type 2 block, with the same 19 base names as type 1. Its dictionary labels end in ",
            /// typ 2" or ", type 2", for example "Use Commitment Col, typ 2" and "Use EQ Info Cols,
            /// type 2".
            /// </summary>
            internal Boolean Use_Commitment_Col_type_2;
            internal Boolean Use_EQ_Info_Cols_type_2;
            internal Boolean Use_JC_Info_Cols_type_2;
            internal Boolean Use_BL_Info_Cols_type_2;
            internal Boolean Use_PM_Chgbck_Col_type_2;
            internal Boolean Use_GL_Prefix_Col_type_2;
            internal Boolean Use_Payable_Col_type_2;
            internal Boolean Use_Units_Col_type_2;
            internal Boolean Use_Pretax_Col_type_2;
            internal Boolean Use_Retainage_Col_type_2;
            internal Boolean Use_Misc_Deduction_Col_type_2;
            internal Boolean Use_Dist_Code_Col_type_2;
            internal Boolean Use_Draw_Col_type_2;
            internal Boolean Use_Misc_Entry_1_Col_type_2;
            internal Boolean Use_Misc_Entry_2_Col_type_2;
            internal Boolean Use_Meter_Col_type_2;
            internal Boolean Use_Desc_Col_type_2;
            internal Boolean Use_Authorization_Col_type_2;
            internal Boolean Use_Default_Payment_Type_type_2;
            /// <summary>
            /// Type 3 block. The five blocks differ only in their suffix. Adding a base column name
            /// therefore means a field, a property and a dictionary entry in each of the five
            /// blocks, fifteen additions in all, to keep them parallel.
            /// </summary>
            internal Boolean Use_Commitment_Col_type_3;
            internal Boolean Use_EQ_Info_Cols_type_3;
            internal Boolean Use_JC_Info_Cols_type_3;
            internal Boolean Use_BL_Info_Cols_type_3;
            internal Boolean Use_PM_Chgbck_Col_type_3;
            internal Boolean Use_GL_Prefix_Col_type_3;
            internal Boolean Use_Payable_Col_type_3;
            internal Boolean Use_Units_Col_type_3;
            internal Boolean Use_Pretax_Col_type_3;
            internal Boolean Use_Retainage_Col_type_3;
            internal Boolean Use_Misc_Deduction_Col_type_3;
            internal Boolean Use_Dist_Code_Col_type_3;
            internal Boolean Use_Draw_Col_type_3;
            internal Boolean Use_Misc_Entry_1_Col_type_3;
            internal Boolean Use_Misc_Entry_2_Col_type_3;
            internal Boolean Use_Meter_Col_type_3;
            internal Boolean Use_Desc_Col_type_3;
            internal Boolean Use_Authorization_Col_type_3;
            internal Boolean Use_Default_Payment_Type_type_3;
            /// <summary>
            /// Type 4 block. Its values are independent of the other blocks: setting
            /// Use_Units_Col_type_4 changes nothing in types 1, 2, 3 or 5.
            /// </summary>
            internal Boolean Use_Commitment_Col_type_4;
            internal Boolean Use_EQ_Info_Cols_type_4;
            internal Boolean Use_JC_Info_Cols_type_4;
            internal Boolean Use_BL_Info_Cols_type_4;
            internal Boolean Use_PM_Chgbck_Col_type_4;
            internal Boolean Use_GL_Prefix_Col_type_4;
            internal Boolean Use_Payable_Col_type_4;
            internal Boolean Use_Units_Col_type_4;
            internal Boolean Use_Pretax_Col_type_4;
            internal Boolean Use_Retainage_Col_type_4;
            internal Boolean Use_Misc_Deduction_Col_type_4;
            internal Boolean Use_Dist_Code_Col_type_4;
            internal Boolean Use_Draw_Col_type_4;
            internal Boolean Use_Misc_Entry_1_Col_type_4;
            internal Boolean Use_Misc_Entry_2_Col_type_4;
            internal Boolean Use_Meter_Col_type_4;
            internal Boolean Use_Desc_Col_type_4;
            internal Boolean Use_Authorization_Col_type_4;
            internal Boolean Use_Default_Payment_Type_type_4;
            /// <summary>
            /// Type 5 block, the last. Like the others it ends with Use_Default_Payment_Type, the
            /// only one of the 19 base names without Col or Cols in it.
            /// </summary>
            internal Boolean Use_Commitment_Col_type_5;
            internal Boolean Use_EQ_Info_Cols_type_5;
            internal Boolean Use_JC_Info_Cols_type_5;
            internal Boolean Use_BL_Info_Cols_type_5;
            internal Boolean Use_PM_Chgbck_Col_type_5;
            internal Boolean Use_GL_Prefix_Col_type_5;
            internal Boolean Use_Payable_Col_type_5;
            internal Boolean Use_Units_Col_type_5;
            internal Boolean Use_Pretax_Col_type_5;
            internal Boolean Use_Retainage_Col_type_5;
            internal Boolean Use_Misc_Deduction_Col_type_5;
            internal Boolean Use_Dist_Code_Col_type_5;
            internal Boolean Use_Draw_Col_type_5;
            internal Boolean Use_Misc_Entry_1_Col_type_5;
            internal Boolean Use_Misc_Entry_2_Col_type_5;
            internal Boolean Use_Meter_Col_type_5;
            internal Boolean Use_Desc_Col_type_5;
            internal Boolean Use_Authorization_Col_type_5;
            internal Boolean Use_Default_Payment_Type_type_5;
            /// <summary>
            /// Default text for misc entries 1 and 2, stored as given. Their numbers match the
            /// Use_Misc_Entry_1_Col and Use_Misc_Entry_2_Col switches in each type block.
            /// </summary>
            internal String Default_Misc_Entry_1;
            internal String Default_Misc_Entry_2;
            /// <summary>
            /// Seven printing and check-number Booleans follow. Note the casing: Update_last_Check
            /// has a lowercase l while Update_Last_Quick_Check does not. Identifiers and dictionary
            /// keys are case-sensitive, so each must keep its own spelling.
            /// </summary>
            internal Boolean Print_Check_Register;
            internal Boolean Print_Invoices_on_Regstr;
            internal Boolean Print_Stub_Carbons;
            internal Boolean Using_Laser_Forms;
            internal Boolean Using_MICR_Encoding;
            internal Boolean Update_last_Check;
            internal Boolean Update_Last_Quick_Check;
            /// <summary>
            /// ManualQuick_Checks_Journal is an Int16, but Invoice_Journal and Check_Journal below
            /// are Byte. Copying a Byte journal into this field is implicit. Copying this field
            /// into a Byte one needs an explicit cast, and a value above 255 will not fit there.
            /// </summary>
            internal Int16 ManualQuick_Checks_Journal;
            internal Boolean Use_Trust_Accounting;
            /// <summary>
            /// Summary text stored verbatim; null until assigned.
            /// </summary>
            internal String Summarized_Desc;
            /// <summary>
            /// Int16 code rather than a Boolean, so more than two settings can be recorded.
            /// </summary>
            internal Int16 Lien_Waiver_Accum;
            /// <summary>
            /// Ten account strings follow, from AP_Payable_Account to Intercompany_Receivable. They
            /// are stored exactly as assigned, with no format or length check, so their layout is
            /// whatever the caller supplies.
            /// </summary>
            internal String AP_Payable_Account;
            internal String Credit_Card_Payable_Account;
            internal String Commitment_Payable_Acct;
            internal String PO_Payable_Account;
            internal String Retainage_Payable_Account;
            internal String Discount_Account;
            internal String Misc_Deduction_Account;
            internal String Misc_Deduction2_account;
            internal String Intercompany_Payable;
            internal String Intercompany_Receivable;
            /// <summary>
            /// Byte fields hold 0 to 255 and cannot hold a negative number.
            /// </summary>
            internal Byte Invoice_Journal;
            internal Byte Check_Journal;
            /// <summary>
            /// Three Int16 codes choosing what goes into the two reference fields and the
            /// description. Their meaning is applied by the code that reads them.
            /// </summary>
            internal Int16 Reference_1_Contents;
            internal Int16 Reference_2_Contents;
            internal Int16 Description_Contents;
            /// <summary>
            /// The Pmt_Sel_Disp group is two Int16 codes (level and items) followed by 13 Boolean
            /// switches. The App_Inv_Disp group at the end of this set repeats the same 15 suffixes
            /// in the same order.
            /// </summary>
            internal Int16 Pmt_Sel_Disp_Level;
            internal Int16 Pmt_Sel_Disp_Items;
            internal Boolean Pmt_Sel_Disp_Detail;
            internal Boolean Pmt_Sel_Disp_Dist_Code;
            internal Boolean Pmt_Sel_Disp_Account;
            internal Boolean Pmt_Sel_Disp_Equipment;
            internal Boolean Pmt_Sel_Disp_EQ_Cost_Code;
            internal Boolean Pmt_Sel_Disp_Chargeback;
            internal Boolean Pmt_Sel_Disp_Commitment;
            internal Boolean Pmt_Sel_Disp_Job;
            internal Boolean Pmt_Sel_Disp_Extra;
            internal Boolean Pmt_Sel_Disp_Cost_Code;
            internal Boolean Pmt_Sel_Disp_Category;
            internal Boolean Pmt_Sel_Disp_Standard_Item;
            internal Boolean Pmt_Sel_Disp_Draw;
            /// <summary>
            /// Same shape as the Pmt_Sel_Disp group but a separate copy, so changing a switch in
            /// one group never alters the other.
            /// </summary>
            internal Int16 App_Inv_Disp_Level;
            internal Int16 App_Inv_Disp_Items;
            internal Boolean App_Inv_Disp_Detail;
            internal Boolean App_Inv_Disp_Dist_Code;
            internal Boolean App_Inv_Disp_Account;
            internal Boolean App_Inv_Disp_Equipment;
            internal Boolean App_Inv_Disp_EQ_Cost_Code;
            internal Boolean App_Inv_Disp_Chargeback;
            internal Boolean App_Inv_Disp_Commitment;
            internal Boolean App_Inv_Disp_Job;
            internal Boolean App_Inv_Disp_Extra;
            internal Boolean App_Inv_Disp_Cost_Code;
            internal Boolean App_Inv_Disp_Category;
            internal Boolean App_Inv_Disp_Standard_Item;
            internal Boolean App_Inv_Disp_Draw;
            /// <summary>
            /// Chargeback settings of mixed widths: Byte codes, one UInt16, one Boolean and a Byte
            /// day-of-month. A Byte accepts 0 to 255 and a UInt16 accepts 0 to 65535, and any value
            /// in those ranges is stored as given.
            /// </summary>
            internal Byte Default_Chargeback_Date;
            internal UInt16 Chrgbk_Sttngs_Inv_Date_d;
            internal Byte Accnt_Date_on_Charges;
            internal Byte Markup_Display_Options;
            internal Boolean Calc_Mrkup_on_Taxed_Amt;
            internal Byte Chrgbk_Sttngs_day_of_mnth;
            /// <summary>
            /// Nullable date paired with a string. Both start unset (null) until assigned.
            /// </summary>
            internal DateTime? Last_Electronic_Pmt_Date;
            internal String Last_Electronic_Pmt_Mod;
            internal String Destination_Name;
            /// <summary>
            /// Routing numbers are kept as UInt32, whose maximum of 4294967295 holds any nine-digit
            /// number. A numeric value keeps no leading zeros: text "012345678" parsed into this
            /// field becomes 12345678, so fixed-width output has to restore the width.
            /// </summary>
            internal UInt32 Destination_Routing_Num;
            /// <summary>
            /// Int16 code between the destination and origin name and number fields.
            /// </summary>
            internal Int16 Origin_Type;
            internal String Origin_Name;
            internal UInt32 Origin_Routing_Num;
            /// <summary>
            /// Boolean switch for the output file; false until set.
            /// </summary>
            internal Boolean Generate_Unbalanced_File;
            /// <summary>
            /// Elec_Pmt_Transfer_Type is an Int16 code, while Electronic_Pmt_Tran_type a few fields
            /// down is a String. The names are close, so take care not to assign one where the
            /// other is meant.
            /// </summary>
            internal Int16 Elec_Pmt_Transfer_Type;
            /// <summary>
            /// Three independent Booleans. Nothing in this class makes them exclusive, so any
            /// combination, including all three true, can be stored.
            /// </summary>
            internal Boolean Electronic_Payment_Net;
            internal Boolean Electronic_Payment_Credit;
            internal Boolean Electronic_Payment_Debit;
            internal String Electronic_Pmt_Tran_type;
            /// <summary>
            /// Text identifier stored verbatim; null until assigned.
            /// </summary>
            internal String Bank_Assigned_ID;
            internal Int16 CR_Compliance_Cutoff_Date;
            /// <summary>
            /// Override_Vendor_LW is a Boolean, followed by six Int16 codes in two groups of three.
            /// The conditional group is Generate, Final amount and Thru date, and the unconditional
            /// group mirrors it.
            /// </summary>
            internal Boolean Override_Vendor_LW;
            internal Int16 Generate_Cond_LW;
            internal Int16 Final_Cond_LW_Amount;
            internal Int16 Conditional_LW_Thru_Date;
            internal Int16 Generate_Uncond_LW;
            internal Int16 Final_Uncond_LW_Amount;
            internal Int16 Uncond_LW_Thru_Date;
            /// <summary>
            /// Four format strings, conditional and unconditional, each in partial and final forms.
            /// They are held as plain text and not parsed here.
            /// </summary>
            internal String Conditional_Partial_Fmt;
            internal String Conditional_Final_Format;
            internal String Unconditional_Partial_Fmt;
            internal String Unconditional_Final_Fmt;
            /// <summary>
            /// A four-by-three matrix of Booleans. For each of LW, CR, Ins and Misc there is a
            /// warning at invoice entry, a warning at select to pay and an error at payment. Each
            /// cell is set independently.
            /// </summary>
            internal Boolean Warn_LW_At_Invoice_Entry;
            internal Boolean Warn_LW_At_Select_to_Pay;
            internal Boolean Error_LW_At_Payment;
            internal Boolean Warn_CR_At_Invoice_Entry;
            internal Boolean Warn_CR_At_Select_to_Pay;
            internal Boolean Error_CR_At_Payment;
            internal Boolean Warn_Ins_At_Invoice_Entry;
            internal Boolean Warn_Ins_At_Select_to_Pay;
            internal Boolean Error_Ins_At_Payment;
            internal Boolean Warn_Misc_At_Inv_Entry;
            internal Boolean Warn_Misc_At_Sel_to_Pay;
            internal Boolean Error_Misc_At_Payment;
            /// <summary>
            /// EFT settings mix a String identifier with unsigned numbers and two closing Booleans.
            /// </summary>
            internal String EFT_Originator_ID;
            internal UInt32 EFT_Dest_Data_Centre;
            /// <summary>
            /// UInt16 caps the value at 65535. Casting an int variable holding 70000 in the default
            /// unchecked context wraps it to 4464 (70000 minus 65536) instead of failing.
            /// </summary>
            internal UInt16 EFT_Returns_Inst_ID;
            internal UInt32 EFT_Returns_Branch_Rtng;
            internal String EFT_Returns_Account_Num;
            internal UInt16 EFT_Settle_Inst_ID;
            internal UInt32 EFT_Settle_Branch_Rtng;
            internal Byte EFT_Settle_Account_Num;
            /// <summary>
            /// Two closing Booleans; both false until set.
            /// </summary>
            internal Boolean EFT_Include_Hard_Return;
            internal Boolean EFT_Include_Item_Trace;
        }        

        /// <summary>
        /// The only storage for all settings. Because _data is a field and not a property,
        /// expressions like _data.Tax_Usage = value change the struct in place. Wrapping it in a
        /// property would hand back a copy, and such assignments would no longer compile. Before
        /// any setter runs, every member holds its default: null, 0 or false.
        /// </summary>
        private APMasterControlsData _data;

        /// <summary>
        /// The accessor pattern shown here is repeated for each setting. The getter returns the
        /// struct field directly. The setter assigns the field and then calls OnPropertyChanged
        /// with the name as a literal string. For value types, the getter's result is a copy, so
        /// changing it does not change the stored setting.
        /// </summary>
        public DateTime? Year_Ending_Date
        {
            get { return _data.Year_Ending_Date; }
            // The field is written before OnPropertyChanged is called, so any code that call
            // reaches and that reads this property sees the new value. No comparison with the old
            // value is made: assigning the same date again still calls OnPropertyChanged.
            set { _data.Year_Ending_Date = value; OnPropertyChanged("Year_Ending_Date"); }
		}
        public DateTime? Year_Ending_Date_1099
        {
            get { return _data.Year_Ending_Date_1099; }
            set { _data.Year_Ending_Date_1099 = value; OnPropertyChanged("Year_Ending_Date_1099"); }
		}
        /// <summary>
        /// An int constant from 0 to 65535 converts implicitly on assignment, but an int variable
        /// needs an explicit (UInt16) cast.
        /// </summary>
        public UInt16 Rpt_Year_1099
        {
            get { return _data.Rpt_Year_1099; }
            set { _data.Rpt_Year_1099 = value; OnPropertyChanged("Rpt_Year_1099"); }
		}
        /// <summary>
        /// The name string passed on set is "Invoice_Selection_Order_1", which is also the
        /// dictionary key that yields "Invoice Selection Order 1". Renaming the property means
        /// updating both literals by hand.
        /// </summary>
        public Int16 Invoice_Selection_Order_1
        {
            get { return _data.Invoice_Selection_Order_1; }
            set { _data.Invoice_Selection_Order_1 = value; OnPropertyChanged("Invoice_Selection_Order_1"); }
		}
        public Int16 Invoice_Selection_Order_2
        {
            get { return _data.Invoice_Selection_Order_2; }
            set { _data.Invoice_Selection_Order_2 = value; OnPropertyChanged("Invoice_Selection_Order_2"); }
		}
        public Int16 Check_Printing_Order
        {
            get { return _data.Check_Printing_Order; }
            set { _data.Check_Printing_Order = value; OnPropertyChanged("Check_Printing_Order"); }
		}
        public Int16 Reporting_Order_1
        {
            get { return _data.Reporting_Order_1; }
            set { _data.Reporting_Order_1 = value; OnPropertyChanged("Reporting_Order_1"); }
		}
        public Int16 Reporting_Order_2
        {
            get { return _data.Reporting_Order_2; }
            set { _data.Reporting_Order_2 = value; OnPropertyChanged("Reporting_Order_2"); }
		}
        public Int16 Reporting_Order_3
        {
            get { return _data.Reporting_Order_3; }
            set { _data.Reporting_Order_3 = value; OnPropertyChanged("Reporting_Order_3"); }
		}
        /// <summary>
        /// Accepts any Int16. A value outside the codes other code expects is stored and announced
        /// like any other.
        /// </summary>
        public Int16 Use_Pending_System
        {
            get { return _data.Use_Pending_System; }
            set { _data.Use_Pending_System = value; OnPropertyChanged("Use_Pending_System"); }
		}
        public Boolean Use_Approval_System
        {
            get { return _data.Use_Approval_System; }
            set { _data.Use_Approval_System = value; OnPropertyChanged("Use_Approval_System"); }
		}
        /// <summary>
        /// The literal passed to OnPropertyChanged keeps the lowercase s so it matches both the
        /// property identifier and its dictionary key.
        /// </summary>
        public Boolean s_By_GL_Entity_1099
        {
            get { return _data.s_By_GL_Entity_1099; }
            set { _data.s_By_GL_Entity_1099 = value; OnPropertyChanged("s_By_GL_Entity_1099"); }
		}
        public Boolean Prefix_Totals_OK_1099
        {
            get { return _data.Prefix_Totals_OK_1099; }
            set { _data.Prefix_Totals_OK_1099 = value; OnPropertyChanged("Prefix_Totals_OK_1099"); }
		}
        public Boolean Include_Hist_in_Verify
        {
            get { return _data.Include_Hist_in_Verify; }
            set { _data.Include_Hist_in_Verify = value; OnPropertyChanged("Include_Hist_in_Verify"); }
		}
        public Int16 Bank_Acct_Assign_Method
        {
            get { return _data.Bank_Acct_Assign_Method; }
            set { _data.Bank_Acct_Assign_Method = value; OnPropertyChanged("Bank_Acct_Assign_Method"); }
		}
        /// <summary>
        /// Strings are immutable, so the getter returns the stored reference without any risk that
        /// a caller edits the setting through it. Only the setter can replace the value.
        /// </summary>
        public String Default_Bank_Acct
        {
            get { return _data.Default_Bank_Acct; }
            set { _data.Default_Bank_Acct = value; OnPropertyChanged("Default_Bank_Acct"); }
		}
        public Int16 Discount_Usage
        {
            get { return _data.Discount_Usage; }
            set { _data.Discount_Usage = value; OnPropertyChanged("Discount_Usage"); }
		}
        public Int16 Misc_Deduction_Level
        {
            get { return _data.Misc_Deduction_Level; }
            set { _data.Misc_Deduction_Level = value; OnPropertyChanged("Misc_Deduction_Level"); }
		}
        public Boolean Include_Misc_Deduction_on_1099
        {
            get { return _data.Include_Misc_Deduction_on_1099; }
            set { _data.Include_Misc_Deduction_on_1099 = value; OnPropertyChanged("Include_Misc_Deduction_on_1099"); }
		}
        public Boolean Round_Misc_Deduction_to_Dollar
        {
            get { return _data.Round_Misc_Deduction_to_Dollar; }
            set { _data.Round_Misc_Deduction_to_Dollar = value; OnPropertyChanged("Round_Misc_Deduction_to_Dollar"); }
		}
        /// <summary>
        /// The lookup for "MD_GL_Opt" returns "MD GL Opt", which is the same text with spaces for
        /// underscores.
        /// </summary>
        public Int16 MD_GL_Opt
        {
            get { return _data.MD_GL_Opt; }
            set { _data.MD_GL_Opt = value; OnPropertyChanged("MD_GL_Opt"); }
		}
        public Int16 Tax_Usage
        {
            get { return _data.Tax_Usage; }
            set { _data.Tax_Usage = value; OnPropertyChanged("Tax_Usage"); }
		}
        public Int16 Tax_Entry_Method
        {
            get { return _data.Tax_Entry_Method; }
            set { _data.Tax_Entry_Method = value; OnPropertyChanged("Tax_Entry_Method"); }
		}
        /// <summary>
        /// A null assignment is stored and announced like any other value; nothing here substitutes
        /// a default group.
        /// </summary>
        public String Default_Tax_Group
        {
            get { return _data.Default_Tax_Group; }
            set { _data.Default_Tax_Group = value; OnPropertyChanged("Default_Tax_Group"); }
		}
        public Int16 Date_Received_Usage
        {
            get { return _data.Date_Received_Usage; }
            set { _data.Date_Received_Usage = value; OnPropertyChanged("Date_Received_Usage"); }
		}
        public Int16 Payment_Date_Usage
        {
            get { return _data.Payment_Date_Usage; }
            set { _data.Payment_Date_Usage = value; OnPropertyChanged("Payment_Date_Usage"); }
		}
        public Int16 Accounting_Date_Usage
        {
            get { return _data.Accounting_Date_Usage; }
            set { _data.Accounting_Date_Usage = value; OnPropertyChanged("Accounting_Date_Usage"); }
		}
        public Int16 Date_Calc_Base
        {
            get { return _data.Date_Calc_Base; }
            set { _data.Date_Calc_Base = value; OnPropertyChanged("Date_Calc_Base"); }
		}
        /// <summary>
        /// Labels are looked up, not derived. This key maps to "Pre-tax at invoice level", with a
        /// hyphen the identifier lacks, and "Use_Misc_Deduction2_feature" maps to the shortened
        /// "Use Misc Deduction2 featr". Replacing underscores with spaces would not reproduce
        /// either.
        /// </summary>
        public Boolean Pretax_at_invoice_level
        {
            get { return _data.Pretax_at_invoice_level; }
            set { _data.Pretax_at_invoice_level = value; OnPropertyChanged("Pretax_at_invoice_level"); }
		}
        public Boolean Send_Net_To_Job_Cost
        {
            get { return _data.Send_Net_To_Job_Cost; }
            set { _data.Send_Net_To_Job_Cost = value; OnPropertyChanged("Send_Net_To_Job_Cost"); }
		}
        public Boolean Use_Misc_Deduction2_feature
        {
            get { return _data.Use_Misc_Deduction2_feature; }
            set { _data.Use_Misc_Deduction2_feature = value; OnPropertyChanged("Use_Misc_Deduction2_feature"); }
		}
        public Boolean Use_Invoice_Code_1
        {
            get { return _data.Use_Invoice_Code_1; }
            set { _data.Use_Invoice_Code_1 = value; OnPropertyChanged("Use_Invoice_Code_1"); }
		}
        public Boolean Use_Invoice_Code_2
        {
            get { return _data.Use_Invoice_Code_2; }
            set { _data.Use_Invoice_Code_2 = value; OnPropertyChanged("Use_Invoice_Code_2"); }
		}
        /// <summary>
        /// Stored exactly as given, including any leading or trailing spaces, because the setter
        /// does not trim.
        /// </summary>
        public String Auto_Number_Base_Text
        {
            get { return _data.Auto_Number_Base_Text; }
            set { _data.Auto_Number_Base_Text = value; OnPropertyChanged("Auto_Number_Base_Text"); }
		}
        /// <summary>
        /// The three Warn_Optn properties and their Double tolerances are set separately. Changing
        /// a warning option does not reset its tolerance, and changing a tolerance does not change
        /// its option.
        /// </summary>
        public Int16 Commitment_Amount_Warn_Optn
        {
            get { return _data.Commitment_Amount_Warn_Optn; }
            set { _data.Commitment_Amount_Warn_Optn = value; OnPropertyChanged("Commitment_Amount_Warn_Optn"); }
		}
        /// <summary>
        /// Any Double is accepted, including negative values, infinities and NaN. NaN compares
        /// unequal to everything, itself included, so a NaN tolerance would make greater-than and
        /// less-than tests against it all false.
        /// </summary>
        public Double Commitment_Amount_Tolerance
        {
            get { return _data.Commitment_Amount_Tolerance; }
            set { _data.Commitment_Amount_Tolerance = value; OnPropertyChanged("Commitment_Amount_Tolerance"); }
		}
        public Int16 Commitment_Units_Warn_Optn
        {
            get { return _data.Commitment_Units_Warn_Optn; }
            set { _data.Commitment_Units_Warn_Optn = value; OnPropertyChanged("Commitment_Units_Warn_Optn"); }
		}
        public Double Commitment_Units_Tolerance
        {
            get { return _data.Commitment_Units_Tolerance; }
            set { _data.Commitment_Units_Tolerance = value; OnPropertyChanged("Commitment_Units_Tolerance"); }
		}
        public Int16 Estim_Amount_Warn_Optn
        {
            get { return _data.Estim_Amount_Warn_Optn; }
            set { _data.Estim_Amount_Warn_Optn = value; OnPropertyChanged("Estim_Amount_Warn_Optn"); }
		}
        public Double Estim_Amount_Tolerance
        {
            get { return _data.Estim_Amount_Tolerance; }
            set { _data.Estim_Amount_Tolerance = value; OnPropertyChanged("Estim_Amount_Tolerance"); }
		}
        /// <summary>
        /// Its dictionary label is "PJ Submittal Warning"; the Int16 code is stored without a range
        /// check.
        /// </summary>
        public Int16 PJ_Submittal_Warning
        {
            get { return _data.PJ_Submittal_Warning; }
            set { _data.PJ_Submittal_Warning = value; OnPropertyChanged("PJ_Submittal_Warning"); }
		}
        /// <summary>
        /// The name passed on set includes the block suffix, for example
        /// "Use_Commitment_Col_type_1", so a change in one type block is reported under a name
        /// distinct from the same column in another block.
        /// </summary>
        public Boolean Use_Commitment_Col_type_1
        {
            get { return _data.Use_Commitment_Col_type_1; }
            set { _data.Use_Commitment_Col_type_1 = value; OnPropertyChanged("Use_Commitment_Col_type_1"); }
		}
        public Boolean Use_EQ_Info_Cols_type_1
        {
            get { return _data.Use_EQ_Info_Cols_type_1; }
            set { _data.Use_EQ_Info_Cols_type_1 = value; OnPropertyChanged("Use_EQ_Info_Cols_type_1"); }
		}
        public Boolean Use_JC_Info_Cols_type_1
        {
            get { return _data.Use_JC_Info_Cols_type_1; }
            set { _data.Use_JC_Info_Cols_type_1 = value; OnPropertyChanged("Use_JC_Info_Cols_type_1"); }
		}
        public Boolean Use_BL_Info_Cols_type_1
        {
            get { return _data.Use_BL_Info_Cols_type_1; }
            set { _data.Use_BL_Info_Cols_type_1 = value; OnPropertyChanged("Use_BL_Info_Cols_type_1"); }
		}
        public Boolean Use_PM_Chgbck_Col_type_1
        {
            get { return _data.Use_PM_Chgbck_Col_type_1; }
            set { _data.Use_PM_Chgbck_Col_type_1 = value; OnPropertyChanged("Use_PM_Chgbck_Col_type_1"); }
		}
        public Boolean Use_GL_Prefix_Col_type_1
        {
            get { return _data.Use_GL_Prefix_Col_type_1; }
            set { _data.Use_GL_Prefix_Col_type_1 = value; OnPropertyChanged("Use_GL_Prefix_Col_type_1"); }
		}
        public Boolean Use_Payable_Col_type_1
        {
            get { return _data.Use_Payable_Col_type_1; }
            set { _data.Use_Payable_Col_type_1 = value; OnPropertyChanged("Use_Payable_Col_type_1"); }
		}
        public Boolean Use_Units_Col_type_1
        {
            get { return _data.Use_Units_Col_type_1; }
            set { _data.Use_Units_Col_type_1 = value; OnPropertyChanged("Use_Units_Col_type_1"); }
		}
        public Boolean Use_Pretax_Col_type_1
        {
            get { return _data.Use_Pretax_Col_type_1; }
            set { _data.Use_Pretax_Col_type_1 = value; OnPropertyChanged("Use_Pretax_Col_type_1"); }
		}
        public Boolean Use_Retainage_Col_type_1
        {
            get { return _data.Use_Retainage_Col_type_1; }
            set { _data.Use_Retainage_Col_type_1 = value; OnPropertyChanged("Use_Retainage_Col_type_1"); }
		}
        public Boolean Use_Misc_Deduction_Col_type_1
        {
            get { return _data.Use_Misc_Deduction_Col_type_1; }
            set { _data.Use_Misc_Deduction_Col_type_1 = value; OnPropertyChanged("Use_Misc_Deduction_Col_type_1"); }
		}
        public Boolean Use_Dist_Code_Col_type_1
        {
            get { return _data.Use_Dist_Code_Col_type_1; }
            set { _data.Use_Dist_Code_Col_type_1 = value; OnPropertyChanged("Use_Dist_Code_Col_type_1"); }
		}
        public Boolean Use_Draw_Col_type_1
        {
            get { return _data.Use_Draw_Col_type_1; }
            set { _data.Use_Draw_Col_type_1 = value; OnPropertyChanged("Use_Draw_Col_type_1"); }
		}
        public Boolean Use_Misc_Entry_1_Col_type_1
        {
            get { return _data.Use_Misc_Entry_1_Col_type_1; }
            set { _data.Use_Misc_Entry_1_Col_type_1 = value; OnPropertyChanged("Use_Misc_Entry_1_Col_type_1"); }
		}
        public Boolean Use_Misc_Entry_2_Col_type_1
        {
            get { return _data.Use_Misc_Entry_2_Col_type_1; }
            set { _data.Use_Misc_Entry_2_Col_type_1 = value; OnPropertyChanged("Use_Misc_Entry_2_Col_type_1"); }
		}
        public Boolean Use_Meter_Col_type_1
        {
            get { return _data.Use_Meter_Col_type_1; }
            set { _data.Use_Meter_Col_type_1 = value; OnPropertyChanged("Use_Meter_Col_type_1"); }
		}
        public Boolean Use_Desc_Col_type_1
        {
            get { return _data.Use_Desc_Col_type_1; }
            set { _data.Use_Desc_Col_type_1 = value; OnPropertyChanged("Use_Desc_Col_type_1"); }
		}
        public Boolean Use_Authorization_Col_type_1
        {
            get { return _data.Use_Authorization_Col_type_1; }
            set { _data.Use_Authorization_Col_type_1 = value; OnPropertyChanged("Use_Authorization_Col_type_1"); }
		}
        public Boolean Use_Default_Payment_Type_type_1
        {
            get { return _data.Use_Default_Payment_Type_type_1; }
            set { _data.Use_Default_Payment_Type_type_1 = value; OnPropertyChanged("Use_Default_Payment_Type_type_1"); }
		}
        /// <summary>
        /// Type 2 properties mirror type 1 one for one. Each writes only its own _type_2 field and
        /// reports its own _type_2 name.
        /// </summary>
        public Boolean Use_Commitment_Col_type_2
        {
            get { return _data.Use_Commitment_Col_type_2; }
            set { _data.Use_Commitment_Col_type_2 = value; OnPropertyChanged("Use_Commitment_Col_type_2"); }
		}
        public Boolean Use_EQ_Info_Cols_type_2
        {
            get { return _data.Use_EQ_Info_Cols_type_2; }
            set { _data.Use_EQ_Info_Cols_type_2 = value; OnPropertyChanged("Use_EQ_Info_Cols_type_2"); }
		}
        public Boolean Use_JC_Info_Cols_type_2
        {
            get { return _data.Use_JC_Info_Cols_type_2; }
            set { _data.Use_JC_Info_Cols_type_2 = value; OnPropertyChanged("Use_JC_Info_Cols_type_2"); }
		}
        public Boolean Use_BL_Info_Cols_type_2
        {
            get { return _data.Use_BL_Info_Cols_type_2; }
            set { _data.Use_BL_Info_Cols_type_2 = value; OnPropertyChanged("Use_BL_Info_Cols_type_2"); }
		}
        public Boolean Use_PM_Chgbck_Col_type_2
        {
            get { return _data.Use_PM_Chgbck_Col_type_2; }
            set { _data.Use_PM_Chgbck_Col_type_2 = value; OnPropertyChanged("Use_PM_Chgbck_Col_type_2"); }
		}
        public Boolean Use_GL_Prefix_Col_type_2
        {
            get { return _data.Use_GL_Prefix_Col_type_2; }
            set { _data.Use_GL_Prefix_Col_type_2 = value; OnPropertyChanged("Use_GL_Prefix_Col_type_2"); }
		}
        public Boolean Use_Payable_Col_type_2
        {
            get { return _data.Use_Payable_Col_type_2; }
            set { _data.Use_Payable_Col_type_2 = value; OnPropertyChanged("Use_Payable_Col_type_2"); }
		}
        public Boolean Use_Units_Col_type_2
        {
            get { return _data.Use_Units_Col_type_2; }
            set { _data.Use_Units_Col_type_2 = value; OnPropertyChanged("Use_Units_Col_type_2"); }
		}
        public Boolean Use_Pretax_Col_type_2
        {
            get { return _data.Use_Pretax_Col_type_2; }
            set { _data.Use_Pretax_Col_type_2 = value; OnPropertyChanged("Use_Pretax_Col_type_2"); }
		}
        public Boolean Use_Retainage_Col_type_2
        {
            get { return _data.Use_Retainage_Col_type_2; }
            set { _data.Use_Retainage_Col_type_2 = value; OnPropertyChanged("Use_Retainage_Col_type_2"); }
		}
        public Boolean Use_Misc_Deduction_Col_type_2
        {
            get { return _data.Use_Misc_Deduction_Col_type_2; }
            set { _data.Use_Misc_Deduction_Col_type_2 = value; OnPropertyChanged("Use_Misc_Deduction_Col_type_2"); }
		}
        public Boolean Use_Dist_Code_Col_type_2
        {
            get { return _data.Use_Dist_Code_Col_type_2; }
            set { _data.Use_Dist_Code_Col_type_2 = value; OnPropertyChanged("Use_Dist_Code_Col_type_2"); }
		}
        public Boolean Use_Draw_Col_type_2
        {
            get { return _data.Use_Draw_Col_type_2; }
            set { _data.Use_Draw_Col_type_2 = value; OnPropertyChanged("Use_Draw_Col_type_2"); }
		}
        public Boolean Use_Misc_Entry_1_Col_type_2
        {
            get { return _data.Use_Misc_Entry_1_Col_type_2; }
            set { _data.Use_Misc_Entry_1_Col_type_2 = value; OnPropertyChanged("Use_Misc_Entry_1_Col_type_2"); }
		}
        public Boolean Use_Misc_Entry_2_Col_type_2
        {
            get { return _data.Use_Misc_Entry_2_Col_type_2; }
            set { _data.Use_Misc_Entry_2_Col_type_2 = value; OnPropertyChanged("Use_Misc_Entry_2_Col_type_2"); }
		}
        public Boolean Use_Meter_Col_type_2
        {
            get { return _data.Use_Meter_Col_type_2; }
            set { _data.Use_Meter_Col_type_2 = value; OnPropertyChanged("Use_Meter_Col_type_2"); }
		}
        public Boolean Use_Desc_Col_type_2
        {
            get { return _data.Use_Desc_Col_type_2; }
            set { _data.Use_Desc_Col_type_2 = value; OnPropertyChanged("Use_Desc_Col_type_2"); }
		}
        public Boolean Use_Authorization_Col_type_2
        {
            get { return _data.Use_Authorization_Col_type_2; }
            set { _data.Use_Authorization_Col_type_2 = value; OnPropertyChanged("Use_Authorization_Col_type_2"); }
		}
        public Boolean Use_Default_Payment_Type_type_2
        {
            get { return _data.Use_Default_Payment_Type_type_2; }
            set { _data.Use_Default_Payment_Type_type_2 = value; OnPropertyChanged("Use_Default_Payment_Type_type_2"); }
		}
        /// <summary>
        /// Type 3 properties. Their labels abbreviate differently from the names, for example
        /// "Use_Misc_Deduction_Col_type_3" maps to "Use Misc Dedctn Cl, typ 3".
        /// </summary>
        public Boolean Use_Commitment_Col_type_3
        {
            get { return _data.Use_Commitment_Col_type_3; }
            set { _data.Use_Commitment_Col_type_3 = value; OnPropertyChanged("Use_Commitment_Col_type_3"); }
		}
        public Boolean Use_EQ_Info_Cols_type_3
        {
            get { return _data.Use_EQ_Info_Cols_type_3; }
            set { _data.Use_EQ_Info_Cols_type_3 = value; OnPropertyChanged("Use_EQ_Info_Cols_type_3"); }
		}
        public Boolean Use_JC_Info_Cols_type_3
        {
            get { return _data.Use_JC_Info_Cols_type_3; }
            set { _data.Use_JC_Info_Cols_type_3 = value; OnPropertyChanged("Use_JC_Info_Cols_type_3"); }
		}
        public Boolean Use_BL_Info_Cols_type_3
        {
            get { return _data.Use_BL_Info_Cols_type_3; }
            set { _data.Use_BL_Info_Cols_type_3 = value; OnPropertyChanged("Use_BL_Info_Cols_type_3"); }
		}
        public Boolean Use_PM_Chgbck_Col_type_3
        {
            get { return _data.Use_PM_Chgbck_Col_type_3; }
            set { _data.Use_PM_Chgbck_Col_type_3 = value; OnPropertyChanged("Use_PM_Chgbck_Col_type_3"); }
		}
        public Boolean Use_GL_Prefix_Col_type_3
        {
            get { return _data.Use_GL_Prefix_Col_type_3; }
            set { _data.Use_GL_Prefix_Col_type_3 = value; OnPropertyChanged("Use_GL_Prefix_Col_type_3"); }
		}
        public Boolean Use_Payable_Col_type_3
        {
            get { return _data.Use_Payable_Col_type_3; }
            set { _data.Use_Payable_Col_type_3 = value; OnPropertyChanged("Use_Payable_Col_type_3"); }
		}
        public Boolean Use_Units_Col_type_3
        {
            get { return _data.Use_Units_Col_type_3; }
            set { _data.Use_Units_Col_type_3 = value; OnPropertyChanged("Use_Units_Col_type_3"); }
		}
        public Boolean Use_Pretax_Col_type_3
        {
            get { return _data.Use_Pretax_Col_type_3; }
            set { _data.Use_Pretax_Col_type_3 = value; OnPropertyChanged("Use_Pretax_Col_type_3"); }
		}
        public Boolean Use_Retainage_Col_type_3
        {
            get { return _data.Use_Retainage_Col_type_3; }
            set { _data.Use_Retainage_Col_type_3 = value; OnPropertyChanged("Use_Retainage_Col_type_3"); }
		}
        public Boolean Use_Misc_Deduction_Col_type_3
        {
            get { return _data.Use_Misc_Deduction_Col_type_3; }
            set { _data.Use_Misc_Deduction_Col_type_3 = value; OnPropertyChanged("Use_Misc_Deduction_Col_type_3"); }
		}
        public Boolean Use_Dist_Code_Col_type_3
        {
            get { return _data.Use_Dist_Code_Col_type_3; }
            set { _data.Use_Dist_Code_Col_type_3 = value; OnPropertyChanged("Use_Dist_Code_Col_type_3"); }
		}
        public Boolean Use_Draw_Col_type_3
        {
            get { return _data.Use_Draw_Col_type_3; }
            set { _data.Use_Draw_Col_type_3 = value; OnPropertyChanged("Use_Draw_Col_type_3"); }
		}
        public Boolean Use_Misc_Entry_1_Col_type_3
        {
            get { return _data.Use_Misc_Entry_1_Col_type_3; }
            set { _data.Use_Misc_Entry_1_Col_type_3 = value; OnPropertyChanged("Use_Misc_Entry_1_Col_type_3"); }
		}
        public Boolean Use_Misc_Entry_2_Col_type_3
        {
            get { return _data.Use_Misc_Entry_2_Col_type_3; }
            set { _data.Use_Misc_Entry_2_Col_type_3 = value; OnPropertyChanged("Use_Misc_Entry_2_Col_type_3"); }
		}
        public Boolean Use_Meter_Col_type_3
        {
            get { return _data.Use_Meter_Col_type_3; }
            set { _data.Use_Meter_Col_type_3 = value; OnPropertyChanged("Use_Meter_Col_type_3"); }
		}
        public Boolean Use_Desc_Col_type_3
        {
            get { return _data.Use_Desc_Col_type_3; }
            set { _data.Use_Desc_Col_type_3 = value; OnPropertyChanged("Use_Desc_Col_type_3"); }
		}
        public Boolean Use_Authorization_Col_type_3
        {
            get { return _data.Use_Authorization_Col_type_3; }
            set { _data.Use_Authorization_Col_type_3 = value; OnPropertyChanged("Use_Authorization_Col_type_3"); }
		}
        public Boolean Use_Default_Payment_Type_type_3
        {
            get { return _data.Use_Default_Payment_Type_type_3; }
            set { _data.Use_Default_Payment_Type_type_3 = value; OnPropertyChanged("Use_Default_Payment_Type_type_3"); }
		}
        /// <summary>
        /// Type 4 properties. The lookup for "Use_Authorization_Col_type_4" gives "Use Authorizatn
        /// Cl, typ 4", shortened text that only the dictionary supplies.
        /// </summary>
        public Boolean Use_Commitment_Col_type_4
        {
            get { return _data.Use_Commitment_Col_type_4; }
            set { _data.Use_Commitment_Col_type_4 = value; OnPropertyChanged("Use_Commitment_Col_type_4"); }
		}
        public Boolean Use_EQ_Info_Cols_type_4
        {
            get { return _data.Use_EQ_Info_Cols_type_4; }
            set { _data.Use_EQ_Info_Cols_type_4 = value; OnPropertyChanged("Use_EQ_Info_Cols_type_4"); }
		}
        public Boolean Use_JC_Info_Cols_type_4
        {
            get { return _data.Use_JC_Info_Cols_type_4; }
            set { _data.Use_JC_Info_Cols_type_4 = value; OnPropertyChanged("Use_JC_Info_Cols_type_4"); }
		}
        public Boolean Use_BL_Info_Cols_type_4
        {
            get { return _data.Use_BL_Info_Cols_type_4; }
            set { _data.Use_BL_Info_Cols_type_4 = value; OnPropertyChanged("Use_BL_Info_Cols_type_4"); }
		}
        public Boolean Use_PM_Chgbck_Col_type_4
        {
            get { return _data.Use_PM_Chgbck_Col_type_4; }
            set { _data.Use_PM_Chgbck_Col_type_4 = value; OnPropertyChanged("Use_PM_Chgbck_Col_type_4"); }
		}
        public Boolean Use_GL_Prefix_Col_type_4
        {
            get { return _data.Use_GL_Prefix_Col_type_4; }
            set { _data.Use_GL_Prefix_Col_type_4 = value; OnPropertyChanged("Use_GL_Prefix_Col_type_4"); }
		}
        public Boolean Use_Payable_Col_type_4
        {
            get { return _data.Use_Payable_Col_type_4; }
            set { _data.Use_Payable_Col_type_4 = value; OnPropertyChanged("Use_Payable_Col_type_4"); }
		}
        public Boolean Use_Units_Col_type_4
        {
            get { return _data.Use_Units_Col_type_4; }
            set { _data.Use_Units_Col_type_4 = value; OnPropertyChanged("Use_Units_Col_type_4"); }
		}
        public Boolean Use_Pretax_Col_type_4
        {
            get { return _data.Use_Pretax_Col_type_4; }
            set { _data.Use_Pretax_Col_type_4 = value; OnPropertyChanged("Use_Pretax_Col_type_4"); }
		}
        public Boolean Use_Retainage_Col_type_4
        {
            get { return _data.Use_Retainage_Col_type_4; }
            set { _data.Use_Retainage_Col_type_4 = value; OnPropertyChanged("Use_Retainage_Col_type_4"); }
		}
        public Boolean Use_Misc_Deduction_Col_type_4
        {
            get { return _data.Use_Misc_Deduction_Col_type_4; }
            set { _data.Use_Misc_Deduction_Col_type_4 = value; OnPropertyChanged("Use_Misc_Deduction_Col_type_4"); }
		}
        public Boolean Use_Dist_Code_Col_type_4
        {
            get { return _data.Use_Dist_Code_Col_type_4; }
            set { _data.Use_Dist_Code_Col_type_4 = value; OnPropertyChanged("Use_Dist_Code_Col_type_4"); }
		}
        public Boolean Use_Draw_Col_type_4
        {
            get { return _data.Use_Draw_Col_type_4; }
            set { _data.Use_Draw_Col_type_4 = value; OnPropertyChanged("Use_Draw_Col_type_4"); }
		}
        public Boolean Use_Misc_Entry_1_Col_type_4
        {
            get { return _data.Use_Misc_Entry_1_Col_type_4; }
            set { _data.Use_Misc_Entry_1_Col_type_4 = value; OnPropertyChanged("Use_Misc_Entry_1_Col_type_4"); }
		}
        public Boolean Use_Misc_Entry_2_Col_type_4
        {
            get { return _data.Use_Misc_Entry_2_Col_type_4; }
            set { _data.Use_Misc_Entry_2_Col_type_4 = value; OnPropertyChanged("Use_Misc_Entry_2_Col_type_4"); }
		}
        public Boolean Use_Meter_Col_type_4
        {
            get { return _data.Use_Meter_Col_type_4; }
            set { _data.Use_Meter_Col_type_4 = value; OnPropertyChanged("Use_Meter_Col_type_4"); }
		}
        public Boolean Use_Desc_Col_type_4
        {
            get { return _data.Use_Desc_Col_type_4; }
            set { _data.Use_Desc_Col_type_4 = value; OnPropertyChanged("Use_Desc_Col_type_4"); }
		}
        public Boolean Use_Authorization_Col_type_4
        {
            get { return _data.Use_Authorization_Col_type_4; }
            set { _data.Use_Authorization_Col_type_4 = value; OnPropertyChanged("Use_Authorization_Col_type_4"); }
		}
        public Boolean Use_Default_Payment_Type_type_4
        {
            get { return _data.Use_Default_Payment_Type_type_4; }
            set { _data.Use_Default_Payment_Type_type_4 = value; OnPropertyChanged("Use_Default_Payment_Type_type_4"); }
		}
        /// <summary>
        /// Type 5 properties, the last block. Setting one of them has no effect on the same column
        /// in types 1 through 4.
        /// </summary>
        public Boolean Use_Commitment_Col_type_5
        {
            get { return _data.Use_Commitment_Col_type_5; }
            set { _data.Use_Commitment_Col_type_5 = value; OnPropertyChanged("Use_Commitment_Col_type_5"); }
		}
        public Boolean Use_EQ_Info_Cols_type_5
        {
            get { return _data.Use_EQ_Info_Cols_type_5; }
            set { _data.Use_EQ_Info_Cols_type_5 = value; OnPropertyChanged("Use_EQ_Info_Cols_type_5"); }
		}
        public Boolean Use_JC_Info_Cols_type_5
        {
            get { return _data.Use_JC_Info_Cols_type_5; }
            set { _data.Use_JC_Info_Cols_type_5 = value; OnPropertyChanged("Use_JC_Info_Cols_type_5"); }
		}
        public Boolean Use_BL_Info_Cols_type_5
        {
            get { return _data.Use_BL_Info_Cols_type_5; }
            set { _data.Use_BL_Info_Cols_type_5 = value; OnPropertyChanged("Use_BL_Info_Cols_type_5"); }
		}
        public Boolean Use_PM_Chgbck_Col_type_5
        {
            get { return _data.Use_PM_Chgbck_Col_type_5; }
            set { _data.Use_PM_Chgbck_Col_type_5 = value; OnPropertyChanged("Use_PM_Chgbck_Col_type_5"); }
		}
        public Boolean Use_GL_Prefix_Col_type_5
        {
            get { return _data.Use_GL_Prefix_Col_type_5; }
            set { _data.Use_GL_Prefix_Col_type_5 = value; OnPropertyChanged("Use_GL_Prefix_Col_type_5"); }
		}
        public Boolean Use_Payable_Col_type_5
        {
            get { return _data.Use_Payable_Col_type_5; }
            set { _data.Use_Payable_Col_type_5 = value; OnPropertyChanged("Use_Payable_Col_type_5"); }
		}
        public Boolean Use_Units_Col_type_5
        {
            get { return _data.Use_Units_Col_type_5; }
            set { _data.Use_Units_Col_type_5 = value; OnPropertyChanged("Use_Units_Col_type_5"); }
		}
        public Boolean Use_Pretax_Col_type_5
        {
            get { return _data.Use_Pretax_Col_type_5; }
            set { _data.Use_Pretax_Col_type_5 = value; OnPropertyChanged("Use_Pretax_Col_type_5"); }
		}
        public Boolean Use_Retainage_Col_type_5
        {
            get { return _data.Use_Retainage_Col_type_5; }
            set { _data.Use_Retainage_Col_type_5 = value; OnPropertyChanged("Use_Retainage_Col_type_5"); }
		}
        public Boolean Use_Misc_Deduction_Col_type_5
        {
            get { return _data.Use_Misc_Deduction_Col_type_5; }
            set { _data.Use_Misc_Deduction_Col_type_5 = value; OnPropertyChanged("Use_Misc_Deduction_Col_type_5"); }
		}
        public Boolean Use_Dist_Code_Col_type_5
        {
            get { return _data.Use_Dist_Code_Col_type_5; }
            set { _data.Use_Dist_Code_Col_type_5 = value; OnPropertyChanged("Use_Dist_Code_Col_type_5"); }
		}
        public Boolean Use_Draw_Col_type_5
        {
            get { return _data.Use_Draw_Col_type_5; }
            set { _data.Use_Draw_Col_type_5 = value; OnPropertyChanged("Use_Draw_Col_type_5"); }
		}
        public Boolean Use_Misc_Entry_1_Col_type_5
        {
            get { return _data.Use_Misc_Entry_1_Col_type_5; }
            set { _data.Use_Misc_Entry_1_Col_type_5 = value; OnPropertyChanged("Use_Misc_Entry_1_Col_type_5"); }
		}
        public Boolean Use_Misc_Entry_2_Col_type_5
        {
            get { return _data.Use_Misc_Entry_2_Col_type_5; }
            set { _data.Use_Misc_Entry_2_Col_type_5 = value; OnPropertyChanged("Use_Misc_Entry_2_Col_type_5"); }
		}
        public Boolean Use_Meter_Col_type_5
        {
            get { return _data.Use_Meter_Col_type_5; }
            set { _data.Use_Meter_Col_type_5 = value; OnPropertyChanged("Use_Meter_Col_type_5"); }
		}
        public Boolean Use_Desc_Col_type_5
        {
            get { return _data.Use_Desc_Col_type_5; }
            set { _data.Use_Desc_Col_type_5 = value; OnPropertyChanged("Use_Desc_Col_type_5"); }
		}
        public Boolean Use_Authorization_Col_type_5
        {
            get { return _data.Use_Authorization_Col_type_5; }
            set { _data.Use_Authorization_Col_type_5 = value; OnPropertyChanged("Use_Authorization_Col_type_5"); }
		}
        /// <summary>
        /// Closes the type blocks. Its label is "Use Deflt Pymnt Ty, typ 5", and the name string
        /// sent on set is the full identifier.
        /// </summary>
        public Boolean Use_Default_Payment_Type_type_5
        {
            get { return _data.Use_Default_Payment_Type_type_5; }
            set { _data.Use_Default_Payment_Type_type_5 = value; OnPropertyChanged("Use_Default_Payment_Type_type_5"); }
		}
        /// <summary>
        /// Default text properties are stored as given. A null assignment leaves the field null and
        /// is still reported through OnPropertyChanged.
        /// </summary>
        public String Default_Misc_Entry_1
        {
            get { return _data.Default_Misc_Entry_1; }
            set { _data.Default_Misc_Entry_1 = value; OnPropertyChanged("Default_Misc_Entry_1"); }
		}
        public String Default_Misc_Entry_2
        {
            get { return _data.Default_Misc_Entry_2; }
            set { _data.Default_Misc_Entry_2 = value; OnPropertyChanged("Default_Misc_Entry_2"); }
		}
        /// <summary>
        /// Printing switches. The lookup for "Print_Invoices_on_Regstr" returns "Print Invoices on
        /// Regstr", keeping the identifier's abbreviation.
        /// </summary>
        public Boolean Print_Check_Register
        {
            get { return _data.Print_Check_Register; }
            set { _data.Print_Check_Register = value; OnPropertyChanged("Print_Check_Register"); }
		}
        public Boolean Print_Invoices_on_Regstr
        {
            get { return _data.Print_Invoices_on_Regstr; }
            set { _data.Print_Invoices_on_Regstr = value; OnPropertyChanged("Print_Invoices_on_Regstr"); }
		}
        public Boolean Print_Stub_Carbons
        {
            get { return _data.Print_Stub_Carbons; }
            set { _data.Print_Stub_Carbons = value; OnPropertyChanged("Print_Stub_Carbons"); }
		}
        public Boolean Using_Laser_Forms
        {
            get { return _data.Using_Laser_Forms; }
            set { _data.Using_Laser_Forms = value; OnPropertyChanged("Using_Laser_Forms"); }
		}
        public Boolean Using_MICR_Encoding
        {
            get { return _data.Using_MICR_Encoding; }
            set { _data.Using_MICR_Encoding = value; OnPropertyChanged("Using_MICR_Encoding"); }
		}
        /// <summary>
        /// The literal "Update_last_Check" must keep its lowercase l. A key spelled
        /// "Update_Last_Check" would not be found, because the dictionary comparer is
        /// case-sensitive.
        /// </summary>
        public Boolean Update_last_Check
        {
            get { return _data.Update_last_Check; }
            set { _data.Update_last_Check = value; OnPropertyChanged("Update_last_Check"); }
		}
        public Boolean Update_Last_Quick_Check
        {
            get { return _data.Update_Last_Quick_Check; }
            set { _data.Update_Last_Quick_Check = value; OnPropertyChanged("Update_Last_Quick_Check"); }
		}
        /// <summary>
        /// The label "Manual/Quick Checks Jrnal" contains a slash that the identifier cannot. It is
        /// the dictionary entry, not the name, that carries it.
        /// </summary>
        public Int16 ManualQuick_Checks_Journal
        {
            get { return _data.ManualQuick_Checks_Journal; }
            set { _data.ManualQuick_Checks_Journal = value; OnPropertyChanged("ManualQuick_Checks_Journal"); }
		}
        public Boolean Use_Trust_Accounting
        {
            get { return _data.Use_Trust_Accounting; }
            set { _data.Use_Trust_Accounting = value; OnPropertyChanged("Use_Trust_Accounting"); }
		}
        /// <summary>
        /// Text stored verbatim. The getter hands back exactly what was last assigned, or null on a
        /// fresh instance.
        /// </summary>
        public String Summarized_Desc
        {
            get { return _data.Summarized_Desc; }
            set { _data.Summarized_Desc = value; OnPropertyChanged("Summarized_Desc"); }
		}
        public Int16 Lien_Waiver_Accum
        {
            get { return _data.Lien_Waiver_Accum; }
            set { _data.Lien_Waiver_Accum = value; OnPropertyChanged("Lien_Waiver_Accum"); }
		}
        /// <summary>
        /// Account string properties report changes under their own names. A change to
        /// AP_Payable_Account does not touch Credit_Card_Payable_Account or any other account
        /// field.
        /// </summary>
        public String AP_Payable_Account
        {
            get { return _data.AP_Payable_Account; }
            set { _data.AP_Payable_Account = value; OnPropertyChanged("AP_Payable_Account"); }
		}
        public String Credit_Card_Payable_Account
        {
            get { return _data.Credit_Card_Payable_Account; }
            set { _data.Credit_Card_Payable_Account = value; OnPropertyChanged("Credit_Card_Payable_Account"); }
		}
        public String Commitment_Payable_Acct
        {
            get { return _data.Commitment_Payable_Acct; }
            set { _data.Commitment_Payable_Acct = value; OnPropertyChanged("Commitment_Payable_Acct"); }
		}
        public String PO_Payable_Account
        {
            get { return _data.PO_Payable_Account; }
            set { _data.PO_Payable_Account = value; OnPropertyChanged("PO_Payable_Account"); }
		}
        public String Retainage_Payable_Account
        {
            get { return _data.Retainage_Payable_Account; }
            set { _data.Retainage_Payable_Account = value; OnPropertyChanged("Retainage_Payable_Account"); }
		}
        public String Discount_Account
        {
            get { return _data.Discount_Account; }
            set { _data.Discount_Account = value; OnPropertyChanged("Discount_Account"); }
		}
        public String Misc_Deduction_Account
        {
            get { return _data.Misc_Deduction_Account; }
            set { _data.Misc_Deduction_Account = value; OnPropertyChanged("Misc_Deduction_Account"); }
		}
        /// <summary>
        /// The identifier ends in lowercase "account", unlike Misc_Deduction_Account above. The
        /// literal and the dictionary key keep that spelling, and its label is "Misc Deduction2
        /// account".
        /// </summary>
        public String Misc_Deduction2_account
        {
            get { return _data.Misc_Deduction2_account; }
            set { _data.Misc_Deduction2_account = value; OnPropertyChanged("Misc_Deduction2_account"); }
		}
        public String Intercompany_Payable
        {
            get { return _data.Intercompany_Payable; }
            set { _data.Intercompany_Payable = value; OnPropertyChanged("Intercompany_Payable"); }
		}
        public String Intercompany_Receivable
        {
            get { return _data.Intercompany_Receivable; }
            set { _data.Intercompany_Receivable = value; OnPropertyChanged("Intercompany_Receivable"); }
		}
        /// <summary>
        /// Byte properties accept 0 to 255. An int constant in that range assigns implicitly, but
        /// an int variable needs a (Byte) cast.
        /// </summary>
        public Byte Invoice_Journal
        {
            get { return _data.Invoice_Journal; }
            set { _data.Invoice_Journal = value; OnPropertyChanged("Invoice_Journal"); }
		}
        public Byte Check_Journal
        {
            get { return _data.Check_Journal; }
            set { _data.Check_Journal = value; OnPropertyChanged("Check_Journal"); }
		}
        /// <summary>
        /// Three Int16 selectors with labels "Reference 1 Contents", "Reference 2 Contents" and
        /// "Description Contents". The value is stored without checking it against a list of
        /// allowed codes.
        /// </summary>
        public Int16 Reference_1_Contents
        {
            get { return _data.Reference_1_Contents; }
            set { _data.Reference_1_Contents = value; OnPropertyChanged("Reference_1_Contents"); }
		}
        public Int16 Reference_2_Contents
        {
            get { return _data.Reference_2_Contents; }
            set { _data.Reference_2_Contents = value; OnPropertyChanged("Reference_2_Contents"); }
		}
        public Int16 Description_Contents
        {
            get { return _data.Description_Contents; }
            set { _data.Description_Contents = value; OnPropertyChanged("Description_Contents"); }
		}
        /// <summary>
        /// Start of the payment selection display group: Level and Items are Int16 codes, and the
        /// properties after them are Boolean switches named by the item they show.
        /// </summary>
        public Int16 Pmt_Sel_Disp_Level
        {
            get { return _data.Pmt_Sel_Disp_Level; }
            set { _data.Pmt_Sel_Disp_Level = value; OnPropertyChanged("Pmt_Sel_Disp_Level"); }
		}
        public Int16 Pmt_Sel_Disp_Items
        {
            get { return _data.Pmt_Sel_Disp_Items; }
            set { _data.Pmt_Sel_Disp_Items = value; OnPropertyChanged("Pmt_Sel_Disp_Items"); }
		}
        public Boolean Pmt_Sel_Disp_Detail
        {
            get { return _data.Pmt_Sel_Disp_Detail; }
            set { _data.Pmt_Sel_Disp_Detail = value; OnPropertyChanged("Pmt_Sel_Disp_Detail"); }
		}
        public Boolean Pmt_Sel_Disp_Dist_Code
        {
            get { return _data.Pmt_Sel_Disp_Dist_Code; }
            set { _data.Pmt_Sel_Disp_Dist_Code = value; OnPropertyChanged("Pmt_Sel_Disp_Dist_Code"); }
		}
        public Boolean Pmt_Sel_Disp_Account
        {
            get { return _data.Pmt_Sel_Disp_Account; }
            set { _data.Pmt_Sel_Disp_Account = value; OnPropertyChanged("Pmt_Sel_Disp_Account"); }
		}
        public Boolean Pmt_Sel_Disp_Equipment
        {
            get { return _data.Pmt_Sel_Disp_Equipment; }
            set { _data.Pmt_Sel_Disp_Equipment = value; OnPropertyChanged("Pmt_Sel_Disp_Equipment"); }
		}
        public Boolean Pmt_Sel_Disp_EQ_Cost_Code
        {
            get { return _data.Pmt_Sel_Disp_EQ_Cost_Code; }
            set { _data.Pmt_Sel_Disp_EQ_Cost_Code = value; OnPropertyChanged("Pmt_Sel_Disp_EQ_Cost_Code"); }
		}
        public Boolean Pmt_Sel_Disp_Chargeback
        {
            get { return _data.Pmt_Sel_Disp_Chargeback; }
            set { _data.Pmt_Sel_Disp_Chargeback = value; OnPropertyChanged("Pmt_Sel_Disp_Chargeback"); }
		}
        public Boolean Pmt_Sel_Disp_Commitment
        {
            get { return _data.Pmt_Sel_Disp_Commitment; }
            set { _data.Pmt_Sel_Disp_Commitment = value; OnPropertyChanged("Pmt_Sel_Disp_Commitment"); }
		}
        public Boolean Pmt_Sel_Disp_Job
        {
            get { return _data.Pmt_Sel_Disp_Job; }
            set { _data.Pmt_Sel_Disp_Job = value; OnPropertyChanged("Pmt_Sel_Disp_Job"); }
		}
        public Boolean Pmt_Sel_Disp_Extra
        {
            get { return _data.Pmt_Sel_Disp_Extra; }
            set { _data.Pmt_Sel_Disp_Extra = value; OnPropertyChanged("Pmt_Sel_Disp_Extra"); }
		}
        public Boolean Pmt_Sel_Disp_Cost_Code
        {
            get { return _data.Pmt_Sel_Disp_Cost_Code; }
            set { _data.Pmt_Sel_Disp_Cost_Code = value; OnPropertyChanged("Pmt_Sel_Disp_Cost_Code"); }
		}
        public Boolean Pmt_Sel_Disp_Category
        {
            get { return _data.Pmt_Sel_Disp_Category; }
            set { _data.Pmt_Sel_Disp_Category = value; OnPropertyChanged("Pmt_Sel_Disp_Category"); }
		}
        public Boolean Pmt_Sel_Disp_Standard_Item
        {
            get { return _data.Pmt_Sel_Disp_Standard_Item; }
            set { _data.Pmt_Sel_Disp_Standard_Item = value; OnPropertyChanged("Pmt_Sel_Disp_Standard_Item"); }
		}
        public Boolean Pmt_Sel_Disp_Draw
        {
            get { return _data.Pmt_Sel_Disp_Draw; }
            set { _data.Pmt_Sel_Disp_Draw = value; OnPropertyChanged("Pmt_Sel_Disp_Draw"); }
		}
        /// <summary>
        /// Start of the approval invoice display group. Its labels parallel the Pmt_Sel_Disp ones;
        /// both shorten Standard_Item to "Standard Itm".
        /// </summary>
        public Int16 App_Inv_Disp_Level
        {
            get { return _data.App_Inv_Disp_Level; }
            set { _data.App_Inv_Disp_Level = value; OnPropertyChanged("App_Inv_Disp_Level"); }
		}
        public Int16 App_Inv_Disp_Items
        {
            get { return _data.App_Inv_Disp_Items; }
            set { _data.App_Inv_Disp_Items = value; OnPropertyChanged("App_Inv_Disp_Items"); }
		}
        public Boolean App_Inv_Disp_Detail
        {
            get { return _data.App_Inv_Disp_Detail; }
            set { _data.App_Inv_Disp_Detail = value; OnPropertyChanged("App_Inv_Disp_Detail"); }
		}
        public Boolean App_Inv_Disp_Dist_Code
        {
            get { return _data.App_Inv_Disp_Dist_Code; }
            set { _data.App_Inv_Disp_Dist_Code = value; OnPropertyChanged("App_Inv_Disp_Dist_Code"); }
		}
        public Boolean App_Inv_Disp_Account
        {
            get { return _data.App_Inv_Disp_Account; }
            set { _data.App_Inv_Disp_Account = value; OnPropertyChanged("App_Inv_Disp_Account"); }
		}
        public Boolean App_Inv_Disp_Equipment
        {
            get { return _data.App_Inv_Disp_Equipment; }
            set { _data.App_Inv_Disp_Equipment = value; OnPropertyChanged("App_Inv_Disp_Equipment"); }
		}
        public Boolean App_Inv_Disp_EQ_Cost_Code
        {
            get { return _data.App_Inv_Disp_EQ_Cost_Code; }
            set { _data.App_Inv_Disp_EQ_Cost_Code = value; OnPropertyChanged("App_Inv_Disp_EQ_Cost_Code"); }
		}
        public Boolean App_Inv_Disp_Chargeback
        {
            get { return _data.App_Inv_Disp_Chargeback; }
            set { _data.App_Inv_Disp_Chargeback = value; OnPropertyChanged("App_Inv_Disp_Chargeback"); }
		}
        public Boolean App_Inv_Disp_Commitment
        {
            get { return _data.App_Inv_Disp_Commitment; }
            set { _data.App_Inv_Disp_Commitment = value; OnPropertyChanged("App_Inv_Disp_Commitment"); }
		}
        public Boolean App_Inv_Disp_Job
        {
            get { return _data.App_Inv_Disp_Job; }
            set { _data.App_Inv_Disp_Job = value; OnPropertyChanged("App_Inv_Disp_Job"); }
		}
        public Boolean App_Inv_Disp_Extra
        {
            get { return _data.App_Inv_Disp_Extra; }
            set { _data.App_Inv_Disp_Extra = value; OnPropertyChanged("App_Inv_Disp_Extra"); }
		}
        public Boolean App_Inv_Disp_Cost_Code
        {
            get { return _data.App_Inv_Disp_Cost_Code; }
            set { _data.App_Inv_Disp_Cost_Code = value; OnPropertyChanged("App_Inv_Disp_Cost_Code"); }
		}
        public Boolean App_Inv_Disp_Category
        {
            get { return _data.App_Inv_Disp_Category; }
            set { _data.App_Inv_Disp_Category = value; OnPropertyChanged("App_Inv_Disp_Category"); }
		}
        public Boolean App_Inv_Disp_Standard_Item
        {
            get { return _data.App_Inv_Disp_Standard_Item; }
            set { _data.App_Inv_Disp_Standard_Item = value; OnPropertyChanged("App_Inv_Disp_Standard_Item"); }
		}
        public Boolean App_Inv_Disp_Draw
        {
            get { return _data.App_Inv_Disp_Draw; }
            set { _data.App_Inv_Disp_Draw = value; OnPropertyChanged("App_Inv_Disp_Draw"); }
		}
        /// <summary>
        /// Byte code for the default chargeback date, holding 0 to 255.
        /// </summary>
        public Byte Default_Chargeback_Date
        {
            get { return _data.Default_Chargeback_Date; }
            set { _data.Default_Chargeback_Date = value; OnPropertyChanged("Default_Chargeback_Date"); }
		}
        /// <summary>
        /// The label for this key is "Chrgbk Sttngs Inv Date +d"; the plus sign appears only in the
        /// dictionary text. The value is a UInt16 from 0 to 65535.
        /// </summary>
        public UInt16 Chrgbk_Sttngs_Inv_Date_d
        {
            get { return _data.Chrgbk_Sttngs_Inv_Date_d; }
            set { _data.Chrgbk_Sttngs_Inv_Date_d = value; OnPropertyChanged("Chrgbk_Sttngs_Inv_Date_d"); }
		}
        public Byte Accnt_Date_on_Charges
        {
            get { return _data.Accnt_Date_on_Charges; }
            set { _data.Accnt_Date_on_Charges = value; OnPropertyChanged("Accnt_Date_on_Charges"); }
		}
        public Byte Markup_Display_Options
        {
            get { return _data.Markup_Display_Options; }
            set { _data.Markup_Display_Options = value; OnPropertyChanged("Markup_Display_Options"); }
		}
        public Boolean Calc_Mrkup_on_Taxed_Amt
        {
            get { return _data.Calc_Mrkup_on_Taxed_Amt; }
            set { _data.Calc_Mrkup_on_Taxed_Amt = value; OnPropertyChanged("Calc_Mrkup_on_Taxed_Amt"); }
		}
        /// <summary>
        /// Any Byte value from 0 to 255 is accepted and stored as given.
        /// </summary>
        public Byte Chrgbk_Sttngs_day_of_mnth
        {
            get { return _data.Chrgbk_Sttngs_day_of_mnth; }
            set { _data.Chrgbk_Sttngs_day_of_mnth = value; OnPropertyChanged("Chrgbk_Sttngs_day_of_mnth"); }
		}
        /// <summary>
        /// Assigning null clears the date and still calls OnPropertyChanged. A reader cannot tell a
        /// cleared date from one that was never set.
        /// </summary>
        public DateTime? Last_Electronic_Pmt_Date
        {
            get { return _data.Last_Electronic_Pmt_Date; }
            set { _data.Last_Electronic_Pmt_Date = value; OnPropertyChanged("Last_Electronic_Pmt_Date"); }
		}
        public String Last_Electronic_Pmt_Mod
        {
            get { return _data.Last_Electronic_Pmt_Mod; }
            set { _data.Last_Electronic_Pmt_Mod = value; OnPropertyChanged("Last_Electronic_Pmt_Mod"); }
		}
        public String Destination_Name
        {
            get { return _data.Destination_Name; }
            set { _data.Destination_Name = value; OnPropertyChanged("Destination_Name"); }
		}
        /// <summary>
        /// The property exposes the UInt32 directly, so any text form a caller needs, with or
        /// without leading zeros, is produced outside this class.
        /// </summary>
        public UInt32 Destination_Routing_Num
        {
            get { return _data.Destination_Routing_Num; }
            set { _data.Destination_Routing_Num = value; OnPropertyChanged("Destination_Routing_Num"); }
		}
        public Int16 Origin_Type
        {
            get { return _data.Origin_Type; }
            set { _data.Origin_Type = value; OnPropertyChanged("Origin_Type"); }
		}
        public String Origin_Name
        {
            get { return _data.Origin_Name; }
            set { _data.Origin_Name = value; OnPropertyChanged("Origin_Name"); }
		}
        public UInt32 Origin_Routing_Num
        {
            get { return _data.Origin_Routing_Num; }
            set { _data.Origin_Routing_Num = value; OnPropertyChanged("Origin_Routing_Num"); }
		}
        /// <summary>
        /// The dictionary label for this key ends with a question mark, "Generate Unbalanced
        /// File?", which the identifier cannot contain.
        /// </summary>
        public Boolean Generate_Unbalanced_File
        {
            get { return _data.Generate_Unbalanced_File; }
            set { _data.Generate_Unbalanced_File = value; OnPropertyChanged("Generate_Unbalanced_File"); }
		}
        /// <summary>
        /// Int16 code property, separate from the string-typed Electronic_Pmt_Tran_type further
        /// down.
        /// </summary>
        public Int16 Elec_Pmt_Transfer_Type
        {
            get { return _data.Elec_Pmt_Transfer_Type; }
            set { _data.Elec_Pmt_Transfer_Type = value; OnPropertyChanged("Elec_Pmt_Transfer_Type"); }
		}
        /// <summary>
        /// The Net, Credit and Debit properties set one Boolean each. No setter clears the others,
        /// so assigning Credit true leaves Net and Debit as they were.
        /// </summary>
        public Boolean Electronic_Payment_Net
        {
            get { return _data.Electronic_Payment_Net; }
            set { _data.Electronic_Payment_Net = value; OnPropertyChanged("Electronic_Payment_Net"); }
		}
        public Boolean Electronic_Payment_Credit
        {
            get { return _data.Electronic_Payment_Credit; }
            set { _data.Electronic_Payment_Credit = value; OnPropertyChanged("Electronic_Payment_Credit"); }
		}
        public Boolean Electronic_Payment_Debit
        {
            get { return _data.Electronic_Payment_Debit; }
            set { _data.Electronic_Payment_Debit = value; OnPropertyChanged("Electronic_Payment_Debit"); }
		}
        public String Electronic_Pmt_Tran_type
        {
            get { return _data.Electronic_Pmt_Tran_type; }
            set { _data.Electronic_Pmt_Tran_type = value; OnPropertyChanged("Electronic_Pmt_Tran_type"); }
		}
        /// <summary>
        /// The string is returned exactly as stored, with no masking or formatting applied by this
        /// class.
        /// </summary>
        public String Bank_Assigned_ID
        {
            get { return _data.Bank_Assigned_ID; }
            set { _data.Bank_Assigned_ID = value; OnPropertyChanged("Bank_Assigned_ID"); }
		}
        public Int16 CR_Compliance_Cutoff_Date
        {
            get { return _data.CR_Compliance_Cutoff_Date; }
            set { _data.CR_Compliance_Cutoff_Date = value; OnPropertyChanged("CR_Compliance_Cutoff_Date"); }
		}
        /// <summary>
        /// Boolean override; false on a fresh instance. The six Int16 LW codes after it are set
        /// independently of it.
        /// </summary>
        public Boolean Override_Vendor_LW
        {
            get { return _data.Override_Vendor_LW; }
            set { _data.Override_Vendor_LW = value; OnPropertyChanged("Override_Vendor_LW"); }
		}
        /// <summary>
        /// The conditional and unconditional groups of three codes each are parallel. A change to
        /// Generate_Cond_LW is reported under that name only and does not affect
        /// Generate_Uncond_LW.
        /// </summary>
        public Int16 Generate_Cond_LW
        {
            get { return _data.Generate_Cond_LW; }
            set { _data.Generate_Cond_LW = value; OnPropertyChanged("Generate_Cond_LW"); }
		}
        public Int16 Final_Cond_LW_Amount
        {
            get { return _data.Final_Cond_LW_Amount; }
            set { _data.Final_Cond_LW_Amount = value; OnPropertyChanged("Final_Cond_LW_Amount"); }
		}
        public Int16 Conditional_LW_Thru_Date
        {
            get { return _data.Conditional_LW_Thru_Date; }
            set { _data.Conditional_LW_Thru_Date = value; OnPropertyChanged("Conditional_LW_Thru_Date"); }
		}
        public Int16 Generate_Uncond_LW
        {
            get { return _data.Generate_Uncond_LW; }
            set { _data.Generate_Uncond_LW = value; OnPropertyChanged("Generate_Uncond_LW"); }
		}
        public Int16 Final_Uncond_LW_Amount
        {
            get { return _data.Final_Uncond_LW_Amount; }
            set { _data.Final_Uncond_LW_Amount = value; OnPropertyChanged("Final_Uncond_LW_Amount"); }
		}
        public Int16 Uncond_LW_Thru_Date
        {
            get { return _data.Uncond_LW_Thru_Date; }
            set { _data.Uncond_LW_Thru_Date = value; OnPropertyChanged("Uncond_LW_Thru_Date"); }
		}
        /// <summary>
        /// Format text properties; the lookup for "Conditional_Final_Format" returns "Conditional
        /// Final Format". The stored strings are not interpreted here.
        /// </summary>
        public String Conditional_Partial_Fmt
        {
            get { return _data.Conditional_Partial_Fmt; }
            set { _data.Conditional_Partial_Fmt = value; OnPropertyChanged("Conditional_Partial_Fmt"); }
		}
        public String Conditional_Final_Format
        {
            get { return _data.Conditional_Final_Format; }
            set { _data.Conditional_Final_Format = value; OnPropertyChanged("Conditional_Final_Format"); }
		}
        public String Unconditional_Partial_Fmt
        {
            get { return _data.Unconditional_Partial_Fmt; }
            set { _data.Unconditional_Partial_Fmt = value; OnPropertyChanged("Unconditional_Partial_Fmt"); }
		}
        public String Unconditional_Final_Fmt
        {
            get { return _data.Unconditional_Final_Fmt; }
            set { _data.Unconditional_Final_Fmt = value; OnPropertyChanged("Unconditional_Final_Fmt"); }
		}
        /// <summary>
        /// First cell of the warning and error matrix. Each of the twelve properties reports its
        /// own name, for example "Warn_LW_At_Invoice_Entry", whose label is "Warn LW At Invoice
        /// Entry".
        /// </summary>
        public Boolean Warn_LW_At_Invoice_Entry
        {
            get { return _data.Warn_LW_At_Invoice_Entry; }
            set { _data.Warn_LW_At_Invoice_Entry = value; OnPropertyChanged("Warn_LW_At_Invoice_Entry"); }
		}
        public Boolean Warn_LW_At_Select_to_Pay
        {
            get { return _data.Warn_LW_At_Select_to_Pay; }
            set { _data.Warn_LW_At_Select_to_Pay = value; OnPropertyChanged("Warn_LW_At_Select_to_Pay"); }
		}
        public Boolean Error_LW_At_Payment
        {
            get { return _data.Error_LW_At_Payment; }
            set { _data.Error_LW_At_Payment = value; OnPropertyChanged("Error_LW_At_Payment"); }
		}
        public Boolean Warn_CR_At_Invoice_Entry
        {
            get { return _data.Warn_CR_At_Invoice_Entry; }
            set { _data.Warn_CR_At_Invoice_Entry = value; OnPropertyChanged("Warn_CR_At_Invoice_Entry"); }
		}
        public Boolean Warn_CR_At_Select_to_Pay
        {
            get { return _data.Warn_CR_At_Select_to_Pay; }
            set { _data.Warn_CR_At_Select_to_Pay = value; OnPropertyChanged("Warn_CR_At_Select_to_Pay"); }
		}
        public Boolean Error_CR_At_Payment
        {
            get { return _data.Error_CR_At_Payment; }
            set { _data.Error_CR_At_Payment = value; OnPropertyChanged("Error_CR_At_Payment"); }
		}
        public Boolean Warn_Ins_At_Invoice_Entry
        {
            get { return _data.Warn_Ins_At_Invoice_Entry; }
            set { _data.Warn_Ins_At_Invoice_Entry = value; OnPropertyChanged("Warn_Ins_At_Invoice_Entry"); }
		}
        public Boolean Warn_Ins_At_Select_to_Pay
        {
            get { return _data.Warn_Ins_At_Select_to_Pay; }
            set { _data.Warn_Ins_At_Select_to_Pay = value; OnPropertyChanged("Warn_Ins_At_Select_to_Pay"); }
		}
        public Boolean Error_Ins_At_Payment
        {
            get { return _data.Error_Ins_At_Payment; }
            set { _data.Error_Ins_At_Payment = value; OnPropertyChanged("Error_Ins_At_Payment"); }
		}
        public Boolean Warn_Misc_At_Inv_Entry
        {
            get { return _data.Warn_Misc_At_Inv_Entry; }
            set { _data.Warn_Misc_At_Inv_Entry = value; OnPropertyChanged("Warn_Misc_At_Inv_Entry"); }
		}
        public Boolean Warn_Misc_At_Sel_to_Pay
        {
            get { return _data.Warn_Misc_At_Sel_to_Pay; }
            set { _data.Warn_Misc_At_Sel_to_Pay = value; OnPropertyChanged("Warn_Misc_At_Sel_to_Pay"); }
		}
        public Boolean Error_Misc_At_Payment
        {
            get { return _data.Error_Misc_At_Payment; }
            set { _data.Error_Misc_At_Payment = value; OnPropertyChanged("Error_Misc_At_Payment"); }
		}
        /// <summary>
        /// EFT properties. The identifier strings begin with "EFT_", and the same prefix appears in
        /// their dictionary labels, for example "EFT Originator ID".
        /// </summary>
        public String EFT_Originator_ID
        {
            get { return _data.EFT_Originator_ID; }
            set { _data.EFT_Originator_ID = value; OnPropertyChanged("EFT_Originator_ID"); }
		}
        public UInt32 EFT_Dest_Data_Centre
        {
            get { return _data.EFT_Dest_Data_Centre; }
            set { _data.EFT_Dest_Data_Centre = value; OnPropertyChanged("EFT_Dest_Data_Centre"); }
		}
        /// <summary>
        /// Values above 65535 cannot be held. An int variable needs an explicit (UInt16) cast,
        /// which in an unchecked context keeps only the low 16 bits.
        /// </summary>
        public UInt16 EFT_Returns_Inst_ID
        {
            get { return _data.EFT_Returns_Inst_ID; }
            set { _data.EFT_Returns_Inst_ID = value; OnPropertyChanged("EFT_Returns_Inst_ID"); }
		}
        /// <summary>
        /// UInt32 property; 0 on a fresh instance, and any value up to 4294967295 is accepted.
        /// </summary>
        public UInt32 EFT_Returns_Branch_Rtng
        {
            get { return _data.EFT_Returns_Branch_Rtng; }
            set { _data.EFT_Returns_Branch_Rtng = value; OnPropertyChanged("EFT_Returns_Branch_Rtng"); }
		}
        public String EFT_Returns_Account_Num
        {
            get { return _data.EFT_Returns_Account_Num; }
            set { _data.EFT_Returns_Account_Num = value; OnPropertyChanged("EFT_Returns_Account_Num"); }
		}
        public UInt16 EFT_Settle_Inst_ID
        {
            get { return _data.EFT_Settle_Inst_ID; }
            set { _data.EFT_Settle_Inst_ID = value; OnPropertyChanged("EFT_Settle_Inst_ID"); }
		}
        public UInt32 EFT_Settle_Branch_Rtng
        {
            get { return _data.EFT_Settle_Branch_Rtng; }
            set { _data.EFT_Settle_Branch_Rtng = value; OnPropertyChanged("EFT_Settle_Branch_Rtng"); }
		}
        public Byte EFT_Settle_Account_Num
        {
            get { return _data.EFT_Settle_Account_Num; }
            set { _data.EFT_Settle_Account_Num = value; OnPropertyChanged("EFT_Settle_Account_Num"); }
		}
        public Boolean EFT_Include_Hard_Return
        {
            get { return _data.EFT_Include_Hard_Return; }
            set { _data.EFT_Include_Hard_Return = value; OnPropertyChanged("EFT_Include_Hard_Return"); }
		}
        /// <summary>
        /// Last setting in the record. Its dictionary key "EFT_Include_Item_Trace" maps to "EFT
        /// Include Item Trace".
        /// </summary>
        public Boolean EFT_Include_Item_Trace
        {
            get { return _data.EFT_Include_Item_Trace; }
            set { _data.EFT_Include_Item_Trace = value; OnPropertyChanged("EFT_Include_Item_Trace"); }
		}
       
    }
}
