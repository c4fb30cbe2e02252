/*
 * Translates between short column names, such as "YREND", and the properties of an
 * APMasterControls object, in both directions. FieldMappings and ReverseFieldMappings hold the
 * same pairs keyed each way, GetFields lists the column names in the same order, and SetField and
 * GetField switch on those column names to write or read one property at a time. SetField unboxes
 * each incoming value to one exact type per column, turns DBNull into null for three date columns,
 * and rounds three tolerance columns using decimal places fetched through the constructor's
 * delegate. BeginLoadData and EndLoadData let a caller bracket a run of SetField calls on objects
 * that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;



namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Every column this mapper knows appears in five places: FieldMappings, ReverseFieldMappings,
	/// the GetFields list, a SetField case and a GetField case. Adding, renaming or removing a
	/// column means editing all five. A column left out of the switches is silently skipped on
	/// write and read as null, while a mismatch between the two dictionaries breaks GetFieldMapping
	/// or the tolerance rounding in SetField.
	/// </summary>
	public class APMasterControlsDataMapper : IEnhancedDataMapper
	{
		/// <summary>
		/// Looks up a field definition by property name, not by column name. SetField reads
		/// NumericDecimalPlaces from its result for the three tolerance columns, which is the only
		/// place this delegate is ever called.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;
		
		/// <summary>
		/// The delegate is the only outside dependency. Both mapping dictionaries are field
		/// initializers, so they are already built before this constructor body runs and are ready
		/// as soon as construction returns.
		/// </summary>
		public APMasterControlsDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			// No null check is made here, so a null delegate is accepted and fails only later,
			// with a NullReferenceException, the first time SetField handles CMTATOL, CMTUTOL or
			// ESTATOL. Every other column still works.
			_getFieldDefDelegate = getFieldDefDelegate;
		}


		/// <summary>
		/// Keys are APMasterControls property names and values are the column names that SetField,
		/// GetField and GetFields use. GetFieldMapping reads this dictionary, so for example
		/// "Tax_Usage" yields "TAXUSE". The default comparer is ordinal and case-sensitive. A
		/// duplicate key in this initializer throws ArgumentException while the mapper is being
		/// constructed. Because the field is public and mutable, an entry a caller changes here
		/// also changes later GetFieldMapping results for this instance.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
		{
		{ "Year_Ending_Date" , "YREND" },
		{ "Year_Ending_Date_1099" , "GYREND" },
		{ "Rpt_Year_1099" , "YR1099" },
		{ "Invoice_Selection_Order_1" , "SELORD1" },
		{ "Invoice_Selection_Order_2" , "SELORD2" },
		{ "Check_Printing_Order" , "CHKORD" },
		{ "Reporting_Order_1" , "REPORD1" },
		{ "Reporting_Order_2" , "REPORD2" },
		{ "Reporting_Order_3" , "REPORD3" },
		{ "Use_Pending_System" , "USEPEND" },
		{ "Use_Approval_System" , "USEAPVL" },
		{ "s_By_GL_Entity_1099" , "PRF1099" },
		{ "Prefix_Totals_OK_1099" , "OK1099" },
		{ "Include_Hist_in_Verify" , "VRFYHST" },
		{ "Bank_Acct_Assign_Method" , "BNKMTHD" },
		{ "Default_Bank_Acct" , "DFLTBNK" },
		{ "Discount_Usage" , "DSCLVL" },
		{ "Misc_Deduction_Level" , "MDLVL" },
		{ "Include_Misc_Deduction_on_1099" , "MD1099" },
		{ "Round_Misc_Deduction_to_Dollar" , "MDROUND" },
		{ "MD_GL_Opt" , "MDGLOPT" },
		{ "Tax_Usage" , "TAXUSE" },
		{ "Tax_Entry_Method" , "TAXENT" },
		{ "Default_Tax_Group" , "DFLTTAX" },
		{ "Date_Received_Usage" , "DTRCVU" },
		{ "Payment_Date_Usage" , "PMTDTU" },
		{ "Accounting_Date_Usage" , "ACCDTU" },
		{ "Date_Calc_Base" , "DTBASE" },
		{ "Pretax_at_invoice_level" , "PRTXINV" },
		{ "Send_Net_To_Job_Cost" , "NETTOJC" },
		{ "Use_Misc_Deduction2_feature" , "MD2USE" },
		{ "Use_Invoice_Code_1" , "USEICD1" },
		{ "Use_Invoice_Code_2" , "USEICD2" },
		{ "Auto_Number_Base_Text" , "BASETXT" },
		{ "Commitment_Amount_Warn_Optn" , "CMTAWRN" },
		{ "Commitment_Amount_Tolerance" , "CMTATOL" },
		{ "Commitment_Units_Warn_Optn" , "CMTUWRN" },
		{ "Commitment_Units_Tolerance" , "CMTUTOL" },
		{ "Estim_Amount_Warn_Optn" , "ESTAWRN" },
		{ "Estim_Amount_Tolerance" , "ESTATOL" },
		{ "PJ_Submittal_Warning" , "PJSUBWN" },
		{ "Use_Commitment_Col_type_1" , "DCSUB1" },
		{ "Use_EQ_Info_Cols_type_1" , "DCEQ1" },
		{ "Use_JC_Info_Cols_type_1" , "DCJOB1" },
		{ "Use_BL_Info_Cols_type_1" , "DCBL1" },
		{ "Use_PM_Chgbck_Col_type_1" , "DCPMCB1" },
		{ "Use_GL_Prefix_Col_type_1" , "DCPRFX1" },
		{ "Use_Payable_Col_type_1" , "DCPBL1" },
		{ "Use_Units_Col_type_1" , "DCUTS1" },
		{ "Use_Pretax_Col_type_1" , "DCPTAX1" },
		{ "Use_Retainage_Col_type_1" , "DCRET1" },
		{ "Use_Misc_Deduction_Col_type_1" , "DCMSD1" },
		{ "Use_Dist_Code_Col_type_1" , "DCCODE1" },
		{ "Use_Draw_Col_type_1" , "DCDRW1" },
		{ "Use_Misc_Entry_1_Col_type_1" , "DCMQ11" },
		{ "Use_Misc_Entry_2_Col_type_1" , "DCMQ21" },
		{ "Use_Meter_Col_type_1" , "DCMETR1" },
		{ "Use_Desc_Col_type_1" , "DCDES1" },
		{ "Use_Authorization_Col_type_1" , "DCAUTH1" },
		{ "Use_Default_Payment_Type_type_1" , "DCDEFP1" },
		{ "Use_Commitment_Col_type_2" , "DCSUB2" },
		{ "Use_EQ_Info_Cols_type_2" , "DCEQ2" },
		{ "Use_JC_Info_Cols_type_2" , "DCJOB2" },
		{ "Use_BL_Info_Cols_type_2" , "DCBL2" },
		{ "Use_PM_Chgbck_Col_type_2" , "DCPMCB2" },
		{ "Use_GL_Prefix_Col_type_2" , "DCPRFX2" },
		{ "Use_Payable_Col_type_2" , "DCPBL2" },
		{ "Use_Units_Col_type_2" , "DCUTS2" },
		{ "Use_Pretax_Col_type_2" , "DCPTAX2" },
		{ "Use_Retainage_Col_type_2" , "DCRET2" },
		{ "Use_Misc_Deduction_Col_type_2" , "DCMSD2" },
		{ "Use_Dist_Code_Col_type_2" , "DCCODE2" },
		{ "Use_Draw_Col_type_2" , "DCDRW2" },
		{ "Use_Misc_Entry_1_Col_type_2" , "DCMQ12" },
		{ "Use_Misc_Entry_2_Col_type_2" , "DCMQ22" },
		{ "Use_Meter_Col_type_2" , "DCMETR2" },
		{ "Use_Desc_Col_type_2" , "DCDES2" },
		{ "Use_Authorization_Col_type_2" , "DCAUTH2" },
		{ "Use_Default_Payment_Type_type_2" , "DCDEFP2" },
		{ "Use_Commitment_Col_type_3" , "DCSUB3" },
		{ "Use_EQ_Info_Cols_type_3" , "DCEQ3" },
		{ "Use_JC_Info_Cols_type_3" , "DCJOB3" },
		{ "Use_BL_Info_Cols_type_3" , "DCBL3" },
		{ "Use_PM_Chgbck_Col_type_3" , "DCPMCB3" },
		{ "Use_GL_Prefix_Col_type_3" , "DCPRFX3" },
		{ "Use_Payable_Col_type_3" , "DCPBL3" },
		{ "Use_Units_Col_type_3" , "DCUTS3" },
		{ "Use_Pretax_Col_type_3" , "DCPTAX3" },
		{ "Use_Retainage_Col_type_3" , "DCRET3" },
		{ "Use_Misc_Deduction_Col_type_3" , "DCMSD3" },
		{ "Use_Dist_Code_Col_type_3" , "DCCODE3" },
		{ "Use_Draw_Col_type_3" , "DCDRW3" },
		{ "Use_Misc_Entry_1_Col_type_3" , "DCMQ13" },
		{ "Use_Misc_Entry_2_Col_type_3" , "DCMQ23" },
		{ "Use_Meter_Col_type_3" , "DCMETR3" },
		{ "Use_Desc_Col_type_3" , "DCDES3" },
		{ "Use_Authorization_Col_type_3" , "DCAUTH3" },
		{ "Use_Default_Payment_Type_type_3" , "DCDEFP3" },
		{ "Use_Commitment_Col_type_4" , "DCSUB4" },
		{ "Use_EQ_Info_Cols_type_4" , "DCEQ4" },
		{ "Use_JC_Info_Cols_type_4" , "DCJOB4" },
		{ "Use_BL_Info_Cols_type_4" , "DCBL4" },
		{ "Use_PM_Chgbck_Col_type_4" , "DCPMCB4" },
		{ "Use_GL_Prefix_Col_type_4" , "DCPRFX4" },
		{ "Use_Payable_Col_type_4" , "DCPBL4" },
		{ "Use_Units_Col_type_4" , "DCUTS4" },
		{ "Use_Pretax_Col_type_4" , "DCPTAX4" },
		{ "Use_Retainage_Col_type_4" , "DCRET4" },
		{ "Use_Misc_Deduction_Col_type_4" , "DCMSD4" },
		{ "Use_Dist_Code_Col_type_4" , "DCCODE4" },
		{ "Use_Draw_Col_type_4" , "DCDRW4" },
		{ "Use_Misc_Entry_1_Col_type_4" , "DCMQ14" },
		{ "Use_Misc_Entry_2_Col_type_4" , "DCMQ24" },
		{ "Use_Meter_Col_type_4" , "DCMETR4" },
		{ "Use_Desc_Col_type_4" , "DCDES4" },
		{ "Use_Authorization_Col_type_4" , "DCAUTH4" },
		{ "Use_Default_Payment_Type_type_4" , "DCDEFP4" },
		{ "Use_Commitment_Col_type_5" , "DCSUB5" },
		{ "Use_EQ_Info_Cols_type_5" , "DCEQ5" },
		{ "Use_JC_Info_Cols_type_5" , "DCJOB5" },
		{ "Use_BL_Info_Cols_type_5" , "DCBL5" },
		{ "Use_PM_Chgbck_Col_type_5" , "DCPMCB5" },
		{ "Use_GL_Prefix_Col_type_5" , "DCPRFX5" },
		{ "Use_Payable_Col_type_5" , "DCPBL5" },
		{ "Use_Units_Col_type_5" , "DCUTS5" },
		{ "Use_Pretax_Col_type_5" , "DCPTAX5" },
		{ "Use_Retainage_Col_type_5" , "DCRET5" },
		{ "Use_Misc_Deduction_Col_type_5" , "DCMSD5" },
		{ "Use_Dist_Code_Col_type_5" , "DCCODE5" },
		{ "Use_Draw_Col_type_5" , "DCDRW5" },
		{ "Use_Misc_Entry_1_Col_type_5" , "DCMQ15" },
		{ "Use_Misc_Entry_2_Col_type_5" , "DCMQ25" },
		{ "Use_Meter_Col_type_5" , "DCMETR5" },
		{ "Use_Desc_Col_type_5" , "DCDES5" },
		{ "Use_Authorization_Col_type_5" , "DCAUTH5" },
		{ "Use_Default_Payment_Type_type_5" , "DCDEFP5" },
		{ "Default_Misc_Entry_1" , "DDMQTY1" },
		{ "Default_Misc_Entry_2" , "DDMQTY2" },
		{ "Print_Check_Register" , "PCREG" },
		{ "Print_Invoices_on_Regstr" , "PCREGIN" },
		{ "Print_Stub_Carbons" , "PCCARB" },
		{ "Using_Laser_Forms" , "PCLASER" },
		{ "Using_MICR_Encoding" , "PCMICR" },
		{ "Update_last_Check" , "UPDLSTC" },
		{ "Update_Last_Quick_Check" , "QCUPDLC" },
		{ "ManualQuick_Checks_Journal" , "QCJOURN" },
		{ "Use_Trust_Accounting" , "TRSTACC" },
		{ "Summarized_Desc" , "PCSDESC" },
		{ "Lien_Waiver_Accum" , "LWAMTHD" },
		{ "AP_Payable_Account" , "GLAPPBL" },
		{ "Credit_Card_Payable_Account" , "GLCCPBL" },
		{ "Commitment_Payable_Acct" , "GLSBPBL" },
		{ "PO_Payable_Account" , "GLPOPBL" },
		{ "Retainage_Payable_Account" , "GLRTPBL" },
		{ "Discount_Account" , "GLDSC" },
		{ "Misc_Deduction_Account" , "GLMDED" },
		{ "Misc_Deduction2_account" , "GLPPS" },
		{ "Intercompany_Payable" , "GLDTO" },
		{ "Intercompany_Receivable" , "GLDFROM" },
		{ "Invoice_Journal" , "GLOJRN" },
		{ "Check_Journal" , "GLPJRN" },
		{ "Reference_1_Contents" , "GLREF1" },
		{ "Reference_2_Contents" , "GLREF2" },
		{ "Description_Contents" , "GLDESC" },
		{ "Pmt_Sel_Disp_Level" , "PSLVL" },
		{ "Pmt_Sel_Disp_Items" , "PSITM" },
		{ "Pmt_Sel_Disp_Detail" , "PSDTL" },
		{ "Pmt_Sel_Disp_Dist_Code" , "PSCODE" },
		{ "Pmt_Sel_Disp_Account" , "PSGLACT" },
		{ "Pmt_Sel_Disp_Equipment" , "PSEQID" },
		{ "Pmt_Sel_Disp_EQ_Cost_Code" , "PSEQCOS" },
		{ "Pmt_Sel_Disp_Chargeback" , "PSPMCHB" },
		{ "Pmt_Sel_Disp_Commitment" , "PSJCSUB" },
		{ "Pmt_Sel_Disp_Job" , "PSJCJOB" },
		{ "Pmt_Sel_Disp_Extra" , "PSJCEXT" },
		{ "Pmt_Sel_Disp_Cost_Code" , "PSJCPHS" },
		{ "Pmt_Sel_Disp_Category" , "PSJCCAT" },
		{ "Pmt_Sel_Disp_Standard_Item" , "PSBLSTD" },
		{ "Pmt_Sel_Disp_Draw" , "PSJCDRW" },
		{ "App_Inv_Disp_Level" , "AILVL" },
		{ "App_Inv_Disp_Items" , "AIITM" },
		{ "App_Inv_Disp_Detail" , "AIDTL" },
		{ "App_Inv_Disp_Dist_Code" , "AICODE" },
		{ "App_Inv_Disp_Account" , "AIGLACT" },
		{ "App_Inv_Disp_Equipment" , "AIEQID" },
		{ "App_Inv_Disp_EQ_Cost_Code" , "AIEQCOS" },
		{ "App_Inv_Disp_Chargeback" , "AIPMCHB" },
		{ "App_Inv_Disp_Commitment" , "AIJCSUB" },
		{ "App_Inv_Disp_Job" , "AIJCJOB" },
		{ "App_Inv_Disp_Extra" , "AIJCEXT" },
		{ "App_Inv_Disp_Cost_Code" , "AIJCPHS" },
		{ "App_Inv_Disp_Category" , "AIJCCAT" },
		{ "App_Inv_Disp_Standard_Item" , "AIBLSTD" },
		{ "App_Inv_Disp_Draw" , "AIJCDRW" },
		{ "Default_Chargeback_Date" , "CSDCD" },
		{ "Chrgbk_Sttngs_Inv_Date_d" , "CSDAYS" },
		{ "Accnt_Date_on_Charges" , "CSADC" },
		{ "Markup_Display_Options" , "CSMDO" },
		{ "Calc_Mrkup_on_Taxed_Amt" , "CSCMOTA" },
		{ "Chrgbk_Sttngs_day_of_mnth" , "CSDAY" },
		{ "Last_Electronic_Pmt_Date" , "LASTDAT" },
		{ "Last_Electronic_Pmt_Mod" , "LASTMOD" },
		{ "Destination_Name" , "DESTNAM" },
		{ "Destination_Routing_Num" , "DESTRTG" },
		{ "Origin_Type" , "ORIGTYP" },
		{ "Origin_Name" , "ORIGNAM" },
		{ "Origin_Routing_Num" , "ORIGRTG" },
		{ "Generate_Unbalanced_File" , "DDUNBAL" },
		{ "Elec_Pmt_Transfer_Type" , "TFRTYPE" },
		{ "Electronic_Payment_Net" , "DDANET" },
		{ "Electronic_Payment_Credit" , "DDACR" },
		{ "Electronic_Payment_Debit" , "DDADR" },
		{ "Electronic_Pmt_Tran_type" , "TRANTYP" },
		{ "Bank_Assigned_ID" , "BANKID" },
		{ "CR_Compliance_Cutoff_Date" , "SCCRCDT" },
		{ "Override_Vendor_LW" , "SCLWORV" },
		{ "Generate_Cond_LW" , "SCLWGC" },
		{ "Final_Cond_LW_Amount" , "SCLWFC" },
		{ "Conditional_LW_Thru_Date" , "SCLWCTD" },
		{ "Generate_Uncond_LW" , "SCLWGU" },
		{ "Final_Uncond_LW_Amount" , "SCLWFU" },
		{ "Uncond_LW_Thru_Date" , "SCLWUTD" },
		{ "Conditional_Partial_Fmt" , "SCLWCPF" },
		{ "Conditional_Final_Format" , "SCLWCFF" },
		{ "Unconditional_Partial_Fmt" , "SCLWUPF" },
		{ "Unconditional_Final_Fmt" , "SCLWUFF" },
		{ "Warn_LW_At_Invoice_Entry" , "SCLWPIW" },
		{ "Warn_LW_At_Select_to_Pay" , "SCLWSPW" },
		{ "Error_LW_At_Payment" , "SCLWPYE" },
		{ "Warn_CR_At_Invoice_Entry" , "SCCRPIW" },
		{ "Warn_CR_At_Select_to_Pay" , "SCCRSPW" },
		{ "Error_CR_At_Payment" , "SCCRPYE" },
		{ "Warn_Ins_At_Invoice_Entry" , "SCINPIW" },
		{ "Warn_Ins_At_Select_to_Pay" , "SCINSPW" },
		{ "Error_Ins_At_Payment" , "SCINPYE" },
		{ "Warn_Misc_At_Inv_Entry" , "SCMCPIW" },
		{ "Warn_Misc_At_Sel_to_Pay" , "SCMCSPW" },
		{ "Error_Misc_At_Payment" , "SCMCPYE" },
		{ "EFT_Originator_ID" , "DDCORIG" },
		{ "EFT_Dest_Data_Centre" , "DDCDDC" },
		{ "EFT_Returns_Inst_ID" , "DDCRII" },
		{ "EFT_Returns_Branch_Rtng" , "DDCRBR" },
		{ "EFT_Returns_Account_Num" , "DDCRACC" },
		{ "EFT_Settle_Inst_ID" , "DDCSII" },
		{ "EFT_Settle_Branch_Rtng" , "DDCSBR" },
		{ "EFT_Settle_Account_Num" , "DDCSACC" },
		{ "EFT_Include_Hard_Return" , "DDCOHR" },
		{ "EFT_Include_Item_Trace" , "DDCITR" },
		};

		/// <summary>
		/// This is the exact inverse of FieldMappings: keys are column names and values are
		/// property names. SetField uses it to turn a column name such as "CMTATOL" back into
		/// "Commitment_Amount_Tolerance" before asking the delegate for a field definition. A
		/// tolerance column missing from this dictionary makes SetField throw KeyNotFoundException.
		/// A duplicate key makes construction throw ArgumentException, just as in FieldMappings.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
		{
		{ "YREND" , "Year_Ending_Date" },
		{ "GYREND" , "Year_Ending_Date_1099" },
		{ "YR1099" , "Rpt_Year_1099" },
		{ "SELORD1" , "Invoice_Selection_Order_1" },
		{ "SELORD2" , "Invoice_Selection_Order_2" },
		{ "CHKORD" , "Check_Printing_Order" },
		{ "REPORD1" , "Reporting_Order_1" },
		{ "REPORD2" , "Reporting_Order_2" },
		{ "REPORD3" , "Reporting_Order_3" },
		{ "USEPEND" , "Use_Pending_System" },
		{ "USEAPVL" , "Use_Approval_System" },
		{ "PRF1099" , "s_By_GL_Entity_1099" },
		{ "OK1099" , "Prefix_Totals_OK_1099" },
		{ "VRFYHST" , "Include_Hist_in_Verify" },
		{ "BNKMTHD" , "Bank_Acct_Assign_Method" },
		{ "DFLTBNK" , "Default_Bank_Acct" },
		{ "DSCLVL" , "Discount_Usage" },
		{ "MDLVL" , "Misc_Deduction_Level" },
		{ "MD1099" , "Include_Misc_Deduction_on_1099" },
		{ "MDROUND" , "Round_Misc_Deduction_to_Dollar" },
		{ "MDGLOPT" , "MD_GL_Opt" },
		{ "TAXUSE" , "Tax_Usage" },
		{ "TAXENT" , "Tax_Entry_Method" },
		{ "DFLTTAX" , "Default_Tax_Group" },
		{ "DTRCVU" , "Date_Received_Usage" },
		{ "PMTDTU" , "Payment_Date_Usage" },
		{ "ACCDTU" , "Accounting_Date_Usage" },
		{ "DTBASE" , "Date_Calc_Base" },
		{ "PRTXINV" , "Pretax_at_invoice_level" },
		{ "NETTOJC" , "Send_Net_To_Job_Cost" },
		{ "MD2USE" , "Use_Misc_Deduction2_feature" },
		{ "USEICD1" , "Use_Invoice_Code_1" },
		{ "USEICD2" , "Use_Invoice_Code_2" },
		{ "BASETXT" , "Auto_Number_Base_Text" },
		{ "CMTAWRN" , "Commitment_Amount_Warn_Optn" },
		{ "CMTATOL" , "Commitment_Amount_Tolerance" },
		{ "CMTUWRN" , "Commitment_Units_Warn_Optn" },
		{ "CMTUTOL" , "Commitment_Units_Tolerance" },
		{ "ESTAWRN" , "Estim_Amount_Warn_Optn" },
		{ "ESTATOL" , "Estim_Amount_Tolerance" },
		{ "PJSUBWN" , "PJ_Submittal_Warning" },
		{ "DCSUB1" , "Use_Commitment_Col_type_1" },
		{ "DCEQ1" , "Use_EQ_Info_Cols_type_1" },
		{ "DCJOB1" , "Use_JC_Info_Cols_type_1" },
		{ "DCBL1" , "Use_BL_Info_Cols_type_1" },
		{ "DCPMCB1" , "Use_PM_Chgbck_Col_type_1" },
		{ "DCPRFX1" , "Use_GL_Prefix_Col_type_1" },
		{ "DCPBL1" , "Use_Payable_Col_type_1" },
		{ "DCUTS1" , "Use_Units_Col_type_1" },
		{ "DCPTAX1" , "Use_Pretax_Col_type_1" },
		{ "DCRET1" , "Use_Retainage_Col_type_1" },
		{ "DCMSD1" , "Use_Misc_Deduction_Col_type_1" },
		{ "DCCODE1" , "Use_Dist_Code_Col_type_1" },
		{ "DCDRW1" , "Use_Draw_Col_type_1" },
		{ "DCMQ11" , "Use_Misc_Entry_1_Col_type_1" },
		{ "DCMQ21" , "Use_Misc_Entry_2_Col_type_1" },
		{ "DCMETR1" , "Use_Meter_Col_type_1" },
		{ "DCDES1" , "Use_Desc_Col_type_1" },
		{ "DCAUTH1" , "Use_Authorization_Col_type_1" },
		{ "DCDEFP1" , "Use_Default_Payment_Type_type_1" },
		{ "DCSUB2" , "Use_Commitment_Col_type_2" },
		{ "DCEQ2" , "Use_EQ_Info_Cols_type_2" },
		{ "DCJOB2" , "Use_JC_Info_Cols_type_2" },
		{ "DCBL2" , "Use_BL_Info_Cols_type_2" },
		{ "DCPMCB2" , "Use_PM_Chgbck_Col_type_2" },
		{ "DCPRFX2" , "Use_GL_Prefix_Col_type_2" },
		{ "DCPBL2" , "Use_Payable_Col_type_2" },
		{ "DCUTS2" , "Use_Units_Col_type_2" },
		{ "DCPTAX2" , "Use_Pretax_Col_type_2" },
		{ "DCRET2" , "Use_Retainage_Col_type_2" },
		{ "DCMSD2" , "Use_Misc_Deduction_Col_type_2" },
		{ "DCCODE2" , "Use_Dist_Code_Col_type_2" },
		{ "DCDRW2" , "Use_Draw_Col_type_2" },
		{ "DCMQ12" , "Use_Misc_Entry_1_Col_type_2" },
		{ "DCMQ22" , "Use_Misc_Entry_2_Col_type_2" },
		{ "DCMETR2" , "Use_Meter_Col_type_2" },
		{ "DCDES2" , "Use_Desc_Col_type_2" },
		{ "DCAUTH2" , "Use_Authorization_Col_type_2" },
		{ "DCDEFP2" , "Use_Default_Payment_Type_type_2" },
		{ "DCSUB3" , "Use_Commitment_Col_type_3" },
		{ "DCEQ3" , "Use_EQ_Info_Cols_type_3" },
		{ "DCJOB3" , "Use_JC_Info_Cols_type_3" },
		{ "DCBL3" , "Use_BL_Info_Cols_type_3" },
		{ "DCPMCB3" , "Use_PM_Chgbck_Col_type_3" },
		{ "DCPRFX3" , "Use_GL_Prefix_Col_type_3" },
		{ "DCPBL3" , "Use_Payable_Col_type_3" },
		{ "DCUTS3" , "Use_Units_Col_type_3" },
		{ "DCPTAX3" , "Use_Pretax_Col_type_3" },
		{ "DCRET3" , "Use_Retainage_Col_type_3" },
		{ "DCMSD3" , "Use_Misc_Deduction_Col_type_3" },
		{ "DCCODE3" , "Use_Dist_Code_Col_type_3" },
		{ "DCDRW3" , "Use_Draw_Col_type_3" },
		{ "DCMQ13" , "Use_Misc_Entry_1_Col_type_3" },
		{ "DCMQ23" , "Use_Misc_Entry_2_Col_type_3" },
		{ "DCMETR3" , "Use_Meter_Col_type_3" },
		{ "DCDES3" , "Use_Desc_Col_type_3" },
		{ "DCAUTH3" , "Use_Authorization_Col_type_3" },
		{ "DCDEFP3" , "Use_Default_Payment_Type_type_3" },
		{ "DCSUB4" , "Use_Commitment_Col_type_4" },
		{ "DCEQ4" , "Use_EQ_Info_Cols_type_4" },
		{ "DCJOB4" , "Use_JC_Info_Cols_type_4" },
		{ "DCBL4" , "Use_BL_Info_Cols_type_4" },
		{ "DCPMCB4" , "Use_PM_Chgbck_Col_type_4" },
		{ "DCPRFX4" , "Use_GL_Prefix_Col_type_4" },
		{ "DCPBL4" , "Use_Payable_Col_type_4" },
		{ "DCUTS4" , "Use_Units_Col_type_4" },
		{ "DCPTAX4" , "Use_Pretax_Col_type_4" },
		{ "DCRET4" , "Use_Retainage_Col_type_4" },
		{ "DCMSD4" , "Use_Misc_Deduction_Col_type_4" },
		{ "DCCODE4" , "Use_Dist_Code_Col_type_4" },
		{ "DCDRW4" , "Use_Draw_Col_type_4" },
		{ "DCMQ14" , "Use_Misc_Entry_1_Col_type_4" },
		{ "DCMQ24" , "Use_Misc_Entry_2_Col_type_4" },
		{ "DCMETR4" , "Use_Meter_Col_type_4" },
		{ "DCDES4" , "Use_Desc_Col_type_4" },
		{ "DCAUTH4" , "Use_Authorization_Col_type_4" },
		{ "DCDEFP4" , "Use_Default_Payment_Type_type_4" },
		{ "DCSUB5" , "Use_Commitment_Col_type_5" },
		{ "DCEQ5" , "Use_EQ_Info_Cols_type_5" },
		{ "DCJOB5" , "Use_JC_Info_Cols_type_5" },
		{ "DCBL5" , "Use_BL_Info_Cols_type_5" },
		{ "DCPMCB5" , "Use_PM_Chgbck_Col_type_5" },
		{ "DCPRFX5" , "Use_GL_Prefix_Col_type_5" },
		{ "DCPBL5" , "Use_Payable_Col_type_5" },
		{ "DCUTS5" , "Use_Units_Col_type_5" },
		{ "DCPTAX5" , "Use_Pretax_Col_type_5" },
		{ "DCRET5" , "Use_Retainage_Col_type_5" },
		{ "DCMSD5" , "Use_Misc_Deduction_Col_type_5" },
		{ "DCCODE5" , "Use_Dist_Code_Col_type_5" },
		{ "DCDRW5" , "Use_Draw_Col_type_5" },
		{ "DCMQ15" , "Use_Misc_Entry_1_Col_type_5" },
		{ "DCMQ25" , "Use_Misc_Entry_2_Col_type_5" },
		{ "DCMETR5" , "Use_Meter_Col_type_5" },
		{ "DCDES5" , "Use_Desc_Col_type_5" },
		{ "DCAUTH5" , "Use_Authorization_Col_type_5" },
		{ "DCDEFP5" , "Use_Default_Payment_Type_type_5" },
		{ "DDMQTY1" , "Default_Misc_Entry_1" },
		{ "DDMQTY2" , "Default_Misc_Entry_2" },
		{ "PCREG" , "Print_Check_Register" },
		{ "PCREGIN" , "Print_Invoices_on_Regstr" },
		{ "PCCARB" , "Print_Stub_Carbons" },
		{ "PCLASER" , "Using_Laser_Forms" },
		{ "PCMICR" , "Using_MICR_Encoding" },
		{ "UPDLSTC" , "Update_last_Check" },
		{ "QCUPDLC" , "Update_Last_Quick_Check" },
		{ "QCJOURN" , "ManualQuick_Checks_Journal" },
		{ "TRSTACC" , "Use_Trust_Accounting" },
		{ "PCSDESC" , "Summarized_Desc" },
		{ "LWAMTHD" , "Lien_Waiver_Accum" },
		{ "GLAPPBL" , "AP_Payable_Account" },
		{ "GLCCPBL" , "Credit_Card_Payable_Account" },
		{ "GLSBPBL" , "Commitment_Payable_Acct" },
		{ "GLPOPBL" , "PO_Payable_Account" },
		{ "GLRTPBL" , "Retainage_Payable_Account" },
		{ "GLDSC" , "Discount_Account" },
		{ "GLMDED" , "Misc_Deduction_Account" },
		{ "GLPPS" , "Misc_Deduction2_account" },
		{ "GLDTO" , "Intercompany_Payable" },
		{ "GLDFROM" , "Intercompany_Receivable" },
		{ "GLOJRN" , "Invoice_Journal" },
		{ "GLPJRN" , "Check_Journal" },
		{ "GLREF1" , "Reference_1_Contents" },
		{ "GLREF2" , "Reference_2_Contents" },
		{ "GLDESC" , "Description_Contents" },
		{ "PSLVL" , "Pmt_Sel_Disp_Level" },
		{ "PSITM" , "Pmt_Sel_Disp_Items" },
		{ "PSDTL" , "Pmt_Sel_Disp_Detail" },
		{ "PSCODE" , "Pmt_Sel_Disp_Dist_Code" },
		{ "PSGLACT" , "Pmt_Sel_Disp_Account" },
		{ "PSEQID" , "Pmt_Sel_Disp_Equipment" },
		{ "PSEQCOS" , "Pmt_Sel_Disp_EQ_Cost_Code" },
		{ "PSPMCHB" , "Pmt_Sel_Disp_Chargeback" },
		{ "PSJCSUB" , "Pmt_Sel_Disp_Commitment" },
		{ "PSJCJOB" , "Pmt_Sel_Disp_Job" },
		{ "PSJCEXT" , "Pmt_Sel_Disp_Extra" },
		{ "PSJCPHS" , "Pmt_Sel_Disp_Cost_Code" },
		{ "PSJCCAT" , "Pmt_Sel_Disp_Category" },
		{ "PSBLSTD" , "Pmt_Sel_Disp_Standard_Item" },
		{ "PSJCDRW" , "Pmt_Sel_Disp_Draw" },
		{ "AILVL" , "App_Inv_Disp_Level" },
		{ "AIITM" , "App_Inv_Disp_Items" },
		{ "AIDTL" , "App_Inv_Disp_Detail" },
		{ "AICODE" , "App_Inv_Disp_Dist_Code" },
		{ "AIGLACT" , "App_Inv_Disp_Account" },
		{ "AIEQID" , "App_Inv_Disp_Equipment" },
		{ "AIEQCOS" , "App_Inv_Disp_EQ_Cost_Code" },
		{ "AIPMCHB" , "App_Inv_Disp_Chargeback" },
		{ "AIJCSUB" , "App_Inv_Disp_Commitment" },
		{ "AIJCJOB" , "App_Inv_Disp_Job" },
		{ "AIJCEXT" , "App_Inv_Disp_Extra" },
		{ "AIJCPHS" , "App_Inv_Disp_Cost_Code" },
		{ "AIJCCAT" , "App_Inv_Disp_Category" },
		{ "AIBLSTD" , "App_Inv_Disp_Standard_Item" },
		{ "AIJCDRW" , "App_Inv_Disp_Draw" },
		{ "CSDCD" , "Default_Chargeback_Date" },
		{ "CSDAYS" , "Chrgbk_Sttngs_Inv_Date_d" },
		{ "CSADC" , "Accnt_Date_on_Charges" },
		{ "CSMDO" , "Markup_Display_Options" },
		{ "CSCMOTA" , "Calc_Mrkup_on_Taxed_Amt" },
		{ "CSDAY" , "Chrgbk_Sttngs_day_of_mnth" },
		{ "LASTDAT" , "Last_Electronic_Pmt_Date" },
		{ "LASTMOD" , "Last_Electronic_Pmt_Mod" },
		{ "DESTNAM" , "Destination_Name" },
		{ "DESTRTG" , "Destination_Routing_Num" },
		{ "ORIGTYP" , "Origin_Type" },
		{ "ORIGNAM" , "Origin_Name" },
		{ "ORIGRTG" , "Origin_Routing_Num" },
		{ "DDUNBAL" , "Generate_Unbalanced_File" },
		{ "TFRTYPE" , "Elec_Pmt_Transfer_Type" },
		{ "DDANET" , "Electronic_Payment_Net" },
		{ "DDACR" , "Electronic_Payment_Credit" },
		{ "DDADR" , "Electronic_Payment_Debit" },
		{ "TRANTYP" , "Electronic_Pmt_Tran_type" },
		{ "BANKID" , "Bank_Assigned_ID" },
		{ "SCCRCDT" , "CR_Compliance_Cutoff_Date" },
		{ "SCLWORV" , "Override_Vendor_LW" },
		{ "SCLWGC" , "Generate_Cond_LW" },
		{ "SCLWFC" , "Final_Cond_LW_Amount" },
		{ "SCLWCTD" , "Conditional_LW_Thru_Date" },
		{ "SCLWGU" , "Generate_Uncond_LW" },
		{ "SCLWFU" , "Final_Uncond_LW_Amount" },
		{ "SCLWUTD" , "Uncond_LW_Thru_Date" },
		{ "SCLWCPF" , "Conditional_Partial_Fmt" },
		{ "SCLWCFF" , "Conditional_Final_Format" },
		{ "SCLWUPF" , "Unconditional_Partial_Fmt" },
		{ "SCLWUFF" , "Unconditional_Final_Fmt" },
		{ "SCLWPIW" , "Warn_LW_At_Invoice_Entry" },
		{ "SCLWSPW" , "Warn_LW_At_Select_to_Pay" },
		{ "SCLWPYE" , "Error_LW_At_Payment" },
		{ "SCCRPIW" , "Warn_CR_At_Invoice_Entry" },
		{ "SCCRSPW" , "Warn_CR_At_Select_to_Pay" },
		{ "SCCRPYE" , "Error_CR_At_Payment" },
		{ "SCINPIW" , "Warn_Ins_At_Invoice_Entry" },
		{ "SCINSPW" , "Warn_Ins_At_Select_to_Pay" },
		{ "SCINPYE" , "Error_Ins_At_Payment" },
		{ "SCMCPIW" , "Warn_Misc_At_Inv_Entry" },
		{ "SCMCSPW" , "Warn_Misc_At_Sel_to_Pay" },
		{ "SCMCPYE" , "Error_Misc_At_Payment" },
		{ "DDCORIG" , "EFT_Originator_ID" },
		{ "DDCDDC" , "EFT_Dest_Data_Centre" },
		{ "DDCRII" , "EFT_Returns_Inst_ID" },
		{ "DDCRBR" , "EFT_Returns_Branch_Rtng" },
		{ "DDCRACC" , "EFT_Returns_Account_Num" },
		{ "DDCSII" , "EFT_Settle_Inst_ID" },
		{ "DDCSBR" , "EFT_Settle_Branch_Rtng" },
		{ "DDCSACC" , "EFT_Settle_Account_Num" },
		{ "DDCOHR" , "EFT_Include_Hard_Return" },
		{ "DDCITR" , "EFT_Include_Item_Trace" },
		};

		/// <summary>
		/// Call this before a run of SetField calls and EndLoadData after it, passing the same
		/// object both times. The mapper keeps no state between the two calls, so pairing them is
		/// up to the caller. Objects that do not implement INotifyLoadData, including
		/// APMasterControls instances that lack it, are still filled correctly by SetField, because
		/// nothing there depends on this call.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			// The as operator returns null both for a null argument and for an object that does
			// not implement the interface, so either case falls through without an exception.
			var notifyLoad = dataObject as INotifyLoadData;
			if (notifyLoad != null)
			{
				// The effect of entering load mode belongs to the data object's own
				// implementation. This mapper only forwards the call and does not check whether an
				// earlier BeginLoadData was left open.
				notifyLoad.BeginLoadData();
			}
		}

		
		
		/// <summary>
		/// This closes the bracket that BeginLoadData opened. If a SetField call in between throws,
		/// for example on a cast mismatch, the caller must still reach this call, for instance from
		/// a finally block, or the object stays in whatever state BeginLoadData left it.
		/// </summary>
		public void EndLoadData(object dataObject)
		{
			// This is the same null-tolerant test as in BeginLoadData, so null input and
			// non-implementing objects are a no-op.
			var notifyLoad = dataObject as INotifyLoadData;
			if (notifyLoad != null)
			{
				// This is forwarded without any check that BeginLoadData ran first. The order is
				// the caller's responsibility.
				notifyLoad.EndLoadData();
			}
		}

		
		
		/// <summary>
		/// Returns every column name that SetField and GetField handle, in the same order as the
		/// entries of FieldMappings. A caller can loop over this list and call GetField for each
		/// name to read the whole object, or SetField for each name to fill it.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			// A fresh list is built on every call, so a caller may add to or remove from the
			// result without affecting later calls or this mapper. Each call allocates, so cache
			// the result if it is read in a tight loop.
			return new List<string>()
			{
		"YREND",
		"GYREND",
		"YR1099",
		"SELORD1",
		"SELORD2",
		"CHKORD",
		"REPORD1",
		"REPORD2",
		"REPORD3",
		"USEPEND",
		"USEAPVL",
		"PRF1099",
		"OK1099",
		"VRFYHST",
		"BNKMTHD",
		"DFLTBNK",
		"DSCLVL",
		"MDLVL",
		"MD1099",
		"MDROUND",
		"MDGLOPT",
		"TAXUSE",
		"TAXENT",
		"DFLTTAX",
		"DTRCVU",
		"PMTDTU",
		"ACCDTU",
		"DTBASE",
		"PRTXINV",
		"NETTOJC",
		"MD2USE",
		"USEICD1",
		"USEICD2",
		"BASETXT",
		"CMTAWRN",
		"CMTATOL",
		"CMTUWRN",
		"CMTUTOL",
		"ESTAWRN",
		"ESTATOL",
		"PJSUBWN",
		"DCSUB1",
		"DCEQ1",
		"DCJOB1",
		"DCBL1",
		"DCPMCB1",
		"DCPRFX1",
		"DCPBL1",
		"DCUTS1",
		"DCPTAX1",
		"DCRET1",
		"DCMSD1",
		"DCCODE1",
		"DCDRW1",
		"DCMQ11",
		"DCMQ21",
		"DCMETR1",
		"DCDES1",
		"DCAUTH1",
		"DCDEFP1",
		"DCSUB2",
		"DCEQ2",
		"DCJOB2",
		"DCBL2",
		"DCPMCB2",
		"DCPRFX2",
		"DCPBL2",
		"DCUTS2",
		"DCPTAX2",
		"DCRET2",
		"DCMSD2",
		"DCCODE2",
		"DCDRW2",
		"DCMQ12",
		"DCMQ22",
		"DCMETR2",
		"DCDES2",
		"DCAUTH2",
		"DCDEFP2",
		"DCSUB3",
		"DCEQ3",
		"DCJOB3",
		"DCBL3",
		"DCPMCB3",
		"DCPRFX3",
		"DCPBL3",
		"DCUTS3",
		"DCPTAX3",
		"DCRET3",
		"DCMSD3",
		"DCCODE3",
		"DCDRW3",
		"DCMQ13",
		"DCMQ23",
		"DCMETR3",
		"DCDES3",
		"DCAUTH3",
		"DCDEFP3",
		"DCSUB4",
		"DCEQ4",
		"DCJOB4",
		"DCBL4",
		"DCPMCB4",
		"DCPRFX4",
		"DCPBL4",
		"DCUTS4",
		"DCPTAX4",
		"DCRET4",
		"DCMSD4",
		"DCCODE4",
		"DCDRW4",
		"DCMQ14",
		"DCMQ24",
		"DCMETR4",
		"DCDES4",
		"DCAUTH4",
		"DCDEFP4",
		"DCSUB5",
		"DCEQ5",
		"DCJOB5",
		"DCBL5",
		"DCPMCB5",
		"DCPRFX5",
		"DCPBL5",
		"DCUTS5",
		"DCPTAX5",
		"DCRET5",
		"DCMSD5",
		"DCCODE5",
		"DCDRW5",
		"DCMQ15",
		"DCMQ25",
		"DCMETR5",
		"DCDES5",
		"DCAUTH5",
		"DCDEFP5",
		"DDMQTY1",
		"DDMQTY2",
		"PCREG",
		"PCREGIN",
		"PCCARB",
		"PCLASER",
		"PCMICR",
		"UPDLSTC",
		"QCUPDLC",
		"QCJOURN",
		"TRSTACC",
		"PCSDESC",
		"LWAMTHD",
		"GLAPPBL",
		"GLCCPBL",
		"GLSBPBL",
		"GLPOPBL",
		"GLRTPBL",
		"GLDSC",
		"GLMDED",
		"GLPPS",
		"GLDTO",
		"GLDFROM",
		"GLOJRN",
		"GLPJRN",
		"GLREF1",
		"GLREF2",
		"GLDESC",
		"PSLVL",
		"PSITM",
		"PSDTL",
		"PSCODE",
		"PSGLACT",
		"PSEQID",
		"PSEQCOS",
		"PSPMCHB",
		"PSJCSUB",
		"PSJCJOB",
		"PSJCEXT",
		"PSJCPHS",
		"PSJCCAT",
		"PSBLSTD",
		"PSJCDRW",
		"AILVL",
		"AIITM",
		"AIDTL",
		"AICODE",
		"AIGLACT",
		"AIEQID",
		"AIEQCOS",
		"AIPMCHB",
		"AIJCSUB",
		"AIJCJOB",
		"AIJCEXT",
		"AIJCPHS",
		"AIJCCAT",
		"AIBLSTD",
		"AIJCDRW",
		"CSDCD",
		"CSDAYS",
		"CSADC",
		"CSMDO",
		"CSCMOTA",
		"CSDAY",
		"LASTDAT",
		"LASTMOD",
		"DESTNAM",
		"DESTRTG",
		"ORIGTYP",
		"ORIGNAM",
		"ORIGRTG",
		"DDUNBAL",
		"TFRTYPE",
		"DDANET",
		"DDACR",
		"DDADR",
		"TRANTYP",
		"BANKID",
		"SCCRCDT",
		"SCLWORV",
		"SCLWGC",
		"SCLWFC",
		"SCLWCTD",
		"SCLWGU",
		"SCLWFU",
		"SCLWUTD",
		"SCLWCPF",
		"SCLWCFF",
		"SCLWUPF",
		"SCLWUFF",
		"SCLWPIW",
		"SCLWSPW",
		"SCLWPYE",
		"SCCRPIW",
		"SCCRSPW",
		"SCCRPYE",
		"SCINPIW",
		"SCINSPW",
		"SCINPYE",
		"SCMCPIW",
		"SCMCSPW",
		"SCMCPYE",
		"DDCORIG",
		"DDCDDC",
		"DDCRII",
		"DDCRBR",
		"DDCRACC",
		"DDCSII",
		"DDCSBR",
		"DDCSACC",
		"DDCOHR",
		"DDCITR",
			};
		}

		
		
		/// <summary>
		/// Key field lists are not provided for any key number; every call throws regardless of
		/// keyNum. Callers must not depend on this member to find how these controls are keyed.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			// NotSupportedException is thrown before keyNum is looked at, so zero, negative and
			// out-of-range numbers all behave the same.
			throw new NotSupportedException();
		}

		
		
		/// <summary>
		/// Writes one property from a column name and a boxed value. Non-date casts are unboxing
		/// conversions, so the boxed value must already be exactly the type named in its case: a
		/// boxed Int32 sent to an Int16 column throws InvalidCastException, and a null sent to a
		/// Boolean or numeric column throws NullReferenceException. No conversion between numeric
		/// types is attempted.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			// This is shared scratch space for the decimal-place count that the three tolerance
			// cases fetch from the field definition. No other case reads or writes it.
			int newValue;
			// The as cast yields null both for a null argument and for an object of any other
			// type.
			var myDO = dataObject as APMasterControls;
			// When the object is not an APMasterControls, the method returns without doing
			// anything and throws nothing, so passing the wrong object goes unnoticed.
			if (myDO != null)
			{
				// The match is ordinal and case-sensitive. A column name with no case here, or one
				// differing only in case such as "yrend", falls through with no assignment and no
				// error.
				switch (fieldName)
				{
					// This is one of three date columns, with GYREND and LASTDAT, that accept
					// DBNull. DBNull is stored as null here, so a missing database date becomes an
					// empty nullable property rather than a cast failure.
					case "YREND":
						// The test has to come before the cast. Unboxing DBNull.Value to DateTime?
						// would throw InvalidCastException.
						if (value is DBNull)
		                {
		                    myDO.Year_Ending_Date = null;
		                }
		                else
						{
							// Unboxing to DateTime? accepts either a boxed DateTime or a plain
							// null, which also clears the property. Any other boxed type, such as
							// a date string, throws InvalidCastException.
							myDO.Year_Ending_Date = (DateTime?)value;
						}
						break;

					// This follows the same DBNull-to-null rule as YREND and applies it to the
					// 1099 year-end date.
					case "GYREND":
						if (value is DBNull)
		                {
		                    myDO.Year_Ending_Date_1099 = null;
		                }
		                else
						{
							myDO.Year_Ending_Date_1099 = (DateTime?)value;
						}
						break;

					// The value must be boxed as UInt16 exactly. A boxed Int16 or Int32 holding
					// the same year, such as 2024 as Int32, throws InvalidCastException rather
					// than being converted.
					case "YR1099":
						myDO.Rpt_Year_1099 = (UInt16)value;
						break;

					// This begins a run of Int16 columns. Each needs a boxed Int16, and a null
					// value throws NullReferenceException during unboxing.
					case "SELORD1":
						myDO.Invoice_Selection_Order_1 = (Int16)value;
						break;

					case "SELORD2":
						myDO.Invoice_Selection_Order_2 = (Int16)value;
						break;

					case "CHKORD":
						myDO.Check_Printing_Order = (Int16)value;
						break;

					case "REPORD1":
						myDO.Reporting_Order_1 = (Int16)value;
						break;

					case "REPORD2":
						myDO.Reporting_Order_2 = (Int16)value;
						break;

					case "REPORD3":
						myDO.Reporting_Order_3 = (Int16)value;
						break;

					// This column is unboxed as Int16, not Boolean, so a boxed true or false sent
					// here throws InvalidCastException.
					case "USEPEND":
						myDO.Use_Pending_System = (Int16)value;
						break;

					// Boolean columns need a boxed Boolean. A null value throws
					// NullReferenceException, and a boxed 0 or 1 of any integer type throws
					// InvalidCastException, because no truthiness conversion happens.
					case "USEAPVL":
						myDO.Use_Approval_System = (Boolean)value;
						break;

					case "PRF1099":
						myDO.s_By_GL_Entity_1099 = (Boolean)value;
						break;

					case "OK1099":
						myDO.Prefix_Totals_OK_1099 = (Boolean)value;
						break;

					case "VRFYHST":
						myDO.Include_Hist_in_Verify = (Boolean)value;
						break;

					case "BNKMTHD":
						myDO.Bank_Acct_Assign_Method = (Int16)value;
						break;

					// String columns are reference casts, so null passes straight through and
					// clears the property. DBNull is not handled for any string column, so
					// DBNull.Value sent here throws InvalidCastException.
					case "DFLTBNK":
						myDO.Default_Bank_Acct = (String)value;
						break;

					case "DSCLVL":
						myDO.Discount_Usage = (Int16)value;
						break;

					case "MDLVL":
						myDO.Misc_Deduction_Level = (Int16)value;
						break;

					case "MD1099":
						myDO.Include_Misc_Deduction_on_1099 = (Boolean)value;
						break;

					case "MDROUND":
						myDO.Round_Misc_Deduction_to_Dollar = (Boolean)value;
						break;

					case "MDGLOPT":
						myDO.MD_GL_Opt = (Int16)value;
						break;

					case "TAXUSE":
						myDO.Tax_Usage = (Int16)value;
						break;

					case "TAXENT":
						myDO.Tax_Entry_Method = (Int16)value;
						break;

					case "DFLTTAX":
						myDO.Default_Tax_Group = (String)value;
						break;

					case "DTRCVU":
						myDO.Date_Received_Usage = (Int16)value;
						break;

					case "PMTDTU":
						myDO.Payment_Date_Usage = (Int16)value;
						break;

					case "ACCDTU":
						myDO.Accounting_Date_Usage = (Int16)value;
						break;

					case "DTBASE":
						myDO.Date_Calc_Base = (Int16)value;
						break;

					case "PRTXINV":
						myDO.Pretax_at_invoice_level = (Boolean)value;
						break;

					case "NETTOJC":
						myDO.Send_Net_To_Job_Cost = (Boolean)value;
						break;

					case "MD2USE":
						myDO.Use_Misc_Deduction2_feature = (Boolean)value;
						break;

					case "USEICD1":
						myDO.Use_Invoice_Code_1 = (Boolean)value;
						break;

					case "USEICD2":
						myDO.Use_Invoice_Code_2 = (Boolean)value;
						break;

					case "BASETXT":
						myDO.Auto_Number_Base_Text = (String)value;
						break;

					case "CMTAWRN":
						myDO.Commitment_Amount_Warn_Optn = (Int16)value;
						break;

					// This is the first of three tolerance columns that are rounded on the way in
					// instead of being stored as given. The incoming value must be a boxed double.
					// A boxed decimal or float throws InvalidCastException at the (double)
					// unboxing.
					case "CMTATOL":
						// The column name goes through ReverseFieldMappings first because the
						// delegate expects a property name. Here "CMTATOL" becomes
						// "Commitment_Amount_Tolerance", and that FieldDef's NumericDecimalPlaces
						// is used. A null delegate, or a delegate that returns null, throws
						// NullReferenceException at this step.
						newValue = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						// The value and the decimal-place count are both passed to
						// AcctgMath.Round. For example, a boxed 0.12345 with a FieldDef reporting
						// 2 places gives the call AcctgMath.Round(0.12345, 2). The rounded result
						// is stored, so GetField later returns it and not the raw input.
						myDO.Commitment_Amount_Tolerance = AcctgMath.Round((double)value, newValue);
						break;

					case "CMTUWRN":
						myDO.Commitment_Units_Warn_Optn = (Int16)value;
						break;

					// This follows the same path as CMTATOL. "CMTUTOL" maps to
					// "Commitment_Units_Tolerance", whose FieldDef supplies the decimal places, so
					// units and amounts can round to different precisions.
					case "CMTUTOL":
						newValue = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						myDO.Commitment_Units_Tolerance = AcctgMath.Round((double)value, newValue);
						break;

					case "ESTAWRN":
						myDO.Estim_Amount_Warn_Optn = (Int16)value;
						break;

					// This is the third rounded column. "ESTATOL" goes through
					// ReverseFieldMappings to "Estim_Amount_Tolerance", then the delegate supplies
					// decimal places, and the result goes to AcctgMath.Round. Removing the reverse
					// entry for any of these three columns makes this lookup throw
					// KeyNotFoundException.
					case "ESTATOL":
						newValue = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						myDO.Estim_Amount_Tolerance = AcctgMath.Round((double)value, newValue);
						break;

					case "PJSUBWN":
						myDO.PJ_Submittal_Warning = (Int16)value;
						break;

					// This opens five parallel blocks of Boolean column switches, numbered 1 to 5
					// at the end of each column name, each in the same order from DCSUB to DCDEFP.
					// A new per-type switch must be added to all five blocks here and in GetField,
					// FieldMappings, ReverseFieldMappings and GetFields.
					case "DCSUB1":
						myDO.Use_Commitment_Col_type_1 = (Boolean)value;
						break;

					case "DCEQ1":
						myDO.Use_EQ_Info_Cols_type_1 = (Boolean)value;
						break;

					case "DCJOB1":
						myDO.Use_JC_Info_Cols_type_1 = (Boolean)value;
						break;

					case "DCBL1":
						myDO.Use_BL_Info_Cols_type_1 = (Boolean)value;
						break;

					case "DCPMCB1":
						myDO.Use_PM_Chgbck_Col_type_1 = (Boolean)value;
						break;

					case "DCPRFX1":
						myDO.Use_GL_Prefix_Col_type_1 = (Boolean)value;
						break;

					case "DCPBL1":
						myDO.Use_Payable_Col_type_1 = (Boolean)value;
						break;

					case "DCUTS1":
						myDO.Use_Units_Col_type_1 = (Boolean)value;
						break;

					case "DCPTAX1":
						myDO.Use_Pretax_Col_type_1 = (Boolean)value;
						break;

					case "DCRET1":
						myDO.Use_Retainage_Col_type_1 = (Boolean)value;
						break;

					case "DCMSD1":
						myDO.Use_Misc_Deduction_Col_type_1 = (Boolean)value;
						break;

					case "DCCODE1":
						myDO.Use_Dist_Code_Col_type_1 = (Boolean)value;
						break;

					case "DCDRW1":
						myDO.Use_Draw_Col_type_1 = (Boolean)value;
						break;

					case "DCMQ11":
						myDO.Use_Misc_Entry_1_Col_type_1 = (Boolean)value;
						break;

					case "DCMQ21":
						myDO.Use_Misc_Entry_2_Col_type_1 = (Boolean)value;
						break;

					case "DCMETR1":
						myDO.Use_Meter_Col_type_1 = (Boolean)value;
						break;

					case "DCDES1":
						myDO.Use_Desc_Col_type_1 = (Boolean)value;
						break;

					case "DCAUTH1":
						myDO.Use_Authorization_Col_type_1 = (Boolean)value;
						break;

					case "DCDEFP1":
						myDO.Use_Default_Payment_Type_type_1 = (Boolean)value;
						break;

					// This is the second block of the same nineteen switches, for column suffix 2.
					// Each one takes a boxed Boolean, and null throws.
					case "DCSUB2":
						myDO.Use_Commitment_Col_type_2 = (Boolean)value;
						break;

					case "DCEQ2":
						myDO.Use_EQ_Info_Cols_type_2 = (Boolean)value;
						break;

					case "DCJOB2":
						myDO.Use_JC_Info_Cols_type_2 = (Boolean)value;
						break;

					case "DCBL2":
						myDO.Use_BL_Info_Cols_type_2 = (Boolean)value;
						break;

					case "DCPMCB2":
						myDO.Use_PM_Chgbck_Col_type_2 = (Boolean)value;
						break;

					case "DCPRFX2":
						myDO.Use_GL_Prefix_Col_type_2 = (Boolean)value;
						break;

					case "DCPBL2":
						myDO.Use_Payable_Col_type_2 = (Boolean)value;
						break;

					case "DCUTS2":
						myDO.Use_Units_Col_type_2 = (Boolean)value;
						break;

					case "DCPTAX2":
						myDO.Use_Pretax_Col_type_2 = (Boolean)value;
						break;

					case "DCRET2":
						myDO.Use_Retainage_Col_type_2 = (Boolean)value;
						break;

					case "DCMSD2":
						myDO.Use_Misc_Deduction_Col_type_2 = (Boolean)value;
						break;

					case "DCCODE2":
						myDO.Use_Dist_Code_Col_type_2 = (Boolean)value;
						break;

					case "DCDRW2":
						myDO.Use_Draw_Col_type_2 = (Boolean)value;
						break;

					case "DCMQ12":
						myDO.Use_Misc_Entry_1_Col_type_2 = (Boolean)value;
						break;

					case "DCMQ22":
						myDO.Use_Misc_Entry_2_Col_type_2 = (Boolean)value;
						break;

					case "DCMETR2":
						myDO.Use_Meter_Col_type_2 = (Boolean)value;
						break;

					case "DCDES2":
						myDO.Use_Desc_Col_type_2 = (Boolean)value;
						break;

					case "DCAUTH2":
						myDO.Use_Authorization_Col_type_2 = (Boolean)value;
						break;

					case "DCDEFP2":
						myDO.Use_Default_Payment_Type_type_2 = (Boolean)value;
						break;

					// This is the block for column suffix 3, with the same order and the same
					// Boolean unboxing rule.
					case "DCSUB3":
						myDO.Use_Commitment_Col_type_3 = (Boolean)value;
						break;

					case "DCEQ3":
						myDO.Use_EQ_Info_Cols_type_3 = (Boolean)value;
						break;

					case "DCJOB3":
						myDO.Use_JC_Info_Cols_type_3 = (Boolean)value;
						break;

					case "DCBL3":
						myDO.Use_BL_Info_Cols_type_3 = (Boolean)value;
						break;

					case "DCPMCB3":
						myDO.Use_PM_Chgbck_Col_type_3 = (Boolean)value;
						break;

					case "DCPRFX3":
						myDO.Use_GL_Prefix_Col_type_3 = (Boolean)value;
						break;

					case "DCPBL3":
						myDO.Use_Payable_Col_type_3 = (Boolean)value;
						break;

					case "DCUTS3":
						myDO.Use_Units_Col_type_3 = (Boolean)value;
						break;

					case "DCPTAX3":
						myDO.Use_Pretax_Col_type_3 = (Boolean)value;
						break;

					case "DCRET3":
						myDO.Use_Retainage_Col_type_3 = (Boolean)value;
						break;

					case "DCMSD3":
						myDO.Use_Misc_Deduction_Col_type_3 = (Boolean)value;
						break;

					case "DCCODE3":
						myDO.Use_Dist_Code_Col_type_3 = (Boolean)value;
						break;

					case "DCDRW3":
						myDO.Use_Draw_Col_type_3 = (Boolean)value;
						break;

					case "DCMQ13":
						myDO.Use_Misc_Entry_1_Col_type_3 = (Boolean)value;
						break;

					case "DCMQ23":
						myDO.Use_Misc_Entry_2_Col_type_3 = (Boolean)value;
						break;

					case "DCMETR3":
						myDO.Use_Meter_Col_type_3 = (Boolean)value;
						break;

					case "DCDES3":
						myDO.Use_Desc_Col_type_3 = (Boolean)value;
						break;

					case "DCAUTH3":
						myDO.Use_Authorization_Col_type_3 = (Boolean)value;
						break;

					case "DCDEFP3":
						myDO.Use_Default_Payment_Type_type_3 = (Boolean)value;
						break;

					// This is the block for column suffix 4.
					case "DCSUB4":
						myDO.Use_Commitment_Col_type_4 = (Boolean)value;
						break;

					case "DCEQ4":
						myDO.Use_EQ_Info_Cols_type_4 = (Boolean)value;
						break;

					case "DCJOB4":
						myDO.Use_JC_Info_Cols_type_4 = (Boolean)value;
						break;

					case "DCBL4":
						myDO.Use_BL_Info_Cols_type_4 = (Boolean)value;
						break;

					case "DCPMCB4":
						myDO.Use_PM_Chgbck_Col_type_4 = (Boolean)value;
						break;

					case "DCPRFX4":
						myDO.Use_GL_Prefix_Col_type_4 = (Boolean)value;
						break;

					case "DCPBL4":
						myDO.Use_Payable_Col_type_4 = (Boolean)value;
						break;

					case "DCUTS4":
						myDO.Use_Units_Col_type_4 = (Boolean)value;
						break;

					case "DCPTAX4":
						myDO.Use_Pretax_Col_type_4 = (Boolean)value;
						break;

					case "DCRET4":
						myDO.Use_Retainage_Col_type_4 = (Boolean)value;
						break;

					case "DCMSD4":
						myDO.Use_Misc_Deduction_Col_type_4 = (Boolean)value;
						break;

					case "DCCODE4":
						myDO.Use_Dist_Code_Col_type_4 = (Boolean)value;
						break;

					case "DCDRW4":
						myDO.Use_Draw_Col_type_4 = (Boolean)value;
						break;

					case "DCMQ14":
						myDO.Use_Misc_Entry_1_Col_type_4 = (Boolean)value;
						break;

					case "DCMQ24":
						myDO.Use_Misc_Entry_2_Col_type_4 = (Boolean)value;
						break;

					case "DCMETR4":
						myDO.Use_Meter_Col_type_4 = (Boolean)value;
						break;

					case "DCDES4":
						myDO.Use_Desc_Col_type_4 = (Boolean)value;
						break;

					case "DCAUTH4":
						myDO.Use_Authorization_Col_type_4 = (Boolean)value;
						break;

					case "DCDEFP4":
						myDO.Use_Default_Payment_Type_type_4 = (Boolean)value;
						break;

					// This is the block for column suffix 5, the last of the five.
					case "DCSUB5":
						myDO.Use_Commitment_Col_type_5 = (Boolean)value;
						break;

					case "DCEQ5":
						myDO.Use_EQ_Info_Cols_type_5 = (Boolean)value;
						break;

					case "DCJOB5":
						myDO.Use_JC_Info_Cols_type_5 = (Boolean)value;
						break;

					case "DCBL5":
						myDO.Use_BL_Info_Cols_type_5 = (Boolean)value;
						break;

					case "DCPMCB5":
						myDO.Use_PM_Chgbck_Col_type_5 = (Boolean)value;
						break;

					case "DCPRFX5":
						myDO.Use_GL_Prefix_Col_type_5 = (Boolean)value;
						break;

					case "DCPBL5":
						myDO.Use_Payable_Col_type_5 = (Boolean)value;
						break;

					case "DCUTS5":
						myDO.Use_Units_Col_type_5 = (Boolean)value;
						break;

					case "DCPTAX5":
						myDO.Use_Pretax_Col_type_5 = (Boolean)value;
						break;

					case "DCRET5":
						myDO.Use_Retainage_Col_type_5 = (Boolean)value;
						break;

					case "DCMSD5":
						myDO.Use_Misc_Deduction_Col_type_5 = (Boolean)value;
						break;

					case "DCCODE5":
						myDO.Use_Dist_Code_Col_type_5 = (Boolean)value;
						break;

					case "DCDRW5":
						myDO.Use_Draw_Col_type_5 = (Boolean)value;
						break;

					case "DCMQ15":
						myDO.Use_Misc_Entry_1_Col_type_5 = (Boolean)value;
						break;

					case "DCMQ25":
						myDO.Use_Misc_Entry_2_Col_type_5 = (Boolean)value;
						break;

					case "DCMETR5":
						myDO.Use_Meter_Col_type_5 = (Boolean)value;
						break;

					case "DCDES5":
						myDO.Use_Desc_Col_type_5 = (Boolean)value;
						break;

					case "DCAUTH5":
						myDO.Use_Authorization_Col_type_5 = (Boolean)value;
						break;

					case "DCDEFP5":
						myDO.Use_Default_Payment_Type_type_5 = (Boolean)value;
						break;

					// The two default-entry columns are strings, so null is accepted and DBNull
					// throws InvalidCastException.
					case "DDMQTY1":
						myDO.Default_Misc_Entry_1 = (String)value;
						break;

					case "DDMQTY2":
						myDO.Default_Misc_Entry_2 = (String)value;
						break;

					case "PCREG":
						myDO.Print_Check_Register = (Boolean)value;
						break;

					case "PCREGIN":
						myDO.Print_Invoices_on_Regstr = (Boolean)value;
						break;

					case "PCCARB":
						myDO.Print_Stub_Carbons = (Boolean)value;
						break;

					case "PCLASER":
						myDO.Using_Laser_Forms = (Boolean)value;
						break;

					case "PCMICR":
						myDO.Using_MICR_Encoding = (Boolean)value;
						break;

					case "UPDLSTC":
						myDO.Update_last_Check = (Boolean)value;
						break;

					case "QCUPDLC":
						myDO.Update_Last_Quick_Check = (Boolean)value;
						break;

					// Most of the neighbouring PC and QC columns are Boolean, but this one is
					// unboxed as Int16, so a boxed Boolean throws InvalidCastException here.
					case "QCJOURN":
						myDO.ManualQuick_Checks_Journal = (Int16)value;
						break;

					case "TRSTACC":
						myDO.Use_Trust_Accounting = (Boolean)value;
						break;

					case "PCSDESC":
						myDO.Summarized_Desc = (String)value;
						break;

					case "LWAMTHD":
						myDO.Lien_Waiver_Accum = (Int16)value;
						break;

					// This starts a run of string account columns. Each cast copies the reference
					// as is: an empty string is stored unchanged and null clears the property.
					case "GLAPPBL":
						myDO.AP_Payable_Account = (String)value;
						break;

					case "GLCCPBL":
						myDO.Credit_Card_Payable_Account = (String)value;
						break;

					case "GLSBPBL":
						myDO.Commitment_Payable_Acct = (String)value;
						break;

					case "GLPOPBL":
						myDO.PO_Payable_Account = (String)value;
						break;

					case "GLRTPBL":
						myDO.Retainage_Payable_Account = (String)value;
						break;

					case "GLDSC":
						myDO.Discount_Account = (String)value;
						break;

					case "GLMDED":
						myDO.Misc_Deduction_Account = (String)value;
						break;

					case "GLPPS":
						myDO.Misc_Deduction2_account = (String)value;
						break;

					case "GLDTO":
						myDO.Intercompany_Payable = (String)value;
						break;

					case "GLDFROM":
						myDO.Intercompany_Receivable = (String)value;
						break;

					// Both journal columns need a boxed Byte. A boxed Int16 or Int32 with a small
					// value such as 3 still throws InvalidCastException.
					case "GLOJRN":
						myDO.Invoice_Journal = (Byte)value;
						break;

					case "GLPJRN":
						myDO.Check_Journal = (Byte)value;
						break;

					// These three reference and description columns are Int16, unlike the Byte
					// journal columns just above.
					case "GLREF1":
						myDO.Reference_1_Contents = (Int16)value;
						break;

					case "GLREF2":
						myDO.Reference_2_Contents = (Int16)value;
						break;

					case "GLDESC":
						myDO.Description_Contents = (Int16)value;
						break;

					// In the payment-selection group only the level and item columns are Int16.
					// The rest of the PS columns that follow are Boolean.
					case "PSLVL":
						myDO.Pmt_Sel_Disp_Level = (Int16)value;
						break;

					case "PSITM":
						myDO.Pmt_Sel_Disp_Items = (Int16)value;
						break;

					case "PSDTL":
						myDO.Pmt_Sel_Disp_Detail = (Boolean)value;
						break;

					case "PSCODE":
						myDO.Pmt_Sel_Disp_Dist_Code = (Boolean)value;
						break;

					case "PSGLACT":
						myDO.Pmt_Sel_Disp_Account = (Boolean)value;
						break;

					case "PSEQID":
						myDO.Pmt_Sel_Disp_Equipment = (Boolean)value;
						break;

					case "PSEQCOS":
						myDO.Pmt_Sel_Disp_EQ_Cost_Code = (Boolean)value;
						break;

					case "PSPMCHB":
						myDO.Pmt_Sel_Disp_Chargeback = (Boolean)value;
						break;

					case "PSJCSUB":
						myDO.Pmt_Sel_Disp_Commitment = (Boolean)value;
						break;

					case "PSJCJOB":
						myDO.Pmt_Sel_Disp_Job = (Boolean)value;
						break;

					case "PSJCEXT":
						myDO.Pmt_Sel_Disp_Extra = (Boolean)value;
						break;

					case "PSJCPHS":
						myDO.Pmt_Sel_Disp_Cost_Code = (Boolean)value;
						break;

					case "PSJCCAT":
						myDO.Pmt_Sel_Disp_Category = (Boolean)value;
						break;

					case "PSBLSTD":
						myDO.Pmt_Sel_Disp_Standard_Item = (Boolean)value;
						break;

					case "PSJCDRW":
						myDO.Pmt_Sel_Disp_Draw = (Boolean)value;
						break;

					// The AI group mirrors the PS group column for column: level and items are
					// Int16, and the rest are Boolean.
					case "AILVL":
						myDO.App_Inv_Disp_Level = (Int16)value;
						break;

					case "AIITM":
						myDO.App_Inv_Disp_Items = (Int16)value;
						break;

					case "AIDTL":
						myDO.App_Inv_Disp_Detail = (Boolean)value;
						break;

					case "AICODE":
						myDO.App_Inv_Disp_Dist_Code = (Boolean)value;
						break;

					case "AIGLACT":
						myDO.App_Inv_Disp_Account = (Boolean)value;
						break;

					case "AIEQID":
						myDO.App_Inv_Disp_Equipment = (Boolean)value;
						break;

					case "AIEQCOS":
						myDO.App_Inv_Disp_EQ_Cost_Code = (Boolean)value;
						break;

					case "AIPMCHB":
						myDO.App_Inv_Disp_Chargeback = (Boolean)value;
						break;

					case "AIJCSUB":
						myDO.App_Inv_Disp_Commitment = (Boolean)value;
						break;

					case "AIJCJOB":
						myDO.App_Inv_Disp_Job = (Boolean)value;
						break;

					case "AIJCEXT":
						myDO.App_Inv_Disp_Extra = (Boolean)value;
						break;

					case "AIJCPHS":
						myDO.App_Inv_Disp_Cost_Code = (Boolean)value;
						break;

					case "AIJCCAT":
						myDO.App_Inv_Disp_Category = (Boolean)value;
						break;

					case "AIBLSTD":
						myDO.App_Inv_Disp_Standard_Item = (Boolean)value;
						break;

					case "AIJCDRW":
						myDO.App_Inv_Disp_Draw = (Boolean)value;
						break;

					// Lowercase byte is the same type as Byte. CSDCD, CSADC, CSMDO and CSDAY each
					// need a boxed Byte.
					case "CSDCD":
						myDO.Default_Chargeback_Date = (byte)value;
						break;

					// Although it sits among Byte columns, this one needs a boxed UInt16.
					case "CSDAYS":
						myDO.Chrgbk_Sttngs_Inv_Date_d = (UInt16)value;
						break;

					case "CSADC":
						myDO.Accnt_Date_on_Charges = (byte)value;
						break;

					case "CSMDO":
						myDO.Markup_Display_Options = (byte)value;
						break;

					case "CSCMOTA":
						myDO.Calc_Mrkup_on_Taxed_Amt = (Boolean)value;
						break;

					case "CSDAY":
						myDO.Chrgbk_Sttngs_day_of_mnth = (byte)value;
						break;

					// This is the third and last date column with DBNull handling, and it is
					// treated the same way as YREND.
					case "LASTDAT":
						if (value is DBNull)
		                {
		                    myDO.Last_Electronic_Pmt_Date = null;
		                }
		                else
						{
							myDO.Last_Electronic_Pmt_Date = (DateTime?)value;
						}
						break;

					case "LASTMOD":
						myDO.Last_Electronic_Pmt_Mod = (String)value;
						break;

					case "DESTNAM":
						myDO.Destination_Name = (String)value;
						break;

					// The two routing-number columns need a boxed UInt32. A boxed Int32 or a
					// numeric string throws InvalidCastException, so values read as signed
					// integers must be converted before they are passed in.
					case "DESTRTG":
						myDO.Destination_Routing_Num = (UInt32)value;
						break;

					case "ORIGTYP":
						myDO.Origin_Type = (Int16)value;
						break;

					case "ORIGNAM":
						myDO.Origin_Name = (String)value;
						break;

					case "ORIGRTG":
						myDO.Origin_Routing_Num = (UInt32)value;
						break;

					case "DDUNBAL":
						myDO.Generate_Unbalanced_File = (Boolean)value;
						break;

					case "TFRTYPE":
						myDO.Elec_Pmt_Transfer_Type = (Int16)value;
						break;

					case "DDANET":
						myDO.Electronic_Payment_Net = (Boolean)value;
						break;

					case "DDACR":
						myDO.Electronic_Payment_Credit = (Boolean)value;
						break;

					case "DDADR":
						myDO.Electronic_Payment_Debit = (Boolean)value;
						break;

					case "TRANTYP":
						myDO.Electronic_Pmt_Tran_type = (String)value;
						break;

					case "BANKID":
						myDO.Bank_Assigned_ID = (String)value;
						break;

					// This column is unboxed as Int16 like the other SCLW settings below, not as a
					// date.
					case "SCCRCDT":
						myDO.CR_Compliance_Cutoff_Date = (Int16)value;
						break;

					// Only SCLWORV is Boolean in the first part of the SCLW block. The generate,
					// final-amount and thru-date columns after it are Int16, and the four format
					// columns are strings.
					case "SCLWORV":
						myDO.Override_Vendor_LW = (Boolean)value;
						break;

					case "SCLWGC":
						myDO.Generate_Cond_LW = (Int16)value;
						break;

					case "SCLWFC":
						myDO.Final_Cond_LW_Amount = (Int16)value;
						break;

					case "SCLWCTD":
						myDO.Conditional_LW_Thru_Date = (Int16)value;
						break;

					case "SCLWGU":
						myDO.Generate_Uncond_LW = (Int16)value;
						break;

					case "SCLWFU":
						myDO.Final_Uncond_LW_Amount = (Int16)value;
						break;

					case "SCLWUTD":
						myDO.Uncond_LW_Thru_Date = (Int16)value;
						break;

					case "SCLWCPF":
						myDO.Conditional_Partial_Fmt = (String)value;
						break;

					case "SCLWCFF":
						myDO.Conditional_Final_Format = (String)value;
						break;

					case "SCLWUPF":
						myDO.Unconditional_Partial_Fmt = (String)value;
						break;

					case "SCLWUFF":
						myDO.Unconditional_Final_Fmt = (String)value;
						break;

					// This starts twelve Boolean warning and error switches. Each needs a boxed
					// Boolean and throws on null.
					case "SCLWPIW":
						myDO.Warn_LW_At_Invoice_Entry = (Boolean)value;
						break;

					case "SCLWSPW":
						myDO.Warn_LW_At_Select_to_Pay = (Boolean)value;
						break;

					case "SCLWPYE":
						myDO.Error_LW_At_Payment = (Boolean)value;
						break;

					case "SCCRPIW":
						myDO.Warn_CR_At_Invoice_Entry = (Boolean)value;
						break;

					case "SCCRSPW":
						myDO.Warn_CR_At_Select_to_Pay = (Boolean)value;
						break;

					case "SCCRPYE":
						myDO.Error_CR_At_Payment = (Boolean)value;
						break;

					case "SCINPIW":
						myDO.Warn_Ins_At_Invoice_Entry = (Boolean)value;
						break;

					case "SCINSPW":
						myDO.Warn_Ins_At_Select_to_Pay = (Boolean)value;
						break;

					case "SCINPYE":
						myDO.Error_Ins_At_Payment = (Boolean)value;
						break;

					case "SCMCPIW":
						myDO.Warn_Misc_At_Inv_Entry = (Boolean)value;
						break;

					case "SCMCSPW":
						myDO.Warn_Misc_At_Sel_to_Pay = (Boolean)value;
						break;

					case "SCMCPYE":
						myDO.Error_Misc_At_Payment = (Boolean)value;
						break;

					// The EFT columns mix four unboxing types: strings for DDCORIG and DDCRACC,
					// UInt32 for the data-centre and branch columns, UInt16 for the institution
					// IDs, Byte for DDCSACC and Boolean for the last two.
					case "DDCORIG":
						myDO.EFT_Originator_ID = (String)value;
						break;

					case "DDCDDC":
						myDO.EFT_Dest_Data_Centre = (UInt32)value;
						break;

					case "DDCRII":
						myDO.EFT_Returns_Inst_ID = (UInt16)value;
						break;

					case "DDCRBR":
						myDO.EFT_Returns_Branch_Rtng = (UInt32)value;
						break;

					case "DDCRACC":
						myDO.EFT_Returns_Account_Num = (String)value;
						break;

					case "DDCSII":
						myDO.EFT_Settle_Inst_ID = (UInt16)value;
						break;

					case "DDCSBR":
						myDO.EFT_Settle_Branch_Rtng = (UInt32)value;
						break;

					// This column is unboxed as byte, unlike the string DDCRACC above, so a boxed
					// string throws InvalidCastException here.
					case "DDCSACC":
						myDO.EFT_Settle_Account_Num = (byte)value;
						break;

					case "DDCOHR":
						myDO.EFT_Include_Hard_Return = (Boolean)value;
						break;

					case "DDCITR":
						myDO.EFT_Include_Item_Trace = (Boolean)value;
						break;
				}
			}
		}

		
		
		/// <summary>
		/// Reads one property by column name and returns it boxed as the property's own type. A
		/// non-APMasterControls object, a null object or an unrecognised column name all return
		/// null, just like a property whose value is null, so callers cannot tell these cases apart
		/// from the result alone.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			// The as cast makes a wrong type or null argument yield null instead of throwing.
			var myDO = dataObject as APMasterControls;
			// Starts as null so that every path that skips the switch returns null.
			object newValue = null;
			if (myDO != null)
			{
				// The match is ordinal and case-sensitive, the same as SetField. A column accepted
				// there is readable here under the same name.
				switch (fieldName)
				{
					// An empty date comes back as a plain null, not DBNull.Value, even though
					// SetField turns DBNull into null on the way in. A caller writing this result
					// back to a database must convert null itself.
					case "YREND":
						newValue = myDO.Year_Ending_Date;
						break;

					case "GYREND":
						newValue = myDO.Year_Ending_Date_1099;
						break;

					// The boxed type here is whatever the property holds, so feeding this result
					// straight back into SetField works only when it boxes as UInt16, the type
					// SetField unboxes for YR1099.
					case "YR1099":
						newValue = myDO.Rpt_Year_1099;
						break;

					case "SELORD1":
						newValue = myDO.Invoice_Selection_Order_1;
						break;

					case "SELORD2":
						newValue = myDO.Invoice_Selection_Order_2;
						break;

					case "CHKORD":
						newValue = myDO.Check_Printing_Order;
						break;

					case "REPORD1":
						newValue = myDO.Reporting_Order_1;
						break;

					case "REPORD2":
						newValue = myDO.Reporting_Order_2;
						break;

					case "REPORD3":
						newValue = myDO.Reporting_Order_3;
						break;

					case "USEPEND":
						newValue = myDO.Use_Pending_System;
						break;

					case "USEAPVL":
						newValue = myDO.Use_Approval_System;
						break;

					case "PRF1099":
						newValue = myDO.s_By_GL_Entity_1099;
						break;

					case "OK1099":
						newValue = myDO.Prefix_Totals_OK_1099;
						break;

					case "VRFYHST":
						newValue = myDO.Include_Hist_in_Verify;
						break;

					case "BNKMTHD":
						newValue = myDO.Bank_Acct_Assign_Method;
						break;

					case "DFLTBNK":
						newValue = myDO.Default_Bank_Acct;
						break;

					case "DSCLVL":
						newValue = myDO.Discount_Usage;
						break;

					case "MDLVL":
						newValue = myDO.Misc_Deduction_Level;
						break;

					case "MD1099":
						newValue = myDO.Include_Misc_Deduction_on_1099;
						break;

					case "MDROUND":
						newValue = myDO.Round_Misc_Deduction_to_Dollar;
						break;

					case "MDGLOPT":
						newValue = myDO.MD_GL_Opt;
						break;

					case "TAXUSE":
						newValue = myDO.Tax_Usage;
						break;

					case "TAXENT":
						newValue = myDO.Tax_Entry_Method;
						break;

					case "DFLTTAX":
						newValue = myDO.Default_Tax_Group;
						break;

					case "DTRCVU":
						newValue = myDO.Date_Received_Usage;
						break;

					case "PMTDTU":
						newValue = myDO.Payment_Date_Usage;
						break;

					case "ACCDTU":
						newValue = myDO.Accounting_Date_Usage;
						break;

					case "DTBASE":
						newValue = myDO.Date_Calc_Base;
						break;

					case "PRTXINV":
						newValue = myDO.Pretax_at_invoice_level;
						break;

					case "NETTOJC":
						newValue = myDO.Send_Net_To_Job_Cost;
						break;

					case "MD2USE":
						newValue = myDO.Use_Misc_Deduction2_feature;
						break;

					case "USEICD1":
						newValue = myDO.Use_Invoice_Code_1;
						break;

					case "USEICD2":
						newValue = myDO.Use_Invoice_Code_2;
						break;

					case "BASETXT":
						newValue = myDO.Auto_Number_Base_Text;
						break;

					case "CMTAWRN":
						newValue = myDO.Commitment_Amount_Warn_Optn;
						break;

					// This returns the value already rounded by SetField. No rounding happens on
					// the read side, and the delegate is not called here.
					case "CMTATOL":
						newValue = myDO.Commitment_Amount_Tolerance;
						break;

					case "CMTUWRN":
						newValue = myDO.Commitment_Units_Warn_Optn;
						break;

					case "CMTUTOL":
						newValue = myDO.Commitment_Units_Tolerance;
						break;

					case "ESTAWRN":
						newValue = myDO.Estim_Amount_Warn_Optn;
						break;

					case "ESTATOL":
						newValue = myDO.Estim_Amount_Tolerance;
						break;

					case "PJSUBWN":
						newValue = myDO.PJ_Submittal_Warning;
						break;

					// Read counterparts of the five per-type blocks in SetField follow in the same
					// order, each returning a boxed Boolean.
					case "DCSUB1":
						newValue = myDO.Use_Commitment_Col_type_1;
						break;

					case "DCEQ1":
						newValue = myDO.Use_EQ_Info_Cols_type_1;
						break;

					case "DCJOB1":
						newValue = myDO.Use_JC_Info_Cols_type_1;
						break;

					case "DCBL1":
						newValue = myDO.Use_BL_Info_Cols_type_1;
						break;

					case "DCPMCB1":
						newValue = myDO.Use_PM_Chgbck_Col_type_1;
						break;

					case "DCPRFX1":
						newValue = myDO.Use_GL_Prefix_Col_type_1;
						break;

					case "DCPBL1":
						newValue = myDO.Use_Payable_Col_type_1;
						break;

					case "DCUTS1":
						newValue = myDO.Use_Units_Col_type_1;
						break;

					case "DCPTAX1":
						newValue = myDO.Use_Pretax_Col_type_1;
						break;

					case "DCRET1":
						newValue = myDO.Use_Retainage_Col_type_1;
						break;

					case "DCMSD1":
						newValue = myDO.Use_Misc_Deduction_Col_type_1;
						break;

					case "DCCODE1":
						newValue = myDO.Use_Dist_Code_Col_type_1;
						break;

					case "DCDRW1":
						newValue = myDO.Use_Draw_Col_type_1;
						break;

					case "DCMQ11":
						newValue = myDO.Use_Misc_Entry_1_Col_type_1;
						break;

					case "DCMQ21":
						newValue = myDO.Use_Misc_Entry_2_Col_type_1;
						break;

					case "DCMETR1":
						newValue = myDO.Use_Meter_Col_type_1;
						break;

					case "DCDES1":
						newValue = myDO.Use_Desc_Col_type_1;
						break;

					case "DCAUTH1":
						newValue = myDO.Use_Authorization_Col_type_1;
						break;

					case "DCDEFP1":
						newValue = myDO.Use_Default_Payment_Type_type_1;
						break;

					case "DCSUB2":
						newValue = myDO.Use_Commitment_Col_type_2;
						break;

					case "DCEQ2":
						newValue = myDO.Use_EQ_Info_Cols_type_2;
						break;

					case "DCJOB2":
						newValue = myDO.Use_JC_Info_Cols_type_2;
						break;

					case "DCBL2":
						newValue = myDO.Use_BL_Info_Cols_type_2;
						break;

					case "DCPMCB2":
						newValue = myDO.Use_PM_Chgbck_Col_type_2;
						break;

					case "DCPRFX2":
						newValue = myDO.Use_GL_Prefix_Col_type_2;
						break;

					case "DCPBL2":
						newValue = myDO.Use_Payable_Col_type_2;
						break;

					case "DCUTS2":
						newValue = myDO.Use_Units_Col_type_2;
						break;

					case "DCPTAX2":
						newValue = myDO.Use_Pretax_Col_type_2;
						break;

					case "DCRET2":
						newValue = myDO.Use_Retainage_Col_type_2;
						break;

					case "DCMSD2":
						newValue = myDO.Use_Misc_Deduction_Col_type_2;
						break;

					case "DCCODE2":
						newValue = myDO.Use_Dist_Code_Col_type_2;
						break;

					case "DCDRW2":
						newValue = myDO.Use_Draw_Col_type_2;
						break;

					case "DCMQ12":
						newValue = myDO.Use_Misc_Entry_1_Col_type_2;
						break;

					case "DCMQ22":
						newValue = myDO.Use_Misc_Entry_2_Col_type_2;
						break;

					case "DCMETR2":
						newValue = myDO.Use_Meter_Col_type_2;
						break;

					case "DCDES2":
						newValue = myDO.Use_Desc_Col_type_2;
						break;

					case "DCAUTH2":
						newValue = myDO.Use_Authorization_Col_type_2;
						break;

					case "DCDEFP2":
						newValue = myDO.Use_Default_Payment_Type_type_2;
						break;

					case "DCSUB3":
						newValue = myDO.Use_Commitment_Col_type_3;
						break;

					case "DCEQ3":
						newValue = myDO.Use_EQ_Info_Cols_type_3;
						break;

					case "DCJOB3":
						newValue = myDO.Use_JC_Info_Cols_type_3;
						break;

					case "DCBL3":
						newValue = myDO.Use_BL_Info_Cols_type_3;
						break;

					case "DCPMCB3":
						newValue = myDO.Use_PM_Chgbck_Col_type_3;
						break;

					case "DCPRFX3":
						newValue = myDO.Use_GL_Prefix_Col_type_3;
						break;

					case "DCPBL3":
						newValue = myDO.Use_Payable_Col_type_3;
						break;

					case "DCUTS3":
						newValue = myDO.Use_Units_Col_type_3;
						break;

					case "DCPTAX3":
						newValue = myDO.Use_Pretax_Col_type_3;
						break;

					case "DCRET3":
						newValue = myDO.Use_Retainage_Col_type_3;
						break;

					case "DCMSD3":
						newValue = myDO.Use_Misc_Deduction_Col_type_3;
						break;

					case "DCCODE3":
						newValue = myDO.Use_Dist_Code_Col_type_3;
						break;

					case "DCDRW3":
						newValue = myDO.Use_Draw_Col_type_3;
						break;

					case "DCMQ13":
						newValue = myDO.Use_Misc_Entry_1_Col_type_3;
						break;

					case "DCMQ23":
						newValue = myDO.Use_Misc_Entry_2_Col_type_3;
						break;

					case "DCMETR3":
						newValue = myDO.Use_Meter_Col_type_3;
						break;

					case "DCDES3":
						newValue = myDO.Use_Desc_Col_type_3;
						break;

					case "DCAUTH3":
						newValue = myDO.Use_Authorization_Col_type_3;
						break;

					case "DCDEFP3":
						newValue = myDO.Use_Default_Payment_Type_type_3;
						break;

					case "DCSUB4":
						newValue = myDO.Use_Commitment_Col_type_4;
						break;

					case "DCEQ4":
						newValue = myDO.Use_EQ_Info_Cols_type_4;
						break;

					case "DCJOB4":
						newValue = myDO.Use_JC_Info_Cols_type_4;
						break;

					case "DCBL4":
						newValue = myDO.Use_BL_Info_Cols_type_4;
						break;

					case "DCPMCB4":
						newValue = myDO.Use_PM_Chgbck_Col_type_4;
						break;

					case "DCPRFX4":
						newValue = myDO.Use_GL_Prefix_Col_type_4;
						break;

					case "DCPBL4":
						newValue = myDO.Use_Payable_Col_type_4;
						break;

					case "DCUTS4":
						newValue = myDO.Use_Units_Col_type_4;
						break;

					case "DCPTAX4":
						newValue = myDO.Use_Pretax_Col_type_4;
						break;

					case "DCRET4":
						newValue = myDO.Use_Retainage_Col_type_4;
						break;

					case "DCMSD4":
						newValue = myDO.Use_Misc_Deduction_Col_type_4;
						break;

					case "DCCODE4":
						newValue = myDO.Use_Dist_Code_Col_type_4;
						break;

					case "DCDRW4":
						newValue = myDO.Use_Draw_Col_type_4;
						break;

					case "DCMQ14":
						newValue = myDO.Use_Misc_Entry_1_Col_type_4;
						break;

					case "DCMQ24":
						newValue = myDO.Use_Misc_Entry_2_Col_type_4;
						break;

					case "DCMETR4":
						newValue = myDO.Use_Meter_Col_type_4;
						break;

					case "DCDES4":
						newValue = myDO.Use_Desc_Col_type_4;
						break;

					case "DCAUTH4":
						newValue = myDO.Use_Authorization_Col_type_4;
						break;

					case "DCDEFP4":
						newValue = myDO.Use_Default_Payment_Type_type_4;
						break;

					case "DCSUB5":
						newValue = myDO.Use_Commitment_Col_type_5;
						break;

					case "DCEQ5":
						newValue = myDO.Use_EQ_Info_Cols_type_5;
						break;

					case "DCJOB5":
						newValue = myDO.Use_JC_Info_Cols_type_5;
						break;

					case "DCBL5":
						newValue = myDO.Use_BL_Info_Cols_type_5;
						break;

					case "DCPMCB5":
						newValue = myDO.Use_PM_Chgbck_Col_type_5;
						break;

					case "DCPRFX5":
						newValue = myDO.Use_GL_Prefix_Col_type_5;
						break;

					case "DCPBL5":
						newValue = myDO.Use_Payable_Col_type_5;
						break;

					case "DCUTS5":
						newValue = myDO.Use_Units_Col_type_5;
						break;

					case "DCPTAX5":
						newValue = myDO.Use_Pretax_Col_type_5;
						break;

					case "DCRET5":
						newValue = myDO.Use_Retainage_Col_type_5;
						break;

					case "DCMSD5":
						newValue = myDO.Use_Misc_Deduction_Col_type_5;
						break;

					case "DCCODE5":
						newValue = myDO.Use_Dist_Code_Col_type_5;
						break;

					case "DCDRW5":
						newValue = myDO.Use_Draw_Col_type_5;
						break;

					case "DCMQ15":
						newValue = myDO.Use_Misc_Entry_1_Col_type_5;
						break;

					case "DCMQ25":
						newValue = myDO.Use_Misc_Entry_2_Col_type_5;
						break;

					case "DCMETR5":
						newValue = myDO.Use_Meter_Col_type_5;
						break;

					case "DCDES5":
						newValue = myDO.Use_Desc_Col_type_5;
						break;

					case "DCAUTH5":
						newValue = myDO.Use_Authorization_Col_type_5;
						break;

					case "DCDEFP5":
						newValue = myDO.Use_Default_Payment_Type_type_5;
						break;

					// String properties are returned as is, so a null property gives null,
					// indistinguishable from an unknown column.
					case "DDMQTY1":
						newValue = myDO.Default_Misc_Entry_1;
						break;

					case "DDMQTY2":
						newValue = myDO.Default_Misc_Entry_2;
						break;

					case "PCREG":
						newValue = myDO.Print_Check_Register;
						break;

					case "PCREGIN":
						newValue = myDO.Print_Invoices_on_Regstr;
						break;

					case "PCCARB":
						newValue = myDO.Print_Stub_Carbons;
						break;

					case "PCLASER":
						newValue = myDO.Using_Laser_Forms;
						break;

					case "PCMICR":
						newValue = myDO.Using_MICR_Encoding;
						break;

					case "UPDLSTC":
						newValue = myDO.Update_last_Check;
						break;

					case "QCUPDLC":
						newValue = myDO.Update_Last_Quick_Check;
						break;

					case "QCJOURN":
						newValue = myDO.ManualQuick_Checks_Journal;
						break;

					case "TRSTACC":
						newValue = myDO.Use_Trust_Accounting;
						break;

					case "PCSDESC":
						newValue = myDO.Summarized_Desc;
						break;

					case "LWAMTHD":
						newValue = myDO.Lien_Waiver_Accum;
						break;

					case "GLAPPBL":
						newValue = myDO.AP_Payable_Account;
						break;

					case "GLCCPBL":
						newValue = myDO.Credit_Card_Payable_Account;
						break;

					case "GLSBPBL":
						newValue = myDO.Commitment_Payable_Acct;
						break;

					case "GLPOPBL":
						newValue = myDO.PO_Payable_Account;
						break;

					case "GLRTPBL":
						newValue = myDO.Retainage_Payable_Account;
						break;

					case "GLDSC":
						newValue = myDO.Discount_Account;
						break;

					case "GLMDED":
						newValue = myDO.Misc_Deduction_Account;
						break;

					case "GLPPS":
						newValue = myDO.Misc_Deduction2_account;
						break;

					case "GLDTO":
						newValue = myDO.Intercompany_Payable;
						break;

					case "GLDFROM":
						newValue = myDO.Intercompany_Receivable;
						break;

					// The journal values come back boxed in the property's own type. SetField
					// expects a boxed Byte for these columns.
					case "GLOJRN":
						newValue = myDO.Invoice_Journal;
						break;

					case "GLPJRN":
						newValue = myDO.Check_Journal;
						break;

					case "GLREF1":
						newValue = myDO.Reference_1_Contents;
						break;

					case "GLREF2":
						newValue = myDO.Reference_2_Contents;
						break;

					case "GLDESC":
						newValue = myDO.Description_Contents;
						break;

					case "PSLVL":
						newValue = myDO.Pmt_Sel_Disp_Level;
						break;

					case "PSITM":
						newValue = myDO.Pmt_Sel_Disp_Items;
						break;

					case "PSDTL":
						newValue = myDO.Pmt_Sel_Disp_Detail;
						break;

					case "PSCODE":
						newValue = myDO.Pmt_Sel_Disp_Dist_Code;
						break;

					case "PSGLACT":
						newValue = myDO.Pmt_Sel_Disp_Account;
						break;

					case "PSEQID":
						newValue = myDO.Pmt_Sel_Disp_Equipment;
						break;

					case "PSEQCOS":
						newValue = myDO.Pmt_Sel_Disp_EQ_Cost_Code;
						break;

					case "PSPMCHB":
						newValue = myDO.Pmt_Sel_Disp_Chargeback;
						break;

					case "PSJCSUB":
						newValue = myDO.Pmt_Sel_Disp_Commitment;
						break;

					case "PSJCJOB":
						newValue = myDO.Pmt_Sel_Disp_Job;
						break;

					case "PSJCEXT":
						newValue = myDO.Pmt_Sel_Disp_Extra;
						break;

					case "PSJCPHS":
						newValue = myDO.Pmt_Sel_Disp_Cost_Code;
						break;

					case "PSJCCAT":
						newValue = myDO.Pmt_Sel_Disp_Category;
						break;

					case "PSBLSTD":
						newValue = myDO.Pmt_Sel_Disp_Standard_Item;
						break;

					case "PSJCDRW":
						newValue = myDO.Pmt_Sel_Disp_Draw;
						break;

					case "AILVL":
						newValue = myDO.App_Inv_Disp_Level;
						break;

					case "AIITM":
						newValue = myDO.App_Inv_Disp_Items;
						break;

					case "AIDTL":
						newValue = myDO.App_Inv_Disp_Detail;
						break;

					case "AICODE":
						newValue = myDO.App_Inv_Disp_Dist_Code;
						break;

					case "AIGLACT":
						newValue = myDO.App_Inv_Disp_Account;
						break;

					case "AIEQID":
						newValue = myDO.App_Inv_Disp_Equipment;
						break;

					case "AIEQCOS":
						newValue = myDO.App_Inv_Disp_EQ_Cost_Code;
						break;

					case "AIPMCHB":
						newValue = myDO.App_Inv_Disp_Chargeback;
						break;

					case "AIJCSUB":
						newValue = myDO.App_Inv_Disp_Commitment;
						break;

					case "AIJCJOB":
						newValue = myDO.App_Inv_Disp_Job;
						break;

					case "AIJCEXT":
						newValue = myDO.App_Inv_Disp_Extra;
						break;

					case "AIJCPHS":
						newValue = myDO.App_Inv_Disp_Cost_Code;
						break;

					case "AIJCCAT":
						newValue = myDO.App_Inv_Disp_Category;
						break;

					case "AIBLSTD":
						newValue = myDO.App_Inv_Disp_Standard_Item;
						break;

					case "AIJCDRW":
						newValue = myDO.App_Inv_Disp_Draw;
						break;

					case "CSDCD":
						newValue = myDO.Default_Chargeback_Date;
						break;

					case "CSDAYS":
						newValue = myDO.Chrgbk_Sttngs_Inv_Date_d;
						break;

					case "CSADC":
						newValue = myDO.Accnt_Date_on_Charges;
						break;

					case "CSMDO":
						newValue = myDO.Markup_Display_Options;
						break;

					case "CSCMOTA":
						newValue = myDO.Calc_Mrkup_on_Taxed_Amt;
						break;

					case "CSDAY":
						newValue = myDO.Chrgbk_Sttngs_day_of_mnth;
						break;

					// This date comes back as null when empty, with no DBNull, the same as YREND
					// and GYREND.
					case "LASTDAT":
						newValue = myDO.Last_Electronic_Pmt_Date;
						break;

					case "LASTMOD":
						newValue = myDO.Last_Electronic_Pmt_Mod;
						break;

					case "DESTNAM":
						newValue = myDO.Destination_Name;
						break;

					case "DESTRTG":
						newValue = myDO.Destination_Routing_Num;
						break;

					case "ORIGTYP":
						newValue = myDO.Origin_Type;
						break;

					case "ORIGNAM":
						newValue = myDO.Origin_Name;
						break;

					case "ORIGRTG":
						newValue = myDO.Origin_Routing_Num;
						break;

					case "DDUNBAL":
						newValue = myDO.Generate_Unbalanced_File;
						break;

					case "TFRTYPE":
						newValue = myDO.Elec_Pmt_Transfer_Type;
						break;

					case "DDANET":
						newValue = myDO.Electronic_Payment_Net;
						break;

					case "DDACR":
						newValue = myDO.Electronic_Payment_Credit;
						break;

					case "DDADR":
						newValue = myDO.Electronic_Payment_Debit;
						break;

					case "TRANTYP":
						newValue = myDO.Electronic_Pmt_Tran_type;
						break;

					case "BANKID":
						newValue = myDO.Bank_Assigned_ID;
						break;

					case "SCCRCDT":
						newValue = myDO.CR_Compliance_Cutoff_Date;
						break;

					case "SCLWORV":
						newValue = myDO.Override_Vendor_LW;
						break;

					case "SCLWGC":
						newValue = myDO.Generate_Cond_LW;
						break;

					case "SCLWFC":
						newValue = myDO.Final_Cond_LW_Amount;
						break;

					case "SCLWCTD":
						newValue = myDO.Conditional_LW_Thru_Date;
						break;

					case "SCLWGU":
						newValue = myDO.Generate_Uncond_LW;
						break;

					case "SCLWFU":
						newValue = myDO.Final_Uncond_LW_Amount;
						break;

					case "SCLWUTD":
						newValue = myDO.Uncond_LW_Thru_Date;
						break;

					case "SCLWCPF":
						newValue = myDO.Conditional_Partial_Fmt;
						break;

					case "SCLWCFF":
						newValue = myDO.Conditional_Final_Format;
						break;

					case "SCLWUPF":
						newValue = myDO.Unconditional_Partial_Fmt;
						break;

					case "SCLWUFF":
						newValue = myDO.Unconditional_Final_Fmt;
						break;

					case "SCLWPIW":
						newValue = myDO.Warn_LW_At_Invoice_Entry;
						break;

					case "SCLWSPW":
						newValue = myDO.Warn_LW_At_Select_to_Pay;
						break;

					case "SCLWPYE":
						newValue = myDO.Error_LW_At_Payment;
						break;

					case "SCCRPIW":
						newValue = myDO.Warn_CR_At_Invoice_Entry;
						break;

					case "SCCRSPW":
						newValue = myDO.Warn_CR_At_Select_to_Pay;
						break;

					case "SCCRPYE":
						newValue = myDO.Error_CR_At_Payment;
						break;

					case "SCINPIW":
						newValue = myDO.Warn_Ins_At_Invoice_Entry;
						break;

					case "SCINSPW":
						newValue = myDO.Warn_Ins_At_Select_to_Pay;
						break;

					case "SCINPYE":
						newValue = myDO.Error_Ins_At_Payment;
						break;

					case "SCMCPIW":
						newValue = myDO.Warn_Misc_At_Inv_Entry;
						break;

					case "SCMCSPW":
						newValue = myDO.Warn_Misc_At_Sel_to_Pay;
						break;

					case "SCMCPYE":
						newValue = myDO.Error_Misc_At_Payment;
						break;

					case "DDCORIG":
						newValue = myDO.EFT_Originator_ID;
						break;

					case "DDCDDC":
						newValue = myDO.EFT_Dest_Data_Centre;
						break;

					case "DDCRII":
						newValue = myDO.EFT_Returns_Inst_ID;
						break;

					case "DDCRBR":
						newValue = myDO.EFT_Returns_Branch_Rtng;
						break;

					case "DDCRACC":
						newValue = myDO.EFT_Returns_Account_Num;
						break;

					case "DDCSII":
						newValue = myDO.EFT_Settle_Inst_ID;
						break;

					case "DDCSBR":
						newValue = myDO.EFT_Settle_Branch_Rtng;
						break;

					// This returns the same property that SetField fills from a boxed byte.
					case "DDCSACC":
						newValue = myDO.EFT_Settle_Account_Num;
						break;

					case "DDCOHR":
						newValue = myDO.EFT_Include_Hard_Return;
						break;

					case "DDCITR":
						newValue = myDO.EFT_Include_Item_Trace;
						break;
				}
			}
			// Only one case assigns newValue before the switch exits, so the result is either that
			// property's boxed value or the initial null.
			return newValue;
		}

		
		
		/// <summary>
		/// Translates a property name into its column name using FieldMappings, for example
		/// "Commitment_Amount_Tolerance" becomes "CMTATOL". A column name passed by mistake, such
		/// as "CMTATOL", or a name differing only in case, returns null rather than throwing.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			// Null is rejected explicitly because a Dictionary lookup with a null key would throw
			// ArgumentNullException anyway. Checking first reports the public parameter name.
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}
			string mappedName;
			// The return value of TryGetValue is ignored. On a miss the out variable is set to
			// default(string), which is null, so callers must check the result for null.
			FieldMappings.TryGetValue(propertyName, out mappedName);
			// This returns the column name or null. No fallback to the input name is attempted.
			return mappedName;
		}
	}
}
