/*
 * Holds the raw column values of a job record in a private struct nested in the partial JCMJob
 * entity, and declares JCMJobKey, the class that identifies a job by its Job string. JCMJob is
 * keyed by JCMJobKey through its EntityBase<JCMJobKey> base. The struct mixes strings, short
 * codes, bools, doubles and nullable dates. Each field starts at its type default until assigned:
 * strings are null, numbers zero, flags false, nullable dates null and DateTimeStamp
 * DateTime.MinValue. Because the struct is private, only code inside JCMJob can read or write
 * these fields.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
	public partial class JCMJob : EntityBase<JCMJobKey>
	{
		/// <summary>
		/// This is a private nested type, so the internal modifier on each field gives no wider
		/// reach: only JCMJob's own members can touch these fields. Being a struct, assigning an
		/// instance copies every field at once. A copy changed afterward leaves the original
		/// unchanged, so edits must go through the field that holds the struct, not through a local
		/// copy.
		/// </summary>
		private struct JCMJobData
		{
			/// <summary>
			/// Job is the only field that JCMJobKey also declares, and it is the struct's
			/// counterpart of the key's Job property.
			/// </summary>
			internal string Job;
			internal string Description;
			internal string Address_1;
			internal string Address_2;
			internal string City;
			internal string State;
			internal string ZIP_Code;
			internal string Type;
			/// <summary>
			/// Size is unsigned, so it cannot hold a negative value. An unchecked cast of a
			/// negative number wraps around; for example, -1 becomes 4294967295.
			/// </summary>
			internal uint Size;
			internal string Unit_Description;
			internal string Security_ID;
			internal string Site_Phone;
			internal string Fax_Phone;
			internal string Misc_Phone;
			internal string Project_Manager;
			internal string Misc_Title_1;
			internal string Misc_Title_2;
			internal string Misc_Title_3;
			internal string Misc_Title_4;
			internal string Project_Manager_Email;
			internal string Superintendent_Email;
			internal string User_Def_Key_1;
			internal string User_Def_Key_2;
			/// <summary>
			/// Status, Extras and the other short fields hold numeric codes in the range -32768 to
			/// 32767. Nothing in this struct checks that a stored value is a known code.
			/// </summary>
			internal short Status;
			internal bool Use_PJ_Change_Management;
			internal short Extras;
			/// <summary>
			/// The planned, revised and actual start and completion dates are nullable, so an unset
			/// date is null rather than DateTime.MinValue. Readers must handle null, for example
			/// through HasValue or GetValueOrDefault().
			/// </summary>
			internal DateTime? Estimated_Start_Date;
			internal DateTime? Estimated_Comp_Date;
			internal DateTime? Revised_Start_Date;
			internal DateTime? Revised_Comp_Date;
			internal DateTime? Actual_Start_Date;
			internal DateTime? Actual_Complete_Date;
			internal DateTime? Last_Cost_Update;
			/// <summary>
			/// The twelve checklist flags are separate bool fields rather than an array, so adding
			/// another flag means adding a new field. Each flag defaults to false.
			/// </summary>
			internal bool Checklist_1;
			internal bool Checklist_2;
			internal bool Checklist_3;
			internal bool Checklist_4;
			internal bool Checklist_5;
			internal bool Checklist_6;
			internal bool Checklist_7;
			internal bool Checklist_8;
			internal bool Checklist_9;
			internal bool Checklist_10;
			internal bool Checklist_11;
			internal bool Checklist_12;
			internal string AR_Customer;
			internal string Job_Tax_Group;
			internal short Billing_Method;
			internal short Billing_Level;
			internal string Revenue_Account;
			/// <summary>
			/// Percentages and amounts are double, so decimal fractions are held only
			/// approximately. For example, 0.1 + 0.2 evaluates to 0.30000000000000004, and
			/// comparing such totals with == can report a mismatch.
			/// </summary>
			internal double Retainage_Percent;
			internal bool Exempt_from_Finance_Charge;
			internal short Finance_Charge_Type;
			internal double Finance_Charge_Percentage;
			internal double Finance_Charge_Flat_Rate;
			internal string Scope_of_Work;
			internal short Daily_Entry_Control;
			internal string Workers_Comp_Group;
			internal string Bank_Account;
			internal double Burden_Percent;
			internal string Work_State;
			internal string Work_Local;
			internal string Default_Revenue_Code;
			internal string Certified_Project;
			internal bool On_Hold;
			internal string Authorization;
			/// <summary>
			/// Bank_Account_154 is a separate field from Bank_Account above, and the two can hold
			/// different values.
			/// </summary>
			internal string Bank_Account_154;
			internal string Labor_Tax_Group;
			internal string Material_Tax_Group;
			internal string Subcontract_Tax_Group;
			internal string Equipment_Tax_Group;
			internal string Overhead_Tax_Group;
			internal string Other_Tax_Group;
			internal short Cost_Account_Group;
			internal string Cost_Account_Prefix;
			internal string Cost_Account;
			internal string Cost_of_Sales_Account;
			internal string Full_Revenue_Account;
			internal short Revenue_Recog_Method;
			internal bool Produce_Vendor_Type_1_Lien_Waiver;
			internal bool Use_Vendor_Type_1_Commitment_LW_Amount;
			internal double Min_Vendor_Type_1_Commitment_LW_Amount;
			internal double Min_Vendor_Type_1_LW_Amount;
			internal bool Req_Vendor_Type_1_Certified_Rpts;
			internal bool Req_Vendor_Type_1_Master_Approval;
			internal bool Produce_Vendor_Type_2_Lien_Waiver;
			internal bool Use_Vendor_Type_2_Commitment_LW_Amount;
			internal double Min_Vendor_Type_2_Commitment_LW_Amount;
			internal double Min_Vendor_Type_2_LW_Amount;
			internal bool Req_Vendor_Type_2_Certified_Rpts;
			internal bool Req_Vendor_Type_2_Master_Approval;
			internal bool Produce_Vendor_Type_3_Lien_Waiver;
			internal bool Use_Vendor_Type_3_Commitment_LW_Amount;
			internal double Min_Vendor_Type_3_Commitment_LW_Amount;
			internal double Min_Vendor_Type_3_LW_Amount;
			internal bool Req_Vendor_Type_3_Certified_Rpts;
			internal bool Req_Vendor_Type_3_Master_Approval;
			internal bool Produce_Vendor_Type_4_Lien_Waiver;
			internal bool Use_Vendor_Type_4_Commitment_LW_Amount;
			internal double Min_Vendor_Type_4_Commitment_LW_Amount;
			internal double Min_Vendor_Type_4_LW_Amount;
			internal bool Req_Vendor_Type_4_Certified_Rpts;
			internal bool Req_Vendor_Type_4_Master_Approval;
			/// <summary>
			/// Last_Day_of_Month is a byte, so it accepts any value from 0 to 255, and nothing here
			/// narrows that range.
			/// </summary>
			internal byte Last_Day_of_Month;
			internal short LW_Conditional_Thru_Date;
			internal short LW_Uncond_Thru_Date;
			internal string Jurisdiction;
			internal short Cert_Rpt_Week_Ending_Day;
			internal double Master_Cmplnc_Tolerance;
			/// <summary>
			/// From here to Customer_Phone_2, the customer, contact and bill-to address values are
			/// stored on the job itself as independent strings, and each can be null.
			/// </summary>
			internal string Customer;
			internal string Customer_Name;
			internal string Customer_Address_1;
			internal string Customer_Address_2;
			internal string Customer_City;
			internal string Customer_State;
			internal string Customer_ZIP_Code;
			internal string Customer_Contact_1;
			internal string Customer_Phone_1;
			internal string Customer_FAX;
			internal string Bill_to_Address_1;
			internal string Bill_to_Address_2;
			internal string Bill_to_city;
			internal string Bill_to_state;
			internal string Bill_to_ZIP_Code;
			internal string Customer_Contact_2;
			internal string Customer_Phone_2;
			internal string Owner_Contract_ID;
			/// <summary>
			/// Contract_Date is nullable like the schedule dates above. The contract amounts after
			/// it default to zero, so an unset amount and an amount of zero look the same.
			/// </summary>
			internal DateTime? Contract_Date;
			internal double Contract_Retainage_Percent;
			internal string Contract_Type;
			internal string Contract;
			internal string Item;
			internal double Original_Contract_Amount;
			internal double Potential_CO_Contract_Changes;
			internal double CO_Request_Contract_Changes;
			internal double Verbal_Okay_Contract_Changes;
			internal double JTD_Aprvd_Contract_Chgs;
			/// <summary>
			/// Revised_Contract_Amount is a stored field, not computed from
			/// Original_Contract_Amount and the change fields, so writing one does not update the
			/// other.
			/// </summary>
			internal double Revised_Contract_Amount;
			internal double YTD_Aprvd_Contract_Chgs;
			internal double QTD_Aprvd_Contract_Chgs;
			internal double MTD_Aprvd_Contract_Chgs;
			internal double LM_Aprvd_Contract_Chgs;
			internal double NM_Aprvd_Contract_Chgs;
			/// <summary>
			/// The contract change, billed, retainage, payment and adjustment amounts come in sets
			/// that share the prefixes JTD, YTD, QTD, MTD, LM and NM. Every prefix is its own
			/// field, so nothing in this struct keeps one set consistent with another.
			/// </summary>
			internal double JTD_Work_Billed;
			internal double YTD_Work_Billed;
			internal double QTD_Work_Billed;
			internal double MTD_Work_Billed;
			internal double LM_Work_Billed;
			internal double NM_Work_Billed;
			internal double JTD_Retainage_Held;
			internal double YTD_Retainage_Held;
			internal double QTD_Retainage_Held;
			internal double MTD_Retainage_Held;
			internal double LM_Retainage_Held;
			internal double NM_Retainage_Held;
			internal double JTD_Payments;
			internal double YTD_Payments;
			internal double QTD_Payments;
			internal double MTD_Payments;
			internal double LM_Payments;
			internal double NM_Payments;
			internal double JTD_Adjustment;
			internal double YTD_Adjustment;
			internal double QTD_Adjustment;
			internal double MTD_Adjustment;
			internal double LM_Adjustment;
			internal double NM_Adjustment;
			/// <summary>
			/// Receivable_Balance is likewise stored, not derived from the billed, payment and
			/// adjustment fields above.
			/// </summary>
			internal double Receivable_Balance;
			internal string Last_Draw;
			internal bool Orig_Estimate_Finalized;
			internal double Original_Estimate;
			internal double Pending_Estimate_Changes;
			internal double JTD_Aprvd_Estimate_Chgs;
			/// <summary>
			/// Total_Estimate is stored alongside Original_Estimate and the change fields rather
			/// than summed from them.
			/// </summary>
			internal double Total_Estimate;
			internal double YTD_Aprvd_Estimate_Chgs;
			internal double QTD_Aprvd_Estimate_Chgs;
			internal double MTD_Aprvd_Estimate_Chgs;
			internal double LM_Aprvd_Estimate_Chgs;
			internal double NM_Aprvd_Estimate_Chgs;
			internal double Original_Commitment;
			internal double Pending_Commitment_Changes;
			internal double Approved_Commitment_Changes;
			internal double Revised_Commitment;
			internal double Commitment_Invoiced;
			/// <summary>
			/// The cost and dollars-paid sets add WTD and LW fields to the six prefixes used for
			/// billing. Each of these amounts has a matching Tax_on_ field with the same prefix.
			/// </summary>
			internal double JTD_Cost;
			internal double YTD_Cost;
			internal double QTD_Cost;
			internal double MTD_Cost;
			internal double LM_Cost;
			internal double NM_Cost;
			internal double WTD_Cost;
			internal double LW_Cost;
			internal double Tax_on_JTD_Cost;
			internal double Tax_on_YTD_Cost;
			internal double Tax_on_QTD_Cost;
			internal double Tax_on_MTD_Cost;
			internal double Tax_on_LM_Cost;
			internal double Tax_on_NM_Cost;
			internal double Tax_on_WTD_Cost;
			internal double Tax_on_LW_Cost;
			internal double JTD_Dollars_Paid;
			internal double YTD_Dollars_Paid;
			internal double QTD_Dollars_Paid;
			internal double MTD_Dollars_Paid;
			internal double LM_Dollars_Paid;
			internal double NM_Dollars_Paid;
			internal double WTD_Dollars_Paid;
			internal double LW_Dollars_Paid;
			internal double Tax_on_JTD_Dollars_Paid;
			internal double Tax_on_YTD_Dollars_Paid;
			internal double Tax_on_QTD_Dollars_Paid;
			internal double Tax_on_MTD_Dollars_Paid;
			internal double Tax_on_LM_Dollars_Paid;
			internal double Tax_on_NM_Dollars_Paid;
			/// <summary>
			/// This field is spelled Tax_on_WTD_Dollars_Pd, unlike its neighbours that end in
			/// Dollars_Paid. Code that finds fields by name must use this exact spelling.
			/// </summary>
			internal double Tax_on_WTD_Dollars_Pd;
			internal double Tax_on_LW_Dollars_Paid;
			internal double Total_Tax_Amount;
			/// <summary>
			/// The Total_ estimate and commitment fields split amounts into labor, material,
			/// subcontract, equipment, overhead and other. Only labor and equipment have separate
			/// unit fields.
			/// </summary>
			internal double Total_Labor_Estimate;
			internal double Total_Labor_Units_Est;
			internal double Total_Material_Estimate;
			internal double Total_Subcontract_Est;
			internal double Total_Equipment_Estimate;
			internal double Total_Equipment_Units_Est;
			internal double Total_Overhead_Estimate;
			internal double Total_Other_Estimate;
			internal double Total_Labor_Commitment;
			internal double Total_Material_Commitment;
			internal double Total_Sub_Commitment;
			internal double Total_Equipment_Commitment;
			internal double Total_Overhead_Commitment;
			internal double Total_Other_Commitment;
			/// <summary>
			/// These Commitment_Invoiced__ names contain a double underscore, which must be kept
			/// when matching them by name.
			/// </summary>
			internal double Commitment_Invoiced__Labor;
			internal double Commitment_Invoiced__Material;
			internal double Commitment_Invoiced__Sub;
			internal double Commitment_Invoiced__Equipment;
			internal double Commitment_Invoiced__Overhead;
			internal double Commitment_Invoiced__Other;
			/// <summary>
			/// The JTD, MTD, LM and NM cost breakdowns each list the same eight fields in the same
			/// order. The WTD set below holds only labor and equipment cost and units.
			/// </summary>
			internal double JTD_Labor_Cost;
			internal double JTD_Labor_Units;
			internal double JTD_Material_Cost;
			internal double JTD_Subcontract_Cost;
			internal double JTD_Equipment_Cost;
			internal double JTD_Equipment_Units;
			internal double JTD_Overhead_Cost;
			internal double JTD_Other_Cost;
			internal double MTD_Labor_Cost;
			internal double MTD_Labor_Units;
			internal double MTD_Material_Cost;
			internal double MTD_Subcontract_Cost;
			internal double MTD_Equipment_Cost;
			internal double MTD_Equipment_Units;
			internal double MTD_Overhead_Cost;
			internal double MTD_Other_Cost;
			internal double LM_Labor_Cost;
			internal double LM_Labor_Units;
			internal double LM_Material_Cost;
			internal double LM_Subcontract_Cost;
			internal double LM_Equipment_Cost;
			internal double LM_Equipment_Units;
			internal double LM_Overhead_Cost;
			internal double LM_Other_Cost;
			internal double NM_Labor_Cost;
			internal double NM_Labor_Units;
			internal double NM_Material_Cost;
			internal double NM_Subcontract_Cost;
			internal double NM_Equipment_Cost;
			internal double NM_Equipment_Units;
			internal double NM_Overhead_Cost;
			internal double NM_Other_Cost;
			internal double WTD_Labor_Cost;
			internal double WTD_Labor_Units;
			internal double WTD_Equipment_Cost;
			internal double WTD_Equipment_Units;
			internal double JTD_Labor_Dollars_Paid;
			internal double JTD_Material_Dollars_Paid;
			internal double JTD_Sub_Dollars_Paid;
			internal double JTD_Equipment_Dollars_Paid;
			internal double JTD_Overhead_Dollars_Paid;
			internal double JTD_Other_Dollars_Paid;
			internal DateTime? Date_of_Last_Report;
			/// <summary>
			/// No range is enforced on Percent_Complete, so any double, including a negative value,
			/// can be stored.
			/// </summary>
			internal double Percent_Complete;
			internal double Msc_Job_Amt_1;
			internal double Msc_Job_Amt_2;
			internal double Msc_Job_Amt_3;
			internal double Stored_Material;
			internal double Cost_At_Comp;
			internal double Cost_To_Comp;
			internal double Lab_Hrs_To_Comp;
			internal double Msc_CC_Amt_5;
			internal double Msc_CC_Amt_6;
			internal double Msc_Cat_Amt_1;
			internal double Msc_Cat_Amt_2;
			internal double Msc_Cat_Amt_3;
			internal double Msc_Cat_Amt_4;
			internal double Custom_Total_1_Total;
			internal double Custom_Total_2_Total;
			internal double Custom_Total_3_Total;
			internal double Custom_Total_4_Total;
			internal double Custom_Total_5_Total;
			internal double Custom_Total_6_Total;
			internal DateTime? Last_Custom_Total_Update;
			/// <summary>
			/// From here to Extras_Custom_Total_6_Total, the fields repeat the contract, billing,
			/// estimate, commitment, cost, tax and paid groups above under Extras, Extra or
			/// Tax_on_Extras names. The two groups are independent fields, so updating a job field
			/// leaves its extras counterpart unchanged.
			/// </summary>
			internal double Extras_Orig_Contract_Amount;
			internal double Extras_Potential_CO_Contract_Changes;
			internal double Extras_CO_Request_Contract_Changes;
			internal double Extras_Verbal_Okay_Contract_Changes;
			internal double Extras_JTD_Aprvd_Cntrc_Chgs;
			internal double Extras_Revised_Contract_Amt;
			internal double Extras_YTD_Aprvd_Cntrc_Chgs;
			internal double Extras_QTD_Aprvd_Cntrc_Chgs;
			internal double Extras_MTD_Aprvd_Cntrc_Chgs;
			internal double Extras_LM_Aprvd_Cntrc_Chgs;
			internal double Extras_NM_Aprvd_Cntrc_Chgs;
			internal double Extras_JTD_Work_Billed;
			internal double Extras_YTD_Work_Billed;
			internal double Extras_QTD_Work_Billed;
			internal double Extras_MTD_Work_Billed;
			internal double Extras_LM_Work_Billed;
			internal double Extras_NM_Work_Billed;
			internal double Extras_JTD_Retainage_Held;
			internal double Extras_YTD_Retainage_Held;
			internal double Extras_QTD_Retainage_Held;
			internal double Extras_MTD_Retainage_Held;
			internal double Extras_LM_Retainage_Held;
			internal double Extras_NM_Retainage_Held;
			internal double Extras_JTD_Payments;
			internal double Extras_YTD_Payments;
			internal double Extras_QTD_Payments;
			internal double Extras_MTD_Payments;
			internal double Extras_LM_Payments;
			internal double Extras_NM_Payments;
			internal double Extras_JTD_Adjustment;
			internal double Extras_YTD_Adjustment;
			internal double Extras_QTD_Adjustment;
			internal double Extras_MTD_Adjustment;
			internal double Extras_LM_Adjustment;
			internal double Extras_NM_Adjustment;
			internal double Extras_Billing_Balance;
			internal double Extras_Original_Estimate;
			internal double Extras_Pndng_Estimate_Chgs;
			internal double Extras_JTD_Aprvd_Est_Chgs;
			internal double Extras_Total_Estimate;
			internal double Extras_YTD_Aprvd_Est_Chgs;
			internal double Extras_QTD_Aprvd_Est_Chgs;
			internal double Extras_MTD_Aprvd_Est_Chgs;
			internal double Extras_LM_Aprvd_Est_Chgs;
			internal double Extras_NM_Aprvd_Est_Chgs;
			/// <summary>
			/// This run uses the prefix Extra_ rather than Extras_, and several extras names are
			/// shortened, such as Extras_MTD_Cst and Tax_on_Extras_WTD_DP. A field's counterpart in
			/// the base group cannot be found just by adding a prefix.
			/// </summary>
			internal double Extra_Original_Commitment;
			internal double Extra_Pending_Commitment_Changes;
			internal double Extra_Approved_Commitment_Changes;
			internal double Extra_Revised_Commitment;
			internal double Extra_Commitment_Invoiced;
			internal double Extras_JTD_Cost;
			internal double Extras_YTD_Cost;
			internal double Extras_QTD_Cost;
			internal double Extras_MTD_Cst;
			internal double Extras_LM_Cost;
			internal double Extras_NM_Cost;
			internal double Extras_WTD_Cost;
			internal double Extras_LW_Cost;
			internal double Tax_on_Extras_JTD_Cost;
			internal double Tax_on_Extras_YTD_Cost;
			internal double Tax_on_Extras_QTD_Cost;
			internal double Tax_on_Extras_MTD_Cst;
			internal double Tax_on_Extras_LM_Cost;
			internal double Tax_on_Extras_NM_Cost;
			internal double Tax_on_Extras_WTD_Cost;
			internal double Tax_on_Extras_LW_Cost;
			internal double Extras_JTD_Dollars_Paid;
			internal double Extras_YTD_Dollars_Paid;
			internal double Extras_QTD_Dollars_Paid;
			internal double Extras_MTD_Dollars_Paid;
			internal double Extras_LM_Dollars_Paid;
			internal double Extras_NM_Dollars_Paid;
			internal double Extras_WTD_Dollars_Paid;
			internal double Extras_LW_Dollars_Paid;
			internal double Tax_on_Extras_JTD_Dollrs_Pd;
			internal double Tax_on_Extras_YTD_Dollrs_Pd;
			internal double Tax_on_Extras_QTD_Dollrs_Pd;
			internal double Tax_on_Extras_MTD_Dollrs_Pd;
			internal double Tax_on_Extras_LM_Dollrs_Pd;
			internal double Tax_on_Extras_NM_Dollrs_Pd;
			internal double Tax_on_Extras_WTD_DP;
			internal double Tax_on_Extras_LW_DP;
			internal double Extras_Total_Tax_Amount;
			internal double Extras_Total_Labor_Estimate;
			internal double Extras_Total_Labor_Unts_Est;
			internal double Extras_Total_Material_Est;
			internal double Extra_Total_Sub_Estimate;
			internal double Extra_Total_Equipment_Estimate;
			internal double Extra_Total_Equipment_Units_Est;
			internal double Extra_Total_Overhead_Est;
			internal double Extra_Total_Other_Estimate;
			internal double Extra_Total_Labor_Commitment;
			internal double Extra_Total_Mat_Commitment;
			internal double Extra_Total_Sub_Commitment;
			internal double Extra_Total_Equipment_Commitment;
			internal double Extra_Total_Overhead_Commitment;
			internal double Extra_Total_Other_Commitment;
			internal double Extra_Commitment_Inv__Labor;
			internal double Extra_Commitment_Inv__Material;
			internal double Extra_Commitment_Inv__Sub;
			internal double Extra_Commitment_Inv__Equipment;
			internal double Extra_Commitment_Inv__Overhead;
			internal double Extra_Commitment_Inv__Other;
			internal double Extras_JTD_Labor_Cost;
			internal double Extras_JTD_Labor_Units;
			internal double Extras_JTD_Material_Cost;
			internal double Extras_JTD_Sub_Cost;
			internal double Extras_JTD_Equipment_Cost;
			internal double Extras_JTD_Equipment_Units;
			internal double Extras_JTD_Overhead_Cost;
			internal double Extras_JTD_Other_Cost;
			internal double Extras_MTD_Labor_Cost;
			internal double Extras_MTD_Labor_Units;
			internal double Extras_MTD_Material_Cost;
			internal double Extras_MTD_Sub_Cost;
			internal double Extras_MTD_Equipment_Cost;
			internal double Extras_MTD_Equipment_Units;
			internal double Extras_MTD_Overhead_Cost;
			internal double Extras_MTD_Other_Cost;
			internal double Extras_LM_Labor_Cost;
			internal double Extras_LM_Labor_Units;
			internal double Extras_LM_Material_Cost;
			internal double Extras_LM_Sub_Cost;
			internal double Extras_LM_Equipment_Cost;
			internal double Extras_LM_Equipment_Units;
			internal double Extras_LM_Overhead_Cost;
			internal double Extras_LM_Other_Cost;
			internal double Extras_NM_Labor_Cost;
			internal double Extras_NM_Labor_Units;
			internal double Extras_NM_Material_Cost;
			internal double Extras_NM_Sub_Cost;
			internal double Extras_NM_Equipment_Cost;
			internal double Extras_NM_Equipment_Units;
			internal double Extras_NM_Overhead_Cost;
			internal double Extras_NM_Other_Cost;
			internal double Extras_WTD_Labor_Cost;
			internal double Extras_WTD_Labor_Units;
			internal double Extras_WTD_Equipment_Cost;
			internal double Extras_WTD_Equipment_Units;
			internal double Extras_JTD_Labor_Dllrs_Paid;
			internal double Extras_JTD_Mat_Dllrs_Paid;
			internal double Extras_JTD_Sub_Dllrs_Paid;
			internal double Extras_JTD_Equipment_Dllrs_Paid;
			internal double Extras_JTD_Ovrhd_Dllrs_Paid;
			internal double Extras_JTD_Other_Dllrs_Paid;
			internal double Msc_Extra_Amt_1;
			internal double Msc_Extra_Amt_2;
			internal double Msc_Extra_Amt_3;
			internal double Extras_Stored_Material;
			internal double Extras_Cost_At_Comp;
			internal double Extras_Cost_To_Comp;
			internal double Extras_Lab_Hrs_To_Comp;
			internal double Extras_Msc_CC_Amt_5;
			internal double Extras_Msc_CC_Amt_6;
			internal double Extras_Msc_Cat_Amt_1;
			internal double Extras_Msc_Cat_Amt_2;
			internal double Extras_Msc_Cat_Amt_3;
			internal double Extras_Msc_Cat_Amt_4;
			internal double Extras_Custom_Total_1_Total;
			internal double Extras_Custom_Total_2_Total;
			internal double Extras_Custom_Total_3_Total;
			internal double Extras_Custom_Total_4_Total;
			internal double Extras_Custom_Total_5_Total;
			internal double Extras_Custom_Total_6_Total;
			/// <summary>
			/// Operator_Stamp, DateTimeStamp, Row_ID and Row_Version close the record. Row_ID and
			/// Row_Version are strings here and default to null.
			/// </summary>
			internal string Operator_Stamp;
			/// <summary>
			/// Unlike the dates above, DateTimeStamp is not nullable, so an unset stamp reads as
			/// DateTime.MinValue instead of null.
			/// </summary>
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
	}

	/// <summary>
	/// Key type for JCMJob, with Job as its only part. It declares no Equals or GetHashCode
	/// override, so two JCMJobKey instances that hold the same Job string are unequal under Equals
	/// and ==, and they do not match as dictionary keys. Compare the Job values instead.
	/// </summary>
	public class JCMJobKey
	{
		/// <summary>
		/// Job is a mutable auto-property. Changing it after the key is stored in a hash-based
		/// collection does not affect lookups, because the default hash depends on the object
		/// reference, not on Job.
		/// </summary>
		public string Job { get; set; }
	}
}
