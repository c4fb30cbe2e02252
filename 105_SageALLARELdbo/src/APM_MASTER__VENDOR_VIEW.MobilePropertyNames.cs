using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	[GeneratedCode("Thoth", "1.0.0.0")]
	public partial class APM_MASTER__VENDOR_VIEW : Sage.SQL.GuidRecord, IPOCOCommon
	{
		#region Static Methods
        #region Property Translation Methods
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch(mobilePropertyName)
			{
				case "Address1": return "Address_1";
				case "Address2": return "Address_2";
				case "FaxNumber": return "Fax_Number";
				case "Contact1Name": return "Contact_1_Name";
				case "Contact1Telephone": return "Contact_1_Telephone";
				case "Contact1Extension": return "Contact_1_Extension";
				case "Contact1EmailAddress": return "Contact_1_Email_Address";
				case "Contact2Name": return "Contact_2_Name";
				case "Contact2Telephone": return "Contact_2_Telephone";
				case "Contact2Extension": return "Contact_2_Extension";
				case "Contact2EmailAddress": return "Contact_2_Email_Address";
				case "CustomerNumber": return "Customer_Number";
				case "DiscountPercent": return "Discount_Percent";
				case "DiscountDays": return "Discount_Days";
				case "PaymentDays": return "Payment_Days";
				case "PmtDaysType": return "Pmt_Days_Type";
				case "MiscDeductionRate": return "Misc_Deduction_Rate";
				case "MiscDeduction2Rate": return "Misc_Deduction2_Rate";
				case "DefaultPaymentType": return "Default_Payment_Type";
				case "ExpenseAccount": return "Expense_Account";
				case "CreditCardPayable": return "Credit_Card_Payable";
				case "CostCode": return "Cost_Code";
				case "VendorTaxGroup": return "Vendor_Tax_Group";
				case "PrefilledTaxAmount": return "Prefilled_Tax_Amount";
				case "InvoiceCode1Default": return "Invoice_Code_1_Default";
				case "InvoiceCode2Default": return "Invoice_Code_2_Default";
				case "DistCodeDefault": return "Dist_Code_Default";
				case "CheckStubDetail": return "Check_Stub_Detail";
				case "OneInvoiceperCheck": return "One_Invoice_per_Check";
				case "BankID": return "Bank_ID";
				case "BankAccount": return "Bank_Account";
				case "AccountType": return "Account_Type";
				case "PrenoteOnly": return "Prenote_Only";
				case "PrenoteDate": return "Prenote_Date";
				case "TitleofAccount": return "Title_of_Account";
				case "PaymentReference": return "Payment_Reference";
				case "ReceivesForm1099": return "Receives_Form_1099";
				case "RecipientID": return "Recipient_ID";
				case "RecipientTaxIDName": return "Recipient_Tax_ID_Name";
				case "SecondTINNotice": return "Second_TIN_Notice";
				case "FormType1099": return "Form_Type_1099";
				case "Grossproceedstoatty": return "Gross_proceeds_to_atty";
				case "Grossrevenue": return "Gross_revenue";
				case "AmtPaidThisYr1099": return "Amt_Paid_This_Yr_1099";
				case "MiscDeduction2AmtDeductedThisYr": return "Misc_Deduction2_Amt_Deducted_This_Yr";
				case "AmtPaidLastYr1099": return "Amt_Paid_Last_Yr_1099";
				case "MiscDeduction2AmtDeductedLastYr": return "Misc_Deduction2_Amt_Deducted_Last_Yr";
				case "AmtPaidNextYr1099": return "Amt_Paid_Next_Yr_1099";
				case "MiscDeduction2AmtDeductedNextYr": return "Misc_Deduction2_Amt_Deducted_Next_Yr";
				case "ReceivesFormT5018": return "Receives_Form_T5018";
				case "RecipientType": return "Recipient_Type";
				case "BusinessNameLine1": return "Business_Name_Line_1";
				case "BusinessNameLine2": return "Business_Name_Line_2";
				case "FirstName": return "First_Name";
				case "MiddleInitial": return "Middle_Initial";
				case "LastName": return "Last_Name";
				case "RecipientAccountNumber": return "Recipient_Account_Number";
				case "SocialInsuranceNumber": return "Social_Insurance_Number";
				case "OutstndgAmount": return "Outstndg_Amount";
				case "OutstndgDiscount": return "Outstndg_Discount";
				case "RetainageBeingHeld": return "Retainage_Being_Held";
				case "MiscDeductionWithheld": return "Misc_Deduction_Withheld";
				case "OpenPaymentsbyCC": return "Open_Payments_by_CC";
				case "LastAutoNumberUsed": return "Last_Auto_Number_Used";
				case "LastInvoice": return "Last_Invoice";
				case "LastInvDate": return "Last_Inv_Date";
				case "LastInvAmount": return "Last_Inv_Amount";
				case "LastCheckBankAcct": return "Last_Check_Bank_Acct";
				case "LastCheck": return "Last_Check";
				case "LastCheckDate": return "Last_Check_Date";
				case "LastCheckAmount": return "Last_Check_Amount";
				case "YTDAmount": return "YTD_Amount";
				case "YTDDiscountOffered": return "YTD_Discount_Offered";
				case "YTDDiscountTaken": return "YTD_Discount_Taken";
				case "YTDDiscountLost": return "YTD_Discount_Lost";
				case "YTDMiscDeduction": return "YTD_Misc_Deduction";
				case "YTDPaid": return "YTD_Paid";
				case "LastYrAmount": return "Last_Yr_Amount";
				case "LastYrDiscOfrd": return "Last_Yr_Disc_Ofrd";
				case "LastYrDiscTakn": return "Last_Yr_Disc_Takn";
				case "LastYrDiscLost": return "Last_Yr_Disc_Lost";
				case "LastYrMiscDeduction": return "Last_Yr_Misc_Deduction";
				case "LastYrAmtPaid": return "Last_Yr_Amt_Paid";
				case "NextYrAmount": return "Next_Yr_Amount";
				case "NextYrDiscOfrd": return "Next_Yr_Disc_Ofrd";
				case "NextYrDiscTakn": return "Next_Yr_Disc_Takn";
				case "NextYrDiscLost": return "Next_Yr_Disc_Lost";
				case "NextYrMiscDeduction": return "Next_Yr_Misc_Deduction";
				case "NextYrAmtPaid": return "Next_Yr_Amt_Paid";
				case "ReceivesLienWaiver": return "Receives_Lien_Waiver";
				case "GenLiabInsProofReq": return "Gen_Liab_Ins_Proof_Req";
				case "GLInsRequireperCommitment": return "GL_Ins_Require_per_Commitment";
				case "GLInsCompany": return "GL_Ins_Company";
				case "GLInsPolicyNumber": return "GL_Ins_Policy_Number";
				case "GLInsReceivedDt": return "GL_Ins_Received_Dt";
				case "GLInsOverride": return "GL_Ins_Override";
				case "GLInsEffectiveDt": return "GL_Ins_Effective_Dt";
				case "GLInsExpirationDt": return "GL_Ins_Expiration_Dt";
				case "GLInsLimit": return "GL_Ins_Limit";
				case "AutoInsProofReq": return "Auto_Ins_Proof_Req";
				case "AutoInsRequireperCommitment": return "Auto_Ins_Require_per_Commitment";
				case "AutoInsCompany": return "Auto_Ins_Company";
				case "AutoInsPolicyNum": return "Auto_Ins_Policy_Num";
				case "AutoInsReceivedDt": return "Auto_Ins_Received_Dt";
				case "AutoInsOverride": return "Auto_Ins_Override";
				case "AutoInsEffectDt": return "Auto_Ins_Effect_Dt";
				case "AutoInsExpirDt": return "Auto_Ins_Expir_Dt";
				case "AutoInsLimit": return "Auto_Ins_Limit";
				case "WorkCompInsProofReq": return "Work_Comp_Ins_Proof_Req";
				case "WorkCompRequireperCommitment": return "Work_Comp_Require_per_Commitment";
				case "WorkCompInsCmpany": return "Work_Comp_Ins_Cmpany";
				case "WorkCompPolicyNum": return "Work_Comp_Policy_Num";
				case "WorkCompInsReceivedDt": return "Work_Comp_Ins_Received_Dt";
				case "WorkCompInsOverride": return "Work_Comp_Ins_Override";
				case "WorkCompEffectDt": return "Work_Comp_Effect_Dt";
				case "WorkCompExpirDt": return "Work_Comp_Expir_Dt";
				case "WorkCompInsLimit": return "Work_Comp_Ins_Limit";
				case "UmbrellaInsProofReq": return "Umbrella_Ins_Proof_Req";
				case "UmbInsRequireperCommitment": return "Umb_Ins_Require_per_Commitment";
				case "UmbrellaInsCompany": return "Umbrella_Ins_Company";
				case "UmbInsPolicyNum": return "Umb_Ins_Policy_Num";
				case "UmbInsReceivedDt": return "Umb_Ins_Received_Dt";
				case "UmbrellaInsOverride": return "Umbrella_Ins_Override";
				case "UmbInsEffectiveDt": return "Umb_Ins_Effective_Dt";
				case "UmbInsExpirDt": return "Umb_Ins_Expir_Dt";
				case "UmbrellaInsLimit": return "Umbrella_Ins_Limit";
				case "Custom1InsProofReq": return "Custom_1_Ins_Proof_Req";
				case "Custom1InsRequireperCommitment": return "Custom_1_Ins_Require_per_Commitment";
				case "Custom1InsCompany": return "Custom_1_Ins_Company";
				case "Custom1InsPolicyNum": return "Custom_1_Ins_Policy_Num";
				case "Custom1InsReceivedDt": return "Custom_1_Ins_Received_Dt";
				case "Custom1InsOverride": return "Custom_1_Ins_Override";
				case "Custom1InsEffectiveDt": return "Custom_1_Ins_Effective_Dt";
				case "Custom1InsExpirationDt": return "Custom_1_Ins_Expiration_Dt";
				case "Custom1InsLimit": return "Custom_1_Ins_Limit";
				case "Custom2InsProofReq": return "Custom_2_Ins_Proof_Req";
				case "Custom2InsRequireperCommitment": return "Custom_2_Ins_Require_per_Commitment";
				case "Custom2InsCompany": return "Custom_2_Ins_Company";
				case "Custom2InsPolicyNum": return "Custom_2_Ins_Policy_Num";
				case "Custom2InsReceivedDt": return "Custom_2_Ins_Received_Dt";
				case "Custom2InsOverride": return "Custom_2_Ins_Override";
				case "Custom2InsEffectiveDt": return "Custom_2_Ins_Effective_Dt";
				case "Custom2InsExpirationDt": return "Custom_2_Ins_Expiration_Dt";
				case "Custom2InsLimit": return "Custom_2_Ins_Limit";
				case "OnholdStatus": return "Onhold_Status";
				case "IncludedforPmt": return "Included_for_Pmt";
				case "PmtAmount": return "Pmt_Amount";
				case "PmtRetainagetoPay": return "Pmt_Retainage_to_Pay";
				case "PmtDiscount": return "Pmt_Discount";
				case "PmtRetainagetoHold": return "Pmt_Retainage_to_Hold";
				case "PmtMiscDeduction": return "Pmt_Misc_Deduction";
				case "ABCompanyID": return "AB_Company_ID";
				case "OperatorStamp": return "Operator_Stamp";
				case "DateStamp": return "Date_Stamp";
				case "TimeStamp": return "Time_Stamp";
				case "VendorNotes": return "Vendor_Notes";
				case "VendorFileLinks": return "Vendor_File_Links";
			}
			
			return mobilePropertyName;
		}
		
		
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

			switch(sqlName)
			{
				case "Row_ID": return true;
				case "Name": return true;
				case "Vendor": return true;
			}
	
			return false;
		}
		#endregion // Property Translation Methods
        #endregion // Static Methods
   	}
}
