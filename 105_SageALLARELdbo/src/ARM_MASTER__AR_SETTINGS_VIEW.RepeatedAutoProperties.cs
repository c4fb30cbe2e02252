using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

#pragma warning disable CS1591
#pragma warning disable CS1998
#pragma warning disable CS3003

namespace Sage.ALLAREL.dbo
{
	/// <summary>Holder of records for table [dbo].[ARM_MASTER__AR_SETTINGS_VIEW].</summary>
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0"), SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600", Justification = "Code is generated")]
	public partial class ARM_MASTER__AR_SETTINGS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		/***************************************************************************************************/
		// Regular Properties
		/***************************************************************************************************/
		public System.Nullable<System.DateTime> Year_End_Date { get; set; }
		public System.Nullable<System.DateTime> YearEndDate { get; set; }

		public System.Nullable<bool> Using_Tax { get; set; }
		public System.Nullable<bool> UsingTax { get; set; }

		public System.Nullable<bool> Using_Tax_Retainage { get; set; }
		public System.Nullable<bool> UsingTaxRetainage { get; set; }

		public System.Nullable<bool> Exclude_Tax_sent_to_JC { get; set; }
		public System.Nullable<bool> ExcludeTaxsenttoJC { get; set; }

		public System.Nullable<bool> Use_Finance_Charge { get; set; }
		public System.Nullable<bool> UseFinanceCharge { get; set; }

		public string Aging_Basis { get; set; }
		public string AgingBasis { get; set; }

		public string Aging_Method { get; set; }
		public string AgingMethod { get; set; }

		public System.Nullable<int> Days_Starts_3160 { get; set; }
		public System.Nullable<int> DaysStarts3160 { get; set; }

		public System.Nullable<int> Days_Starts_6190 { get; set; }
		public System.Nullable<int> DaysStarts6190 { get; set; }

		public System.Nullable<int> Days_Starts_91120 { get; set; }
		public System.Nullable<int> DaysStarts91120 { get; set; }

		public System.Nullable<int> Over_120_Days_Starts { get; set; }
		public System.Nullable<int> Over120DaysStarts { get; set; }

		public string Current_Dunning_Message { get; set; }
		public string CurrentDunningMessage { get; set; }

		public string Days_Dunning_Message_3160 { get; set; }
		public string DaysDunningMessage3160 { get; set; }

		public string Days_Dunning_Message_6190 { get; set; }
		public string DaysDunningMessage6190 { get; set; }

		public string Days_Dunning_Message_91120 { get; set; }
		public string DaysDunningMessage91120 { get; set; }

		public string Over_120_Days_Dunning_Message { get; set; }
		public string Over120DaysDunningMessage { get; set; }

		public System.Nullable<System.DateTime> Last_Aging_Date { get; set; }
		public System.Nullable<System.DateTime> LastAgingDate { get; set; }

		public string Bank_Account { get; set; }
		public string BankAccount { get; set; }

		public System.Nullable<decimal> Last_Invoice { get; set; }
		public System.Nullable<decimal> LastInvoice { get; set; }

		public System.Nullable<bool> Allow_Duplicate_Invoice { get; set; }
		public System.Nullable<bool> AllowDuplicateInvoice { get; set; }

		public System.Nullable<bool> Check_History_File { get; set; }
		public System.Nullable<bool> CheckHistoryFile { get; set; }

		public string Draw_Numbering { get; set; }
		public string DrawNumbering { get; set; }

		public string Auto_Text { get; set; }
		public string AutoText { get; set; }

		public System.Nullable<long> Last_Auto_Number { get; set; }
		public System.Nullable<long> LastAutoNumber { get; set; }

		public string Adjustment_Numbering { get; set; }
		public string AdjustmentNumbering { get; set; }

		public string Last_Adjustment { get; set; }
		public string LastAdjustment { get; set; }

		public string Transaction_Summarization { get; set; }
		public string TransactionSummarization { get; set; }

		public string Default_Prefix { get; set; }
		public string DefaultPrefix { get; set; }

		public string Accounts_Receivable_Account { get; set; }
		public string AccountsReceivableAccount { get; set; }

		public string Retainage_Receivable_Account { get; set; }
		public string RetainageReceivableAccount { get; set; }

		public string Reserved_Account { get; set; }
		public string ReservedAccount { get; set; }

		public string Customer_Cash_Receipt_Account { get; set; }
		public string CustomerCashReceiptAccount { get; set; }

		public string Overbilled_Retainage_Account { get; set; }
		public string OverbilledRetainageAccount { get; set; }

		public string Total_Billed_Account { get; set; }
		public string TotalBilledAccount { get; set; }

		public string Labor_Account { get; set; }
		public string LaborAccount { get; set; }

		public string Material_Account { get; set; }
		public string MaterialAccount { get; set; }

		public string Subcontract_Account { get; set; }
		public string SubcontractAccount { get; set; }

		public string Equipment_Account { get; set; }
		public string EquipmentAccount { get; set; }

		public string Overhead_Account { get; set; }
		public string OverheadAccount { get; set; }

		public string Other_Account { get; set; }
		public string OtherAccount { get; set; }

		public string Addon_Account { get; set; }
		public string AddonAccount { get; set; }

		public string Deduction_Account { get; set; }
		public string DeductionAccount { get; set; }

		public string Finance_Charge_Account { get; set; }
		public string FinanceChargeAccount { get; set; }

		public string Misc_Receipt_Account { get; set; }
		public string MiscReceiptAccount { get; set; }

		public string Writeoff_Account { get; set; }
		public string WriteoffAccount { get; set; }

		public string Bad_Debt_Account { get; set; }
		public string BadDebtAccount { get; set; }

		public string Customer_Credit_Account { get; set; }
		public string CustomerCreditAccount { get; set; }

		public string Customer_Charge_Account { get; set; }
		public string CustomerChargeAccount { get; set; }

		public string Refund_Account { get; set; }
		public string RefundAccount { get; set; }

		public string NSF_Bank_Charge_Account { get; set; }
		public string NSFBankChargeAccount { get; set; }

		public string Finance_Charge_Writeoff_Account { get; set; }
		public string FinanceChargeWriteoffAccount { get; set; }

		public string Reserved_Revenue_Account { get; set; }
		public string ReservedRevenueAccount { get; set; }

		public string Customer_Cash_Receipt_Revenue_Account { get; set; }
		public string CustomerCashReceiptRevenueAccount { get; set; }

		public string Customer_Adjustment_Revenue_Account { get; set; }
		public string CustomerAdjustmentRevenueAccount { get; set; }

		public string Intercompany_Payable { get; set; }
		public string IntercompanyPayable { get; set; }

		public string Intercompany_Receivable { get; set; }
		public string IntercompanyReceivable { get; set; }

		public System.Nullable<byte> Invoice_GL_Journal { get; set; }
		public System.Nullable<byte> InvoiceGLJournal { get; set; }

		public System.Nullable<byte> Cash_Receipt_GL_Journal { get; set; }
		public System.Nullable<byte> CashReceiptGLJournal { get; set; }

		public System.Nullable<byte> Adjustment_GL_Journal { get; set; }
		public System.Nullable<byte> AdjustmentGLJournal { get; set; }

		public System.Nullable<byte> Bill_Retainage_GL_Journal { get; set; }
		public System.Nullable<byte> BillRetainageGLJournal { get; set; }

		public System.Nullable<byte> Finance_Charge_GL_Journal { get; set; }
		public System.Nullable<byte> FinanceChargeGLJournal { get; set; }

		public System.Nullable<bool> Allow_SM_Invoice_Changes { get; set; }
		public System.Nullable<bool> AllowSMInvoiceChanges { get; set; }

		public System.Nullable<bool> Allow_BL_Invoice_Changes { get; set; }
		public System.Nullable<bool> AllowBLInvoiceChanges { get; set; }

		public System.Nullable<bool> Retain_voided_activity { get; set; }
		public System.Nullable<bool> Retainvoidedactivity { get; set; }

		public System.Nullable<bool> Allow_Cash_Receipt_Dist { get; set; }
		public System.Nullable<bool> AllowCashReceiptDist { get; set; }

		public System.Nullable<bool> Apply_Cash_Receipt_to_Invoice { get; set; }
		public System.Nullable<bool> ApplyCashReceipttoInvoice { get; set; }

		public string Primary_ID { get; set; }
		public string PrimaryID { get; set; }

		public string Generation_Level { get; set; }
		public string GenerationLevel { get; set; }

		public System.Nullable<decimal> Min_Balance_for_Finance_Charge { get; set; }
		public System.Nullable<decimal> MinBalanceforFinanceCharge { get; set; }

		public System.Nullable<decimal> Minimum_Finance_Charge { get; set; }
		public System.Nullable<decimal> MinimumFinanceCharge { get; set; }

		public string First_Period_Past_Due { get; set; }
		public string FirstPeriodPastDue { get; set; }

		public System.Nullable<bool> Age_Finance_Charge { get; set; }
		public System.Nullable<bool> AgeFinanceCharge { get; set; }

		public string Finance_Charge_Rate_Type { get; set; }
		public string FinanceChargeRateType { get; set; }

		public System.Nullable<decimal> Finance_Charge_Percentage_Rate { get; set; }
		public System.Nullable<decimal> FinanceChargePercentageRate { get; set; }

		public System.Nullable<decimal> Finance_Charge_Flat_Rate { get; set; }
		public System.Nullable<decimal> FinanceChargeFlatRate { get; set; }

		public string Finance_Charge_Tax_Group { get; set; }
		public string FinanceChargeTaxGroup { get; set; }

		public System.Nullable<bool> Include_Sales_Tax { get; set; }
		public System.Nullable<bool> IncludeSalesTax { get; set; }

		public System.Nullable<bool> Include_Finance_Charge { get; set; }
		public System.Nullable<bool> IncludeFinanceCharge { get; set; }

		public System.Nullable<System.DateTime> Last_Finance_Charge_Generation_Date { get; set; }
		public System.Nullable<System.DateTime> LastFinanceChargeGenerationDate { get; set; }

		public string Adjust_Receivables_Form { get; set; }
		public string AdjustReceivablesForm { get; set; }

		public string Enter_Cash_Receipt_Journal { get; set; }
		public string EnterCashReceiptJournal { get; set; }

		public string Adjust_Recevables_Journal { get; set; }
		public string AdjustRecevablesJournal { get; set; }

		public string Enter_Invoice_Journal { get; set; }
		public string EnterInvoiceJournal { get; set; }

		public string Age_Balances_Journal { get; set; }
		public string AgeBalancesJournal { get; set; }

		public string Bill_Retainage_Journal { get; set; }
		public string BillRetainageJournal { get; set; }

		public string Bill_Retainage_Form { get; set; }
		public string BillRetainageForm { get; set; }

	}
}
