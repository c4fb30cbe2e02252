/*
 * Translates an application-side property name for the APM_MASTER(AP_CONTROLS_VIEW) record into
 * the name of its SQL column, and reports whether such a column is indexed. The translation is a
 * fixed table written as a chain of exact string comparisons, tried top to bottom until one
 * matches. Any name not in the table comes back unchanged, so callers always get a string they can
 * use as a column name. The indexing query answers false for every name, so no property of this
 * record is treated as indexed.
 */
namespace Sage.ALLAREL.dbo
{
    /// <summary>
    /// Database Table: APM_MASTER(AP_CONTROLS_VIEW)
    /// </summary>
    public partial class APM_MASTER__AP_CONTROLS_VIEW: Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        /// <summary>
        /// Finds the column by comparing the argument with each known property name in turn, using
        /// C# string equality, which is ordinal and case-sensitive, and returns the paired column
        /// at the first match. For example, "YearEndingDate" stops at the first test and yields
        /// "Year_Ending_Date", while "yearEndingDate" matches nothing and falls through to the
        /// final return unchanged. A null argument is not equal to any literal, so it also reaches
        /// the end and null is returned. A name near the bottom of the table costs one comparison
        /// per earlier entry, a little over two hundred in all.
        /// </summary>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            // Equality is exact, not a prefix test, so this entry does not capture
            // "YearEndingDate1099" on the next line. For that reason the order of the entries does
            // not change any result.
            if (mobilePropertyName == "YearEndingDate") return "Year_Ending_Date";
            // Here the trailing digits become a separate word: "YearEndingDate1099" maps to
            // "Year_Ending_Date_1099". Not every entry does this (see the Misc Deduction2 names
            // below), so the digit placement has to be read from each pair rather than from a
            // rule.
            if (mobilePropertyName == "YearEndingDate1099") return "Year_Ending_Date_1099";
            if (mobilePropertyName == "InvoiceSelectionOrder1") return "Invoice_Selection_Order_1";
            if (mobilePropertyName == "InvoiceSelectionOrder2") return "Invoice_Selection_Order_2";
            if (mobilePropertyName == "CheckPrintingOrder") return "Check_Printing_Order";
            if (mobilePropertyName == "ReportingOrder1") return "Reporting_Order_1";
            if (mobilePropertyName == "ReportingOrder2") return "Reporting_Order_2";
            if (mobilePropertyName == "ReportingOrder3") return "Reporting_Order_3";
            if (mobilePropertyName == "UsePendingSystem") return "Use_Pending_System";
            if (mobilePropertyName == "UseApprovalSystem") return "Use_Approval_System";
            // The leading lower-case "s" is kept as its own segment in the column,
            // "s_By_GL_Entity_1099". Splitting on capital letters would not produce that result.
            if (mobilePropertyName == "sByGLEntity1099") return "s_By_GL_Entity_1099";
            if (mobilePropertyName == "PrefixTotalsOK1099") return "Prefix_Totals_OK_1099";
            // The column holds a lower-case word: "IncludeHistinVerify" maps to
            // "Include_Hist_in_Verify". The property gives no capital to mark where "in" starts,
            // so the underscores cannot be recovered mechanically. This is why each pair is
            // written out by hand.
            if (mobilePropertyName == "IncludeHistinVerify") return "Include_Hist_in_Verify";
            if (mobilePropertyName == "BankAcctAssignMethod") return "Bank_Acct_Assign_Method";
            if (mobilePropertyName == "DefaultBankAcct") return "Default_Bank_Acct";
            if (mobilePropertyName == "DiscountUsage") return "Discount_Usage";
            if (mobilePropertyName == "MiscDeductionLevel") return "Misc_Deduction_Level";
            if (mobilePropertyName == "IncludeMiscDeductionon1099") return "Include_Misc_Deduction_on_1099";
            if (mobilePropertyName == "RoundMiscDeductiontoDollar") return "Round_Misc_Deduction_to_Dollar";
            // Acronyms are split by meaning: "MDGLOpt" becomes "MD_GL_Opt". Putting an underscore
            // before each capital would give a different string, so a new acronym-based property
            // needs its own explicit entry.
            if (mobilePropertyName == "MDGLOpt") return "MD_GL_Opt";
            if (mobilePropertyName == "TaxUsage") return "Tax_Usage";
            if (mobilePropertyName == "TaxEntryMethod") return "Tax_Entry_Method";
            if (mobilePropertyName == "DefaultTaxGroup") return "Default_Tax_Group";
            if (mobilePropertyName == "DateReceivedUsage") return "Date_Received_Usage";
            if (mobilePropertyName == "PaymentDateUsage") return "Payment_Date_Usage";
            if (mobilePropertyName == "AccountingDateUsage") return "Accounting_Date_Usage";
            if (mobilePropertyName == "DateCalcBase") return "Date_Calc_Base";
            // Three words stay lower-case in the column, giving "Pretax_at_invoice_level" from
            // "Pretaxatinvoicelevel". Only this literal pair makes the mapping possible.
            if (mobilePropertyName == "Pretaxatinvoicelevel") return "Pretax_at_invoice_level";
            // Unlike the 1099 entries, the digit stays attached to the preceding word:
            // "UseMiscDeduction2feature" maps to "Use_Misc_Deduction2_feature", not
            // "Use_Misc_Deduction_2_feature".
            if (mobilePropertyName == "UseMiscDeduction2feature") return "Use_Misc_Deduction2_feature";
            if (mobilePropertyName == "UseInvoiceCode1") return "Use_Invoice_Code_1";
            if (mobilePropertyName == "UseInvoiceCode2") return "Use_Invoice_Code_2";
            if (mobilePropertyName == "AutoNumberBaseText") return "Auto_Number_Base_Text";
            if (mobilePropertyName == "CommitmentAmountWarnOptn") return "Commitment_Amount_Warn_Optn";
            if (mobilePropertyName == "CommitmentAmountTolerance") return "Commitment_Amount_Tolerance";
            if (mobilePropertyName == "CommitmentUnitsWarnOptn") return "Commitment_Units_Warn_Optn";
            if (mobilePropertyName == "CommitmentUnitsTolerance") return "Commitment_Units_Tolerance";
            if (mobilePropertyName == "EstimAmountWarnOptn") return "Estim_Amount_Warn_Optn";
            if (mobilePropertyName == "EstimAmountTolerance") return "Estim_Amount_Tolerance";
            if (mobilePropertyName == "PJSubmittalWarning") return "PJ_Submittal_Warning";
            // This starts five parallel blocks of nineteen entries each, one block per suffix 1 to
            // 5. In each pair "Coltype" becomes "Col_type" and "Colstype" becomes "Cols_type". For
            // example, "UseEQInfoColstype1" maps to "Use_EQ_Info_Cols_type_1".
            if (mobilePropertyName == "UseCommitmentColtype1") return "Use_Commitment_Col_type_1";
            if (mobilePropertyName == "UseEQInfoColstype1") return "Use_EQ_Info_Cols_type_1";
            if (mobilePropertyName == "UseJCInfoColstype1") return "Use_JC_Info_Cols_type_1";
            if (mobilePropertyName == "UseBLInfoColstype1") return "Use_BL_Info_Cols_type_1";
            if (mobilePropertyName == "UsePMChgbckColtype1") return "Use_PM_Chgbck_Col_type_1";
            if (mobilePropertyName == "UseGLPrefixColtype1") return "Use_GL_Prefix_Col_type_1";
            if (mobilePropertyName == "UsePayableColtype1") return "Use_Payable_Col_type_1";
            if (mobilePropertyName == "UseUnitsColtype1") return "Use_Units_Col_type_1";
            if (mobilePropertyName == "UsePretaxColtype1") return "Use_Pretax_Col_type_1";
            if (mobilePropertyName == "UseRetainageColtype1") return "Use_Retainage_Col_type_1";
            if (mobilePropertyName == "UseMiscDeductionColtype1") return "Use_Misc_Deduction_Col_type_1";
            if (mobilePropertyName == "UseDistCodeColtype1") return "Use_Dist_Code_Col_type_1";
            if (mobilePropertyName == "UseDrawColtype1") return "Use_Draw_Col_type_1";
            if (mobilePropertyName == "UseMiscEntry1Coltype1") return "Use_Misc_Entry_1_Col_type_1";
            if (mobilePropertyName == "UseMiscEntry2Coltype1") return "Use_Misc_Entry_2_Col_type_1";
            if (mobilePropertyName == "UseMeterColtype1") return "Use_Meter_Col_type_1";
            if (mobilePropertyName == "UseDescColtype1") return "Use_Desc_Col_type_1";
            if (mobilePropertyName == "UseAuthorizationColtype1") return "Use_Authorization_Col_type_1";
            // The property name runs "Type" and "type" together, and the column separates them:
            // "Use_Default_Payment_Type_type_1". Each of the five blocks ends with this pair.
            if (mobilePropertyName == "UseDefaultPaymentTypetype1") return "Use_Default_Payment_Type_type_1";
            // This is the same nineteen names as the block above, with suffix 2. A column rename
            // in this family has to be repeated in all five blocks, or the other suffixes will
            // keep resolving to the old name.
            if (mobilePropertyName == "UseCommitmentColtype2") return "Use_Commitment_Col_type_2";
            if (mobilePropertyName == "UseEQInfoColstype2") return "Use_EQ_Info_Cols_type_2";
            if (mobilePropertyName == "UseJCInfoColstype2") return "Use_JC_Info_Cols_type_2";
            if (mobilePropertyName == "UseBLInfoColstype2") return "Use_BL_Info_Cols_type_2";
            if (mobilePropertyName == "UsePMChgbckColtype2") return "Use_PM_Chgbck_Col_type_2";
            if (mobilePropertyName == "UseGLPrefixColtype2") return "Use_GL_Prefix_Col_type_2";
            if (mobilePropertyName == "UsePayableColtype2") return "Use_Payable_Col_type_2";
            if (mobilePropertyName == "UseUnitsColtype2") return "Use_Units_Col_type_2";
            if (mobilePropertyName == "UsePretaxColtype2") return "Use_Pretax_Col_type_2";
            if (mobilePropertyName == "UseRetainageColtype2") return "Use_Retainage_Col_type_2";
            if (mobilePropertyName == "UseMiscDeductionColtype2") return "Use_Misc_Deduction_Col_type_2";
            if (mobilePropertyName == "UseDistCodeColtype2") return "Use_Dist_Code_Col_type_2";
            if (mobilePropertyName == "UseDrawColtype2") return "Use_Draw_Col_type_2";
            if (mobilePropertyName == "UseMiscEntry1Coltype2") return "Use_Misc_Entry_1_Col_type_2";
            if (mobilePropertyName == "UseMiscEntry2Coltype2") return "Use_Misc_Entry_2_Col_type_2";
            if (mobilePropertyName == "UseMeterColtype2") return "Use_Meter_Col_type_2";
            if (mobilePropertyName == "UseDescColtype2") return "Use_Desc_Col_type_2";
            if (mobilePropertyName == "UseAuthorizationColtype2") return "Use_Authorization_Col_type_2";
            if (mobilePropertyName == "UseDefaultPaymentTypetype2") return "Use_Default_Payment_Type_type_2";
            // This is the suffix 3 copy of the nineteen-entry block. The entries differ from the
            // first block only in the final digit.
            if (mobilePropertyName == "UseCommitmentColtype3") return "Use_Commitment_Col_type_3";
            if (mobilePropertyName == "UseEQInfoColstype3") return "Use_EQ_Info_Cols_type_3";
            if (mobilePropertyName == "UseJCInfoColstype3") return "Use_JC_Info_Cols_type_3";
            if (mobilePropertyName == "UseBLInfoColstype3") return "Use_BL_Info_Cols_type_3";
            if (mobilePropertyName == "UsePMChgbckColtype3") return "Use_PM_Chgbck_Col_type_3";
            if (mobilePropertyName == "UseGLPrefixColtype3") return "Use_GL_Prefix_Col_type_3";
            if (mobilePropertyName == "UsePayableColtype3") return "Use_Payable_Col_type_3";
            if (mobilePropertyName == "UseUnitsColtype3") return "Use_Units_Col_type_3";
            if (mobilePropertyName == "UsePretaxColtype3") return "Use_Pretax_Col_type_3";
            if (mobilePropertyName == "UseRetainageColtype3") return "Use_Retainage_Col_type_3";
            if (mobilePropertyName == "UseMiscDeductionColtype3") return "Use_Misc_Deduction_Col_type_3";
            if (mobilePropertyName == "UseDistCodeColtype3") return "Use_Dist_Code_Col_type_3";
            if (mobilePropertyName == "UseDrawColtype3") return "Use_Draw_Col_type_3";
            if (mobilePropertyName == "UseMiscEntry1Coltype3") return "Use_Misc_Entry_1_Col_type_3";
            if (mobilePropertyName == "UseMiscEntry2Coltype3") return "Use_Misc_Entry_2_Col_type_3";
            if (mobilePropertyName == "UseMeterColtype3") return "Use_Meter_Col_type_3";
            if (mobilePropertyName == "UseDescColtype3") return "Use_Desc_Col_type_3";
            if (mobilePropertyName == "UseAuthorizationColtype3") return "Use_Authorization_Col_type_3";
            if (mobilePropertyName == "UseDefaultPaymentTypetype3") return "Use_Default_Payment_Type_type_3";
            // This is the suffix 4 copy of the nineteen-entry block, using the same word splitting
            // as the earlier ones.
            if (mobilePropertyName == "UseCommitmentColtype4") return "Use_Commitment_Col_type_4";
            if (mobilePropertyName == "UseEQInfoColstype4") return "Use_EQ_Info_Cols_type_4";
            if (mobilePropertyName == "UseJCInfoColstype4") return "Use_JC_Info_Cols_type_4";
            if (mobilePropertyName == "UseBLInfoColstype4") return "Use_BL_Info_Cols_type_4";
            if (mobilePropertyName == "UsePMChgbckColtype4") return "Use_PM_Chgbck_Col_type_4";
            if (mobilePropertyName == "UseGLPrefixColtype4") return "Use_GL_Prefix_Col_type_4";
            if (mobilePropertyName == "UsePayableColtype4") return "Use_Payable_Col_type_4";
            if (mobilePropertyName == "UseUnitsColtype4") return "Use_Units_Col_type_4";
            if (mobilePropertyName == "UsePretaxColtype4") return "Use_Pretax_Col_type_4";
            if (mobilePropertyName == "UseRetainageColtype4") return "Use_Retainage_Col_type_4";
            if (mobilePropertyName == "UseMiscDeductionColtype4") return "Use_Misc_Deduction_Col_type_4";
            if (mobilePropertyName == "UseDistCodeColtype4") return "Use_Dist_Code_Col_type_4";
            if (mobilePropertyName == "UseDrawColtype4") return "Use_Draw_Col_type_4";
            if (mobilePropertyName == "UseMiscEntry1Coltype4") return "Use_Misc_Entry_1_Col_type_4";
            if (mobilePropertyName == "UseMiscEntry2Coltype4") return "Use_Misc_Entry_2_Col_type_4";
            if (mobilePropertyName == "UseMeterColtype4") return "Use_Meter_Col_type_4";
            if (mobilePropertyName == "UseDescColtype4") return "Use_Desc_Col_type_4";
            if (mobilePropertyName == "UseAuthorizationColtype4") return "Use_Authorization_Col_type_4";
            if (mobilePropertyName == "UseDefaultPaymentTypetype4") return "Use_Default_Payment_Type_type_4";
            // This is the last copy, suffix 5. After it the table goes on with names that have no
            // numeric type suffix.
            if (mobilePropertyName == "UseCommitmentColtype5") return "Use_Commitment_Col_type_5";
            if (mobilePropertyName == "UseEQInfoColstype5") return "Use_EQ_Info_Cols_type_5";
            if (mobilePropertyName == "UseJCInfoColstype5") return "Use_JC_Info_Cols_type_5";
            if (mobilePropertyName == "UseBLInfoColstype5") return "Use_BL_Info_Cols_type_5";
            if (mobilePropertyName == "UsePMChgbckColtype5") return "Use_PM_Chgbck_Col_type_5";
            if (mobilePropertyName == "UseGLPrefixColtype5") return "Use_GL_Prefix_Col_type_5";
            if (mobilePropertyName == "UsePayableColtype5") return "Use_Payable_Col_type_5";
            if (mobilePropertyName == "UseUnitsColtype5") return "Use_Units_Col_type_5";
            if (mobilePropertyName == "UsePretaxColtype5") return "Use_Pretax_Col_type_5";
            if (mobilePropertyName == "UseRetainageColtype5") return "Use_Retainage_Col_type_5";
            if (mobilePropertyName == "UseMiscDeductionColtype5") return "Use_Misc_Deduction_Col_type_5";
            if (mobilePropertyName == "UseDistCodeColtype5") return "Use_Dist_Code_Col_type_5";
            if (mobilePropertyName == "UseDrawColtype5") return "Use_Draw_Col_type_5";
            if (mobilePropertyName == "UseMiscEntry1Coltype5") return "Use_Misc_Entry_1_Col_type_5";
            if (mobilePropertyName == "UseMiscEntry2Coltype5") return "Use_Misc_Entry_2_Col_type_5";
            if (mobilePropertyName == "UseMeterColtype5") return "Use_Meter_Col_type_5";
            if (mobilePropertyName == "UseDescColtype5") return "Use_Desc_Col_type_5";
            if (mobilePropertyName == "UseAuthorizationColtype5") return "Use_Authorization_Col_type_5";
            if (mobilePropertyName == "UseDefaultPaymentTypetype5") return "Use_Default_Payment_Type_type_5";
            // The digit gets its own segment here, "Default_Misc_Entry_1", matching the Misc Entry
            // column names in the typed blocks above.
            if (mobilePropertyName == "DefaultMiscEntry1") return "Default_Misc_Entry_1";
            if (mobilePropertyName == "DefaultMiscEntry2") return "Default_Misc_Entry_2";
            if (mobilePropertyName == "PrintCheckRegister") return "Print_Check_Register";
            if (mobilePropertyName == "PrintInvoicesonRegstr") return "Print_Invoices_on_Regstr";
            if (mobilePropertyName == "PrintStubCarbons") return "Print_Stub_Carbons";
            if (mobilePropertyName == "UsingLaserForms") return "Using_Laser_Forms";
            if (mobilePropertyName == "UsingMICREncoding") return "Using_MICR_Encoding";
            // The middle word stays lower-case: "UpdatelastCheck" maps to "Update_last_Check". The
            // next line's "UpdateLastQuickCheck" keeps "Last" capitalized, so the two pairs cannot
            // be derived from each other.
            if (mobilePropertyName == "UpdatelastCheck") return "Update_last_Check";
            if (mobilePropertyName == "UpdateLastQuickCheck") return "Update_Last_Quick_Check";
            // The column keeps the first two words joined, "ManualQuick_Checks_Journal". The
            // string has to be copied exactly as written, because the SQL name is returned without
            // any change.
            if (mobilePropertyName == "ManualQuickChecksJournal") return "ManualQuick_Checks_Journal";
            if (mobilePropertyName == "UseTrustAccounting") return "Use_Trust_Accounting";
            if (mobilePropertyName == "SummarizedDesc") return "Summarized_Desc";
            if (mobilePropertyName == "LienWaiverAccum") return "Lien_Waiver_Accum";
            // This starts the account and journal columns. Each is a direct word-by-word split,
            // for example "APPayableAccount" to "AP_Payable_Account".
            if (mobilePropertyName == "APPayableAccount") return "AP_Payable_Account";
            if (mobilePropertyName == "CreditCardPayableAccount") return "Credit_Card_Payable_Account";
            if (mobilePropertyName == "CommitmentPayableAcct") return "Commitment_Payable_Acct";
            if (mobilePropertyName == "POPayableAccount") return "PO_Payable_Account";
            if (mobilePropertyName == "RetainagePayableAccount") return "Retainage_Payable_Account";
            if (mobilePropertyName == "DiscountAccount") return "Discount_Account";
            if (mobilePropertyName == "MiscDeductionAccount") return "Misc_Deduction_Account";
            // As on the Misc Deduction2 feature line, the digit stays attached and the last word
            // stays lower-case: "Misc_Deduction2_account".
            if (mobilePropertyName == "MiscDeduction2account") return "Misc_Deduction2_account";
            if (mobilePropertyName == "IntercompanyPayable") return "Intercompany_Payable";
            if (mobilePropertyName == "IntercompanyReceivable") return "Intercompany_Receivable";
            if (mobilePropertyName == "InvoiceJournal") return "Invoice_Journal";
            if (mobilePropertyName == "CheckJournal") return "Check_Journal";
            if (mobilePropertyName == "Reference1Contents") return "Reference_1_Contents";
            if (mobilePropertyName == "Reference2Contents") return "Reference_2_Contents";
            if (mobilePropertyName == "DescriptionContents") return "Description_Contents";
            // This starts the fifteen "Pmt_Sel_Disp" columns. The property prefix "PmtSelDisp"
            // maps to "Pmt_Sel_Disp_" followed by the split remainder, except for the EQ cost code
            // entry below.
            if (mobilePropertyName == "PmtSelDispLevel") return "Pmt_Sel_Disp_Level";
            if (mobilePropertyName == "PmtSelDispItems") return "Pmt_Sel_Disp_Items";
            if (mobilePropertyName == "PmtSelDispDetail") return "Pmt_Sel_Disp_Detail";
            if (mobilePropertyName == "PmtSelDispDistCode") return "Pmt_Sel_Disp_Dist_Code";
            if (mobilePropertyName == "PmtSelDispAccount") return "Pmt_Sel_Disp_Account";
            if (mobilePropertyName == "PmtSelDispEquipment") return "Pmt_Sel_Disp_Equipment";
            // Word order differs between the two names. The property reads "PmtSelEQDispCostCode",
            // but the column is "Pmt_Sel_Disp_EQ_Cost_Code", so here "EQ" moves after "Disp". The
            // parallel App Inv entry keeps the same order on both sides.
            if (mobilePropertyName == "PmtSelEQDispCostCode") return "Pmt_Sel_Disp_EQ_Cost_Code";
            if (mobilePropertyName == "PmtSelDispChargeback") return "Pmt_Sel_Disp_Chargeback";
            if (mobilePropertyName == "PmtSelDispCommitment") return "Pmt_Sel_Disp_Commitment";
            if (mobilePropertyName == "PmtSelDispJob") return "Pmt_Sel_Disp_Job";
            if (mobilePropertyName == "PmtSelDispExtra") return "Pmt_Sel_Disp_Extra";
            if (mobilePropertyName == "PmtSelDispCostCode") return "Pmt_Sel_Disp_Cost_Code";
            if (mobilePropertyName == "PmtSelDispCategory") return "Pmt_Sel_Disp_Category";
            if (mobilePropertyName == "PmtSelDispStandardItem") return "Pmt_Sel_Disp_Standard_Item";
            if (mobilePropertyName == "PmtSelDispDraw") return "Pmt_Sel_Disp_Draw";
            // This starts the fifteen "App_Inv_Disp" columns, which mirror the Pmt Sel Disp list
            // one for one. Its EQ entry is "AppInvDispEQCostCode" to "App_Inv_Disp_EQ_Cost_Code",
            // with no reordering.
            if (mobilePropertyName == "AppInvDispLevel") return "App_Inv_Disp_Level";
            if (mobilePropertyName == "AppInvDispItems") return "App_Inv_Disp_Items";
            if (mobilePropertyName == "AppInvDispDetail") return "App_Inv_Disp_Detail";
            if (mobilePropertyName == "AppInvDispDistCode") return "App_Inv_Disp_Dist_Code";
            if (mobilePropertyName == "AppInvDispAccount") return "App_Inv_Disp_Account";
            if (mobilePropertyName == "AppInvDispEquipment") return "App_Inv_Disp_Equipment";
            if (mobilePropertyName == "AppInvDispEQCostCode") return "App_Inv_Disp_EQ_Cost_Code";
            if (mobilePropertyName == "AppInvDispChargeback") return "App_Inv_Disp_Chargeback";
            if (mobilePropertyName == "AppInvDispCommitment") return "App_Inv_Disp_Commitment";
            if (mobilePropertyName == "AppInvDispJob") return "App_Inv_Disp_Job";
            if (mobilePropertyName == "AppInvDispExtra") return "App_Inv_Disp_Extra";
            if (mobilePropertyName == "AppInvDispCostCode") return "App_Inv_Disp_Cost_Code";
            if (mobilePropertyName == "AppInvDispCategory") return "App_Inv_Disp_Category";
            if (mobilePropertyName == "AppInvDispStandardItem") return "App_Inv_Disp_Standard_Item";
            if (mobilePropertyName == "AppInvDispDraw") return "App_Inv_Disp_Draw";
            if (mobilePropertyName == "DefaultChargebackDate") return "Default_Chargeback_Date";
            // The final letter becomes its own segment: "ChrgbkSttngsInvDated" maps to
            // "Chrgbk_Sttngs_Inv_Date_d". The pair is taken as written.
            if (mobilePropertyName == "ChrgbkSttngsInvDated") return "Chrgbk_Sttngs_Inv_Date_d";
            if (mobilePropertyName == "AccntDateonCharges") return "Accnt_Date_on_Charges";
            if (mobilePropertyName == "MarkupDisplayOptions") return "Markup_Display_Options";
            if (mobilePropertyName == "CalcMrkuponTaxedAmt") return "Calc_Mrkup_on_Taxed_Amt";
            // Lower-case words are kept as they are: "Chrgbk_Sttngs_day_of_mnth".
            if (mobilePropertyName == "ChrgbkSttngsdayofmnth") return "Chrgbk_Sttngs_day_of_mnth";
            // This starts the electronic payment columns. They are plain word splits except for
            // the transfer and transaction type entries, where abbreviations such as "Elec" and
            // "Tran" appear as written.
            if (mobilePropertyName == "LastElectronicPmtDate") return "Last_Electronic_Pmt_Date";
            if (mobilePropertyName == "LastElectronicPmtMod") return "Last_Electronic_Pmt_Mod";
            if (mobilePropertyName == "DestinationName") return "Destination_Name";
            if (mobilePropertyName == "DestinationRoutingNum") return "Destination_Routing_Num";
            if (mobilePropertyName == "OriginType") return "Origin_Type";
            if (mobilePropertyName == "OriginName") return "Origin_Name";
            if (mobilePropertyName == "OriginRoutingNum") return "Origin_Routing_Num";
            if (mobilePropertyName == "GenerateUnbalancedFile") return "Generate_Unbalanced_File";
            if (mobilePropertyName == "ElecPmtTransferType") return "Elec_Pmt_Transfer_Type";
            if (mobilePropertyName == "ElectronicPaymentNet") return "Electronic_Payment_Net";
            if (mobilePropertyName == "ElectronicPaymentCredit") return "Electronic_Payment_Credit";
            if (mobilePropertyName == "ElectronicPaymentDebit") return "Electronic_Payment_Debit";
            // The split falls inside the compound word: "ElectronicPmtTrantype" maps to
            // "Electronic_Pmt_Tran_type", keeping "type" lower-case.
            if (mobilePropertyName == "ElectronicPmtTrantype") return "Electronic_Pmt_Tran_type";
            if (mobilePropertyName == "BankAssignedID") return "Bank_Assigned_ID";
            if (mobilePropertyName == "CRComplianceCutoffDate") return "CR_Compliance_Cutoff_Date";
            // This starts the lien waiver (LW) columns. Property and column use the same
            // abbreviations, so "OverrideVendorLW" maps to "Override_Vendor_LW".
            if (mobilePropertyName == "OverrideVendorLW") return "Override_Vendor_LW";
            if (mobilePropertyName == "GenerateCondLW") return "Generate_Cond_LW";
            if (mobilePropertyName == "FinalCondLWAmount") return "Final_Cond_LW_Amount";
            if (mobilePropertyName == "ConditionalLWThruDate") return "Conditional_LW_Thru_Date";
            if (mobilePropertyName == "GenerateUncondLW") return "Generate_Uncond_LW";
            if (mobilePropertyName == "FinalUncondLWAmount") return "Final_Uncond_LW_Amount";
            if (mobilePropertyName == "UncondLWThruDate") return "Uncond_LW_Thru_Date";
            if (mobilePropertyName == "ConditionalPartialFmt") return "Conditional_Partial_Fmt";
            if (mobilePropertyName == "ConditionalFinalFormat") return "Conditional_Final_Format";
            if (mobilePropertyName == "UnconditionalPartialFmt") return "Unconditional_Partial_Fmt";
            if (mobilePropertyName == "UnconditionalFinalFmt") return "Unconditional_Final_Fmt";
            // This starts four groups of three columns, for LW, CR, Ins and Misc. Each group
            // covers invoice entry, select to pay and payment, as Warn, Warn, Error. For example,
            // "WarnLWAtSelecttoPay" maps to "Warn_LW_At_Select_to_Pay", with the lower-case "to"
            // kept.
            if (mobilePropertyName == "WarnLWAtInvoiceEntry") return "Warn_LW_At_Invoice_Entry";
            if (mobilePropertyName == "WarnLWAtSelecttoPay") return "Warn_LW_At_Select_to_Pay";
            if (mobilePropertyName == "ErrorLWAtPayment") return "Error_LW_At_Payment";
            if (mobilePropertyName == "WarnCRAtInvoiceEntry") return "Warn_CR_At_Invoice_Entry";
            if (mobilePropertyName == "WarnCRAtSelecttoPay") return "Warn_CR_At_Select_to_Pay";
            if (mobilePropertyName == "ErrorCRAtPayment") return "Error_CR_At_Payment";
            if (mobilePropertyName == "WarnInsAtInvoiceEntry") return "Warn_Ins_At_Invoice_Entry";
            if (mobilePropertyName == "WarnInsAtSelecttoPay") return "Warn_Ins_At_Select_to_Pay";
            if (mobilePropertyName == "ErrorInsAtPayment") return "Error_Ins_At_Payment";
            // The Misc group shortens its stage words to "Inv" and "Sel" on both sides:
            // "WarnMiscAtInvEntry" maps to "Warn_Misc_At_Inv_Entry".
            if (mobilePropertyName == "WarnMiscAtInvEntry") return "Warn_Misc_At_Inv_Entry";
            if (mobilePropertyName == "WarnMiscAtSeltoPay") return "Warn_Misc_At_Sel_to_Pay";
            if (mobilePropertyName == "ErrorMiscAtPayment") return "Error_Misc_At_Payment";

            // Reached when no entry matched. The argument is returned as is, so null gives null,
            // an empty string gives an empty string, and a name that is already a column, such as
            // "Year_Ending_Date", gives itself. The result alone does not show whether a mapping
            // was found.
            return mobilePropertyName;
        }
        
        /// <summary>
        /// Returns false for any argument, including null or a name the mapping method recognizes.
        /// A caller that branches on this result always takes the not-indexed path for this record
        /// type.
        /// </summary>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            return false;
        }

    }
}
