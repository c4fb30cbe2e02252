/*
 * Holds one employee payroll record as an entity keyed by a string, keeping every column in a
 * single private struct and exposing each column through a property that only reads or writes it.
 * Each property setter writes its slot in that struct and then passes the property's own name to
 * the inherited OnPropertyChanged, so every assignment produces one notice for one field. A static
 * table maps those same property names to display labels, and GetHumanReadableDescription looks
 * labels up in it. PrimaryKey is the Employee value under another name, and DateTimeStamp and
 * Row_ID override members declared on EntityBase<string>.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Deriving from EntityBase&lt;string&gt; makes the key type string. No constructor is declared
	/// here, so a new instance starts with every struct slot at its default: null strings and
	/// nullable dates, zero for every number, false for every flag, and default(DateTime) for
	/// DateTimeStamp.
	/// </summary>
	public class PRMEmployee : EntityBase<string>
	{
		/// <summary>
		/// Keys are the exact property names of this class and use the default case-sensitive
		/// string comparer, so "zip_code" finds nothing while "Zip_Code" yields "Zip Code". The
		/// collection initializer calls Add for each pair, and Add throws on a repeated key; a
		/// duplicate added here would make the type fail its static initialisation on first use.
		/// Labels need not be unique: five keys map to "Not Used" and two to "Termination Reason",
		/// so a label cannot be mapped back to a single property name. Being static, the one table
		/// is shared by every instance and caller.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{"Employee", "Employee"},
			{"Employee_Name", "Employee Name"},
			{"Title", "Title"},
			{"Occupation", "Occupation"},
			{"Country", "Country"},
			{"Address_1", "Address 1"},
			{"Address_2", "Address 2"},
			{"City", "City"},
			{"State", "State"},
			{"Zip_Code", "Zip Code"},
			{"Foreign_State", "Foreign State"},
			{"Foreign_Postal_Code", "Foreign Postal Code"},
			{"Email_address", "Email address"},
			{"Phone_Number", "Phone Number"},
			{"Social_Security_Number", "Social Security Number"},
			{"Tax_File_Number", "Tax File Number"},
			{"Social_Insurance_No", "Social Insurance No."},
			{"Pay_Group", "Pay Group"},
			{"Mobile_Phone", "Mobile Phone"},
			{"SM_Employee", "SM Employee"},
			{"Prefer_French", "Prefer French"},
			{"Gender", "Gender"},
			{"Skill_Level", "Skill Level"},
			{"Birth_Date", "Birth Date"},
			{"Ethnic", "Ethnic"},
			{"Electronic_W2_Only", "Electronic W-2 Only"},
			{"Not_Used", "Not Used"},
			{"Not_Used_80", "Not Used"},
			{"Resident_State", "Resident State"},
			{"Work_State", "Work State"},
			{"Resident_Local", "Resident Local"},
			{"Work_Local", "Work Local"},
			{"Use_Employee_Work_State", "Use Employee Work State"},
			{"Workers_Comp_State", "Workers' Comp State"},
			{"WC_Code", "WC Code"},
			{"Filing_Status", "Filing Status"},
			{"EIC_Status", "EIC Status"},
			{"Personal_Exemptions", "Personal Exemptions"},
			{"Misc_Tax_Code", "Misc Tax Code"},
			{"Medicare_Levy", "Medicare Levy"},
			{"Spouse", "Spouse"},
			{"Dependant_Rebate", "Dependant Rebate"},
			{"Mortgage_Rebate", "Mortgage Rebate"},
			{"Zone_Rebate", "Zone Rebate"},
			{"Group_Cert_Number", "Group Cert Number"},
			{"Not_Used_98", "Not Used"},
			{"Not_Used_99", "Not Used"},
			{"Misc_Tax_Deductions", "Misc Tax Deductions"},
			{"Personal_Tax_Credits", "Personal Tax Credits"},
			{"Pers_Tax_Cred_Changed", "Pers Tax Cred Changed"},
			{"Other_Tax_Credits", "Other Tax Credits"},
			{"Pay_ID", "Pay ID"},
			{"Job", "Job"},
			{"JC_Cost_Code", "JC Cost Code"},
			{"Equipment", "Equipment"},
			{"EQ_Cost_Code", "EQ Cost Code"},
			{"Union_ID", "Union ID"},
			{"Union_Local", "Union Local"},
			{"Union_Class", "Union Class"},
			{"Department", "Department"},
			{"Certified_Class", "Certified Class"},
			{"Shift", "Shift"},
			{"Not_Used_115", "Not Used"},
			{"Misc_1", "Misc 1"},
			{"Misc_2", "Misc 2"},
			{"Retirement_Plan", "Retirement Plan"},
			{"rd_Party_Sick_Pay_3", "3rd Party Sick Pay"},
			{"Auto_Bill_Revenue", "Auto Bill Revenue"},
			{"Exclude_From_Cert_Report", "Exclude From Cert. Report"},
			{"Hire_Date", "Hire Date"},
			{"HIRE_Act_Qualified", "HIRE Act Qualified"},
			{"Rehire_Date", "Rehire Date"},
			{"Termination_Date", "Termination Date"},
			{"Termination_Reason", "Termination Reason"},
			{"Termination_Reason_127", "Termination Reason"},
			{"Entitlement_Date", "Entitlement Date"},
			{"Last_ROE_Date", "Last ROE Date"},
			{"Custom_Sort", "Custom Sort"},
			{"Max_Check_Amount", "Max Check Amount"},
			{"Last_Check_Number", "Last Check Number"},
			{"Last_Check_Date", "Last Check Date"},
			{"Last_Check_Amount", "Last Check Amount"},
			{"Final_Event", "Final Event"},
			{"Final_Event_Date", "Final Event Date"},
			{"Check_List_1", "Check List 1"},
			{"Check_List_2", "Check List 2"},
			{"Check_List_3", "Check List 3"},
			{"Check_List_4", "Check List 4"},
			{"Check_List_5", "Check List 5"},
			{"Check_List_6", "Check List 6"},
			{"Check_List_7", "Check List 7"},
			{"Check_List_8", "Check List 8"},
			{"Check_List_9", "Check List 9"},
			{"Check_List_10", "Check List 10"},
			{"Standard_Occ_Code", "Standard Occ Code"},
			{"Payment_Date", "Payment Date"},
			{"Taxable_Component", "Taxable Component"},
			{"Tax_Free_Component", "Tax Free Component"},
			{"ETP_Payment_Type", "ETP Payment Type"},
			{"Lump_Sum_Pmt_A_Type", "Lump Sum Pmt A Type"},
			{"Annuity_Deductible_Amount", "Annuity Deductible Amount"},
			{"Prior_Year_Regular_Pay", "Prior Year Regular Pay"},
			{"YTD_Regular_Pay", "YTD Regular Pay"},
			{"Prior_Year_Overtime_Pay", "Prior Year Overtime Pay"},
			{"YTD_Overtime_Pay", "YTD Overtime Pay"},
			{"Prior_Year_Other_Pay", "Prior Year Other Pay"},
			{"YTD_Other_Pay", "YTD Other Pay"},
			{"Prior_Year_Gross_Pay", "Prior Year Gross Pay"},
			{"YTD_Gross_Pay", "YTD Gross Pay"},
			{"Prior_Year_Employee_Taxes", "Prior Year Employee Taxes"},
			{"YTD_Employee_Taxes", "YTD Employee Taxes"},
			{"Prior_Yr_Misc_Deductions", "Prior Yr Misc Deductions"},
			{"YTD_Misc_Deductions", "YTD Misc Deductions"},
			{"Prior_Yr_Direct_Deposits", "Prior Yr Direct Deposits"},
			{"YTD_Direct_Deposits", "YTD Direct Deposits"},
			{"Prior_Year_Net_Pay", "Prior Year Net Pay"},
			{"YTD_Net_Pay", "YTD Net Pay"},
			{"Prior_Year_Regular_Hours", "Prior Year Regular Hours"},
			{"YTD_Regular_Hours", "YTD Regular Hours"},
			{"Prior_Year_Overtime_Hours", "Prior Year Overtime Hours"},
			{"YTD_Overtime_Hours", "YTD Overtime Hours"},
			{"Prior_Year_Employer_Taxes", "Prior Year Employer Taxes"},
			{"YTD_Employer_Taxes", "YTD Employer Taxes"},
			{"Prior_Year_Fringes", "Prior Year Fringes"},
			{"YTD_Fringes", "YTD Fringes"},
			{"Prior_Qtr_Regular_Pay", "Prior Qtr Regular Pay"},
			{"QTD_Regular_Pay", "QTD Regular Pay"},
			{"Prior_Qtr_Overtime_Pay", "Prior Qtr Overtime Pay"},
			{"QTD_Overtime_Pay", "QTD Overtime Pay"},
			{"Prior_Qtr_Other_Pay", "Prior Qtr Other Pay"},
			{"QTD_Other_Pay", "QTD Other Pay"},
			{"Prior_Qtr_Gross_Pay", "Prior Qtr Gross Pay"},
			{"QTD_Gross_Pay", "QTD Gross Pay"},
			{"Prior_Qtr_Employee_Taxes", "Prior Qtr Employee Taxes"},
			{"QTD_Employee_Taxes", "QTD Employee Taxes"},
			{"Prior_Qtr_Misc_Deductions", "Prior Qtr Misc Deductions"},
			{"QTD_Misc_Deductions", "QTD Misc Deductions"},
			{"Prior_Qtr_Direct_Deposits", "Prior Qtr Direct Deposits"},
			{"QTD_Direct_Deposits", "QTD Direct Deposits"},
			{"Prior_Qtr_Net_Pay", "Prior Qtr Net Pay"},
			{"QTD_Net_Pay", "QTD Net Pay"},
			{"Prior_Qtr_Regular_Hours", "Prior Qtr Regular Hours"},
			{"QTD_Regular_Hours", "QTD Regular Hours"},
			{"Prior_Qtr_Overtime_Hours", "Prior Qtr Overtime Hours"},
			{"QTD_Overtime_Hours", "QTD Overtime Hours"},
			{"Prior_Qtr_Employer_Taxes", "Prior Qtr Employer Taxes"},
			{"QTD_Employer_Taxes", "QTD Employer Taxes"},
			{"Prior_Qtr_Fringes", "Prior Qtr Fringes"},
			{"QTD_Fringes", "QTD Fringes"},
			{"Prior_Month_Regular_Pay", "Prior Month Regular Pay"},
			{"MTD_Regular_Pay", "MTD Regular Pay"},
			{"Prior_Month_Overtime_Pay", "Prior Month Overtime Pay"},
			{"MTD_Overtime_Pay", "MTD Overtime Pay"},
			{"Prior_Month_Other_Pay", "Prior Month Other Pay"},
			{"MTD_Other_Pay", "MTD Other Pay"},
			{"Prior_Month_Gross_Pay", "Prior Month Gross Pay"},
			{"MTD_Gross_Pay", "MTD Gross Pay"},
			{"Prior_Mth_Employee_Taxes", "Prior Mth Employee Taxes"},
			{"MTD_Employee_Taxes", "MTD Employee Taxes"},
			{"Prior_Mth_Misc_Deductions", "Prior Mth Misc Deductions"},
			{"MTD_Misc_Deductions", "MTD Misc Deductions"},
			{"Prior_Mth_Direct_Deposits", "Prior Mth Direct Deposits"},
			{"MTD_Direct_Deposits", "MTD Direct Deposits"},
			{"Prior_Month_Net_Pay", "Prior Month Net Pay"},
			{"MTD_Net_Pay", "MTD Net Pay"},
			{"Prior_Month_Regular_Hours", "Prior Month Regular Hours"},
			{"MTD_Regular_Hours", "MTD Regular Hours"},
			{"Prior_Mth_Overtime_Hours", "Prior Mth Overtime Hours"},
			{"MTD_Overtime_Hours", "MTD Overtime Hours"},
			{"Prior_Mth_Employer_Taxes", "Prior Mth Employer Taxes"},
			{"MTD_Employer_Taxes", "MTD Employer Taxes"},
			{"Prior_Month_Fringes", "Prior Month Fringes"},
			{"MTD_Fringes", "MTD Fringes"},
			{"ACA_Exempt", "ACA Exempt"},
			{"ACA_Coverage_Code", "ACA Coverage Code"},
			{"ACA_Premium_Share", "ACA Premium Share"},
			{"ACA_Safe_Harbor_Code", "ACA Safe Harbor Code"},
			{"ACA_Policy_Origin_Code", "ACA Policy Origin Code"},
			{"Operator_Stamp", "Operator Stamp"},
			{"Row_ID", "Row ID"},
			{"Row_Version", "Row Version"}
		};
		
		/// <summary>
		/// Gathers every column value into one value type, so the whole record sits inline in the
		/// single _data field. Copying that field copies every number, flag and date, plus
		/// references to the same immutable strings. Field order follows the key order of the label
		/// table, and DateTimeStamp is the one field that the table has no key for.
		/// </summary>
		private struct PRMEmployeeData
		{

/// <summary>
/// The record's key slot. PrimaryKey reads and writes this same slot, so the two properties always
/// return the same string.
/// </summary>
internal System.String Employee;
internal System.String Employee_Name;
internal System.String Title;
internal System.String Occupation;
internal System.String Country;
internal System.String Address_1;
internal System.String Address_2;
internal System.String City;
internal System.String State;
internal System.String Zip_Code;
internal System.String Foreign_State;
internal System.String Foreign_Postal_Code;
/// <summary>
/// Address, phone and email slots are free text with no length or format limit here, and null and
/// an empty string are stored as two distinct values.
/// </summary>
internal System.String Email_address;
internal System.String Phone_Number;
/// <summary>
/// An unsigned 32-bit value, so it holds 0 to 4,294,967,295 and cannot be negative. An unset record
/// reads 0, which cannot be told apart from a stored 0.
/// </summary>
internal System.UInt32 Social_Security_Number;
internal System.String Tax_File_Number;
internal System.String Social_Insurance_No;
internal System.String Pay_Group;
internal System.String Mobile_Phone;
/// <summary>
/// Flags default to false in a new record, so false means either "set to false" or "never set".
/// </summary>
internal System.Boolean SM_Employee;
internal System.Boolean Prefer_French;
/// <summary>
/// Small signed codes from -32,768 to 32,767. An unset record reads 0, and nothing in this struct
/// limits the field to a particular set of codes.
/// </summary>
internal System.Int16 Gender;
internal System.Int16 Skill_Level;
/// <summary>
/// Nullable so that an absent date reads as null rather than as a real date; HasValue tells the two
/// cases apart.
/// </summary>
internal System.Nullable<DateTime> Birth_Date;
internal System.Int16 Ethnic;
internal System.Boolean Electronic_W2_Only;
internal System.String Not_Used;
internal System.String Not_Used_80;
internal System.String Resident_State;
internal System.String Work_State;
internal System.String Resident_Local;
internal System.String Work_Local;
internal System.Boolean Use_Employee_Work_State;
internal System.String Workers_Comp_State;
internal System.String WC_Code;
internal System.String Filing_Status;
internal System.String EIC_Status;
/// <summary>
/// A byte holds 0 to 255. An int narrowed into it with an unchecked cast wraps, so (byte)256 stores
/// 0 and (byte)300 stores 44.
/// </summary>
internal System.Byte Personal_Exemptions;
internal System.Byte Misc_Tax_Code;
internal System.Boolean Medicare_Levy;
internal System.Boolean Spouse;
/// <summary>
/// Amounts are binary doubles, so decimal fractions are not exact: 0.1 + 0.2 yields
/// 0.30000000000000004 rather than 0.3.
/// </summary>
internal System.Double Dependant_Rebate;
internal System.Double Mortgage_Rebate;
internal System.Double Zone_Rebate;
/// <summary>
/// Unsigned 32-bit like Social_Security_Number; 0 doubles as the unset value.
/// </summary>
internal System.UInt32 Group_Cert_Number;
internal System.Int16 Not_Used_98;
internal System.Int16 Not_Used_99;
internal System.Double Misc_Tax_Deductions;
internal System.Double Personal_Tax_Credits;
/// <summary>
/// A separate nullable date. It is not touched when Personal_Tax_Credits changes.
/// </summary>
internal System.Nullable<DateTime> Pers_Tax_Cred_Changed;
internal System.Double Other_Tax_Credits;
internal System.String Pay_ID;
internal System.String Job;
internal System.String JC_Cost_Code;
internal System.String Equipment;
internal System.String EQ_Cost_Code;
internal System.String Union_ID;
internal System.String Union_Local;
internal System.String Union_Class;
internal System.String Department;
internal System.String Certified_Class;
internal System.String Shift;
internal System.String Not_Used_115;
internal System.String Misc_1;
internal System.String Misc_2;
internal System.Boolean Retirement_Plan;
internal System.Boolean rd_Party_Sick_Pay_3;
internal System.Boolean Auto_Bill_Revenue;
internal System.Boolean Exclude_From_Cert_Report;
/// <summary>
/// Hire, rehire and termination dates are independent nullable slots. Nothing here orders them, so
/// any combination, including a termination date before the hire date, is stored as given.
/// </summary>
internal System.Nullable<DateTime> Hire_Date;
internal System.Boolean HIRE_Act_Qualified;
internal System.Nullable<DateTime> Rehire_Date;
internal System.Nullable<DateTime> Termination_Date;
internal System.Int16 Termination_Reason;
internal System.Int16 Termination_Reason_127;
internal System.Nullable<DateTime> Entitlement_Date;
internal System.Nullable<DateTime> Last_ROE_Date;
internal System.String Custom_Sort;
internal System.Double Max_Check_Amount;
/// <summary>
/// Unsigned, so the number can't go below 0. In an unchecked context, 4,294,967,295 + 1 wraps to 0.
/// </summary>
internal System.UInt32 Last_Check_Number;
internal System.Nullable<DateTime> Last_Check_Date;
internal System.Double Last_Check_Amount;
internal System.Boolean Final_Event;
internal System.Nullable<DateTime> Final_Event_Date;
internal System.Boolean Check_List_1;
internal System.Boolean Check_List_2;
internal System.Boolean Check_List_3;
internal System.Boolean Check_List_4;
internal System.Boolean Check_List_5;
internal System.Boolean Check_List_6;
internal System.Boolean Check_List_7;
internal System.Boolean Check_List_8;
internal System.Boolean Check_List_9;
internal System.Boolean Check_List_10;
internal System.String Standard_Occ_Code;
internal System.Nullable<DateTime> Payment_Date;
internal System.Double Taxable_Component;
internal System.Double Tax_Free_Component;
internal System.Int16 ETP_Payment_Type;
internal System.Int16 Lump_Sum_Pmt_A_Type;
internal System.Double Annuity_Deductible_Amount;
/// <summary>
/// Amounts from here on come in pairs: a prior-period value and a to-date value, first for the
/// year, then the quarter, then the month. Nothing in this struct or its properties keeps a gross
/// figure equal to the sum of its parts, or moves a to-date value into the prior one.
/// </summary>
internal System.Double Prior_Year_Regular_Pay;
internal System.Double YTD_Regular_Pay;
internal System.Double Prior_Year_Overtime_Pay;
internal System.Double YTD_Overtime_Pay;
internal System.Double Prior_Year_Other_Pay;
internal System.Double YTD_Other_Pay;
internal System.Double Prior_Year_Gross_Pay;
internal System.Double YTD_Gross_Pay;
internal System.Double Prior_Year_Employee_Taxes;
internal System.Double YTD_Employee_Taxes;
internal System.Double Prior_Yr_Misc_Deductions;
internal System.Double YTD_Misc_Deductions;
internal System.Double Prior_Yr_Direct_Deposits;
internal System.Double YTD_Direct_Deposits;
internal System.Double Prior_Year_Net_Pay;
internal System.Double YTD_Net_Pay;
internal System.Double Prior_Year_Regular_Hours;
internal System.Double YTD_Regular_Hours;
internal System.Double Prior_Year_Overtime_Hours;
internal System.Double YTD_Overtime_Hours;
internal System.Double Prior_Year_Employer_Taxes;
internal System.Double YTD_Employer_Taxes;
internal System.Double Prior_Year_Fringes;
internal System.Double YTD_Fringes;
internal System.Double Prior_Qtr_Regular_Pay;
internal System.Double QTD_Regular_Pay;
internal System.Double Prior_Qtr_Overtime_Pay;
internal System.Double QTD_Overtime_Pay;
internal System.Double Prior_Qtr_Other_Pay;
internal System.Double QTD_Other_Pay;
internal System.Double Prior_Qtr_Gross_Pay;
internal System.Double QTD_Gross_Pay;
internal System.Double Prior_Qtr_Employee_Taxes;
internal System.Double QTD_Employee_Taxes;
internal System.Double Prior_Qtr_Misc_Deductions;
internal System.Double QTD_Misc_Deductions;
internal System.Double Prior_Qtr_Direct_Deposits;
internal System.Double QTD_Direct_Deposits;
internal System.Double Prior_Qtr_Net_Pay;
internal System.Double QTD_Net_Pay;
internal System.Double Prior_Qtr_Regular_Hours;
internal System.Double QTD_Regular_Hours;
internal System.Double Prior_Qtr_Overtime_Hours;
internal System.Double QTD_Overtime_Hours;
internal System.Double Prior_Qtr_Employer_Taxes;
internal System.Double QTD_Employer_Taxes;
internal System.Double Prior_Qtr_Fringes;
internal System.Double QTD_Fringes;
internal System.Double Prior_Month_Regular_Pay;
internal System.Double MTD_Regular_Pay;
internal System.Double Prior_Month_Overtime_Pay;
internal System.Double MTD_Overtime_Pay;
internal System.Double Prior_Month_Other_Pay;
internal System.Double MTD_Other_Pay;
internal System.Double Prior_Month_Gross_Pay;
internal System.Double MTD_Gross_Pay;
internal System.Double Prior_Mth_Employee_Taxes;
internal System.Double MTD_Employee_Taxes;
internal System.Double Prior_Mth_Misc_Deductions;
internal System.Double MTD_Misc_Deductions;
internal System.Double Prior_Mth_Direct_Deposits;
internal System.Double MTD_Direct_Deposits;
internal System.Double Prior_Month_Net_Pay;
internal System.Double MTD_Net_Pay;
internal System.Double Prior_Month_Regular_Hours;
internal System.Double MTD_Regular_Hours;
internal System.Double Prior_Mth_Overtime_Hours;
internal System.Double MTD_Overtime_Hours;
internal System.Double Prior_Mth_Employer_Taxes;
internal System.Double MTD_Employer_Taxes;
internal System.Double Prior_Month_Fringes;
internal System.Double MTD_Fringes;
/// <summary>
/// ACA codes are Int16 values like the other code slots. ACA_Premium_Share is the one double in
/// this group.
/// </summary>
internal System.Int16 ACA_Exempt;
internal System.Int16 ACA_Coverage_Code;
internal System.Double ACA_Premium_Share;
internal System.Int16 ACA_Safe_Harbor_Code;
internal System.Int16 ACA_Policy_Origin_Code;
internal System.String Operator_Stamp;
/// <summary>
/// The only date that cannot be null. An unset record reads default(DateTime), the earliest value
/// DateTime can hold, instead of null.
/// </summary>
internal System.DateTime DateTimeStamp;
/// <summary>
/// Row_ID and Row_Version are plain strings with no format imposed here, and both start as null.
/// </summary>
internal System.String Row_ID;
internal System.String Row_Version;
		}
		public override string PrimaryKey {
			// Returns Employee, so the key stays null until Employee or PrimaryKey is assigned.
			get {
				return Employee;
			}
			// The assignment goes through the Employee setter, which already raises a notice for
			// "Employee". The following call adds one for "PrimaryKey", so one key assignment
			// yields two notices in that order. Assigning Employee directly yields only the
			// "Employee" notice, so a listener that watches just "PrimaryKey" will not see key
			// changes made that way.
			set {
				this.Employee = value;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}
		/// <summary>
		/// Returns the display label for a property name, for example "Electronic W-2 Only" for
		/// "Electronic_W2_Only" and "Workers' Comp State" for "Workers_Comp_State".
		/// </summary>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// A null name throws ArgumentNullException that names propertyName. Without this
			// check, TryGetValue would throw the same exception type but name its own key
			// parameter.
			if(propertyName == null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}

			// The bool result is ignored. On a miss, TryGetValue sets d to null, so
			// "DateTimeStamp" or a wrongly cased name such as "Zip_code" returns null instead of
			// throwing.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var d);

			return d;
		}
		/// <summary>
		/// Single backing store for every property below. Because _data is a field, this._data.X =
		/// value writes into this instance's struct in place. If the struct were read through a
		/// property, that would return a copy, and assigning to a member of the copy would not
		/// compile.
		/// </summary>
		PRMEmployeeData _data;
		//Employee
		public System.String Employee {
			get {
				// Reads the same slot that PrimaryKey returns.
				return this._data.Employee;
			}
			// Stores first and then notifies, so a handler that reads Employee during the notice
			// sees the new value. No comparison with the old value is made, so assigning an equal
			// string still writes and still notifies. Every property setter below follows this
			// order.
			set {
				this._data.Employee = value;
				// The notice name is a string literal, unlike PrimaryKey's nameof. Renaming the
				// property without editing this literal, and the matching label key, would send
				// and look up the old name.
				OnPropertyChanged("Employee");
			}
		}
		//Employee_Name
		public System.String Employee_Name {
			get {
				return this._data.Employee_Name;
			}
			set {
				this._data.Employee_Name = value;
				OnPropertyChanged("Employee_Name");
			}
		}
		//Title
		public System.String Title {
			get {
				return this._data.Title;
			}
			set {
				this._data.Title = value;
				OnPropertyChanged("Title");
			}
		}
		//Occupation
		public System.String Occupation {
			get {
				return this._data.Occupation;
			}
			set {
				this._data.Occupation = value;
				OnPropertyChanged("Occupation");
			}
		}
		//Country
		public System.String Country {
			get {
				return this._data.Country;
			}
			// Country, State, Zip_Code and the foreign address slots have separate setters, and no
			// setter clears another. Filling Foreign_State therefore leaves any earlier State and
			// Zip_Code values in place.
			set {
				this._data.Country = value;
				OnPropertyChanged("Country");
			}
		}
		//Address_1
		public System.String Address_1 {
			get {
				return this._data.Address_1;
			}
			set {
				this._data.Address_1 = value;
				OnPropertyChanged("Address_1");
			}
		}
		//Address_2
		public System.String Address_2 {
			get {
				return this._data.Address_2;
			}
			set {
				this._data.Address_2 = value;
				OnPropertyChanged("Address_2");
			}
		}
		//City
		public System.String City {
			get {
				return this._data.City;
			}
			set {
				this._data.City = value;
				OnPropertyChanged("City");
			}
		}
		//State
		public System.String State {
			get {
				return this._data.State;
			}
			set {
				this._data.State = value;
				OnPropertyChanged("State");
			}
		}
		//Zip_Code
		public System.String Zip_Code {
			get {
				return this._data.Zip_Code;
			}
			set {
				this._data.Zip_Code = value;
				OnPropertyChanged("Zip_Code");
			}
		}
		//Foreign_State
		public System.String Foreign_State {
			get {
				return this._data.Foreign_State;
			}
			set {
				this._data.Foreign_State = value;
				OnPropertyChanged("Foreign_State");
			}
		}
		//Foreign_Postal_Code
		public System.String Foreign_Postal_Code {
			get {
				return this._data.Foreign_Postal_Code;
			}
			set {
				this._data.Foreign_Postal_Code = value;
				OnPropertyChanged("Foreign_Postal_Code");
			}
		}
		//Email_address
		public System.String Email_address {
			get {
				return this._data.Email_address;
			}
			// Stored as given with no format check, so any string, empty or null, is accepted and
			// notified.
			set {
				this._data.Email_address = value;
				OnPropertyChanged("Email_address");
			}
		}
		//Phone_Number
		public System.String Phone_Number {
			get {
				return this._data.Phone_Number;
			}
			set {
				this._data.Phone_Number = value;
				OnPropertyChanged("Phone_Number");
			}
		}
		//Social_Security_Number
		public System.UInt32 Social_Security_Number {
			get {
				return this._data.Social_Security_Number;
			}
			// Any uint from 0 to 4,294,967,295 is stored. There is no range or length check beyond
			// what the type allows.
			set {
				this._data.Social_Security_Number = value;
				OnPropertyChanged("Social_Security_Number");
			}
		}
		//Tax_File_Number
		public System.String Tax_File_Number {
			get {
				return this._data.Tax_File_Number;
			}
			set {
				this._data.Tax_File_Number = value;
				OnPropertyChanged("Tax_File_Number");
			}
		}
		//Social_Insurance_No
		public System.String Social_Insurance_No {
			get {
				return this._data.Social_Insurance_No;
			}
			set {
				this._data.Social_Insurance_No = value;
				OnPropertyChanged("Social_Insurance_No");
			}
		}
		//Pay_Group
		public System.String Pay_Group {
			get {
				return this._data.Pay_Group;
			}
			set {
				this._data.Pay_Group = value;
				OnPropertyChanged("Pay_Group");
			}
		}
		//Mobile_Phone
		public System.String Mobile_Phone {
			get {
				return this._data.Mobile_Phone;
			}
			set {
				this._data.Mobile_Phone = value;
				OnPropertyChanged("Mobile_Phone");
			}
		}
		//SM_Employee
		public System.Boolean SM_Employee {
			get {
				return this._data.SM_Employee;
			}
			set {
				this._data.SM_Employee = value;
				OnPropertyChanged("SM_Employee");
			}
		}
		//Prefer_French
		public System.Boolean Prefer_French {
			get {
				return this._data.Prefer_French;
			}
			set {
				this._data.Prefer_French = value;
				OnPropertyChanged("Prefer_French");
			}
		}
		//Gender
		public System.Int16 Gender {
			get {
				return this._data.Gender;
			}
			// Any Int16 is accepted; no code here limits the value to a fixed set of codes.
			set {
				this._data.Gender = value;
				OnPropertyChanged("Gender");
			}
		}
		//Skill_Level
		public System.Int16 Skill_Level {
			get {
				return this._data.Skill_Level;
			}
			set {
				this._data.Skill_Level = value;
				OnPropertyChanged("Skill_Level");
			}
		}
		//Birth_Date
		public System.Nullable<DateTime> Birth_Date {
			// Returns null when no date was set. Reading .Value on that null throws
			// InvalidOperationException, so callers check HasValue first.
			get {
				return this._data.Birth_Date;
			}
			set {
				this._data.Birth_Date = value;
				OnPropertyChanged("Birth_Date");
			}
		}
		//Ethnic
		public System.Int16 Ethnic {
			get {
				return this._data.Ethnic;
			}
			set {
				this._data.Ethnic = value;
				OnPropertyChanged("Ethnic");
			}
		}
		//Electronic_W2_Only
		public System.Boolean Electronic_W2_Only {
			get {
				return this._data.Electronic_W2_Only;
			}
			set {
				this._data.Electronic_W2_Only = value;
				OnPropertyChanged("Electronic_W2_Only");
			}
		}
		//Not_Used
		public System.String Not_Used {
			get {
				return this._data.Not_Used;
			}
			set {
				this._data.Not_Used = value;
				OnPropertyChanged("Not_Used");
			}
		}
		//Not_Used_80
		public System.String Not_Used_80 {
			get {
				return this._data.Not_Used_80;
			}
			set {
				this._data.Not_Used_80 = value;
				OnPropertyChanged("Not_Used_80");
			}
		}
		//Resident_State
		public System.String Resident_State {
			get {
				return this._data.Resident_State;
			}
			set {
				this._data.Resident_State = value;
				OnPropertyChanged("Resident_State");
			}
		}
		//Work_State
		public System.String Work_State {
			get {
				return this._data.Work_State;
			}
			// Work_State is stored on its own. Use_Employee_Work_State and Resident_State are
			// separate slots, and none of these setters reads or changes the others.
			set {
				this._data.Work_State = value;
				OnPropertyChanged("Work_State");
			}
		}
		//Resident_Local
		public System.String Resident_Local {
			get {
				return this._data.Resident_Local;
			}
			set {
				this._data.Resident_Local = value;
				OnPropertyChanged("Resident_Local");
			}
		}
		//Work_Local
		public System.String Work_Local {
			get {
				return this._data.Work_Local;
			}
			set {
				this._data.Work_Local = value;
				OnPropertyChanged("Work_Local");
			}
		}
		//Use_Employee_Work_State
		public System.Boolean Use_Employee_Work_State {
			get {
				return this._data.Use_Employee_Work_State;
			}
			// Only records the flag and raises its notice; nothing in this class changes
			// Work_State or Workers_Comp_State when it flips.
			set {
				this._data.Use_Employee_Work_State = value;
				OnPropertyChanged("Use_Employee_Work_State");
			}
		}
		//Workers_Comp_State
		public System.String Workers_Comp_State {
			get {
				return this._data.Workers_Comp_State;
			}
			set {
				this._data.Workers_Comp_State = value;
				OnPropertyChanged("Workers_Comp_State");
			}
		}
		//WC_Code
		public System.String WC_Code {
			get {
				return this._data.WC_Code;
			}
			set {
				this._data.WC_Code = value;
				OnPropertyChanged("WC_Code");
			}
		}
		//Filing_Status
		public System.String Filing_Status {
			get {
				return this._data.Filing_Status;
			}
			set {
				this._data.Filing_Status = value;
				OnPropertyChanged("Filing_Status");
			}
		}
		//EIC_Status
		public System.String EIC_Status {
			get {
				return this._data.EIC_Status;
			}
			set {
				this._data.EIC_Status = value;
				OnPropertyChanged("EIC_Status");
			}
		}
		//Personal_Exemptions
		public System.Byte Personal_Exemptions {
			get {
				return this._data.Personal_Exemptions;
			}
			// Takes a byte, so callers holding an int must cast. A checked cast of 256 throws
			// OverflowException, while an unchecked cast wraps it to 0.
			set {
				this._data.Personal_Exemptions = value;
				OnPropertyChanged("Personal_Exemptions");
			}
		}
		//Misc_Tax_Code
		public System.Byte Misc_Tax_Code {
			get {
				return this._data.Misc_Tax_Code;
			}
			set {
				this._data.Misc_Tax_Code = value;
				OnPropertyChanged("Misc_Tax_Code");
			}
		}
		//Medicare_Levy
		public System.Boolean Medicare_Levy {
			get {
				return this._data.Medicare_Levy;
			}
			set {
				this._data.Medicare_Levy = value;
				OnPropertyChanged("Medicare_Levy");
			}
		}
		//Spouse
		public System.Boolean Spouse {
			get {
				return this._data.Spouse;
			}
			set {
				this._data.Spouse = value;
				OnPropertyChanged("Spouse");
			}
		}
		//Dependant_Rebate
		public System.Double Dependant_Rebate {
			get {
				return this._data.Dependant_Rebate;
			}
			// Accepts any double, including negatives, NaN and infinities; no range is enforced
			// for any of the rebate amounts.
			set {
				this._data.Dependant_Rebate = value;
				OnPropertyChanged("Dependant_Rebate");
			}
		}
		//Mortgage_Rebate
		public System.Double Mortgage_Rebate {
			get {
				return this._data.Mortgage_Rebate;
			}
			set {
				this._data.Mortgage_Rebate = value;
				OnPropertyChanged("Mortgage_Rebate");
			}
		}
		//Zone_Rebate
		public System.Double Zone_Rebate {
			get {
				return this._data.Zone_Rebate;
			}
			set {
				this._data.Zone_Rebate = value;
				OnPropertyChanged("Zone_Rebate");
			}
		}
		//Group_Cert_Number
		public System.UInt32 Group_Cert_Number {
			get {
				return this._data.Group_Cert_Number;
			}
			set {
				this._data.Group_Cert_Number = value;
				OnPropertyChanged("Group_Cert_Number");
			}
		}
		//Not_Used_98
		public System.Int16 Not_Used_98 {
			get {
				return this._data.Not_Used_98;
			}
			set {
				this._data.Not_Used_98 = value;
				OnPropertyChanged("Not_Used_98");
			}
		}
		//Not_Used_99
		public System.Int16 Not_Used_99 {
			get {
				return this._data.Not_Used_99;
			}
			set {
				this._data.Not_Used_99 = value;
				OnPropertyChanged("Not_Used_99");
			}
		}
		//Misc_Tax_Deductions
		public System.Double Misc_Tax_Deductions {
			get {
				return this._data.Misc_Tax_Deductions;
			}
			set {
				this._data.Misc_Tax_Deductions = value;
				OnPropertyChanged("Misc_Tax_Deductions");
			}
		}
		//Personal_Tax_Credits
		public System.Double Personal_Tax_Credits {
			get {
				return this._data.Personal_Tax_Credits;
			}
			// Writes only the credit amount. Pers_Tax_Cred_Changed keeps its previous date unless
			// a caller sets it as well.
			set {
				this._data.Personal_Tax_Credits = value;
				OnPropertyChanged("Personal_Tax_Credits");
			}
		}
		//Pers_Tax_Cred_Changed
		public System.Nullable<DateTime> Pers_Tax_Cred_Changed {
			get {
				return this._data.Pers_Tax_Cred_Changed;
			}
			// Independent of Personal_Tax_Credits. Setting it to null clears the date without
			// changing the amount.
			set {
				this._data.Pers_Tax_Cred_Changed = value;
				OnPropertyChanged("Pers_Tax_Cred_Changed");
			}
		}
		//Other_Tax_Credits
		public System.Double Other_Tax_Credits {
			get {
				return this._data.Other_Tax_Credits;
			}
			set {
				this._data.Other_Tax_Credits = value;
				OnPropertyChanged("Other_Tax_Credits");
			}
		}
		//Pay_ID
		public System.String Pay_ID {
			get {
				return this._data.Pay_ID;
			}
			set {
				this._data.Pay_ID = value;
				OnPropertyChanged("Pay_ID");
			}
		}
		//Job
		public System.String Job {
			get {
				return this._data.Job;
			}
			set {
				this._data.Job = value;
				OnPropertyChanged("Job");
			}
		}
		//JC_Cost_Code
		public System.String JC_Cost_Code {
			get {
				return this._data.JC_Cost_Code;
			}
			set {
				this._data.JC_Cost_Code = value;
				OnPropertyChanged("JC_Cost_Code");
			}
		}
		//Equipment
		public System.String Equipment {
			get {
				return this._data.Equipment;
			}
			set {
				this._data.Equipment = value;
				OnPropertyChanged("Equipment");
			}
		}
		//EQ_Cost_Code
		public System.String EQ_Cost_Code {
			get {
				return this._data.EQ_Cost_Code;
			}
			set {
				this._data.EQ_Cost_Code = value;
				OnPropertyChanged("EQ_Cost_Code");
			}
		}
		//Union_ID
		public System.String Union_ID {
			get {
				return this._data.Union_ID;
			}
			set {
				this._data.Union_ID = value;
				OnPropertyChanged("Union_ID");
			}
		}
		//Union_Local
		public System.String Union_Local {
			get {
				return this._data.Union_Local;
			}
			set {
				this._data.Union_Local = value;
				OnPropertyChanged("Union_Local");
			}
		}
		//Union_Class
		public System.String Union_Class {
			get {
				return this._data.Union_Class;
			}
			set {
				this._data.Union_Class = value;
				OnPropertyChanged("Union_Class");
			}
		}
		//Department
		public System.String Department {
			get {
				return this._data.Department;
			}
			set {
				this._data.Department = value;
				OnPropertyChanged("Department");
			}
		}
		//Certified_Class
		public System.String Certified_Class {
			get {
				return this._data.Certified_Class;
			}
			set {
				this._data.Certified_Class = value;
				OnPropertyChanged("Certified_Class");
			}
		}
		//Shift
		public System.String Shift {
			get {
				return this._data.Shift;
			}
			set {
				this._data.Shift = value;
				OnPropertyChanged("Shift");
			}
		}
		//Not_Used_115
		public System.String Not_Used_115 {
			get {
				return this._data.Not_Used_115;
			}
			set {
				this._data.Not_Used_115 = value;
				OnPropertyChanged("Not_Used_115");
			}
		}
		//Misc_1
		public System.String Misc_1 {
			get {
				return this._data.Misc_1;
			}
			set {
				this._data.Misc_1 = value;
				OnPropertyChanged("Misc_1");
			}
		}
		//Misc_2
		public System.String Misc_2 {
			get {
				return this._data.Misc_2;
			}
			set {
				this._data.Misc_2 = value;
				OnPropertyChanged("Misc_2");
			}
		}
		//Retirement_Plan
		public System.Boolean Retirement_Plan {
			get {
				return this._data.Retirement_Plan;
			}
			set {
				this._data.Retirement_Plan = value;
				OnPropertyChanged("Retirement_Plan");
			}
		}
		//rd_Party_Sick_Pay_3
		public System.Boolean rd_Party_Sick_Pay_3 {
			get {
				return this._data.rd_Party_Sick_Pay_3;
			}
			set {
				this._data.rd_Party_Sick_Pay_3 = value;
				OnPropertyChanged("rd_Party_Sick_Pay_3");
			}
		}
		//Auto_Bill_Revenue
		public System.Boolean Auto_Bill_Revenue {
			get {
				return this._data.Auto_Bill_Revenue;
			}
			set {
				this._data.Auto_Bill_Revenue = value;
				OnPropertyChanged("Auto_Bill_Revenue");
			}
		}
		//Exclude_From_Cert_Report
		public System.Boolean Exclude_From_Cert_Report {
			get {
				return this._data.Exclude_From_Cert_Report;
			}
			set {
				this._data.Exclude_From_Cert_Report = value;
				OnPropertyChanged("Exclude_From_Cert_Report");
			}
		}
		//Hire_Date
		public System.Nullable<DateTime> Hire_Date {
			get {
				return this._data.Hire_Date;
			}
			// Stored without comparing it with Rehire_Date or Termination_Date, and
			// HIRE_Act_Qualified is not updated from it.
			set {
				this._data.Hire_Date = value;
				OnPropertyChanged("Hire_Date");
			}
		}
		//HIRE_Act_Qualified
		public System.Boolean HIRE_Act_Qualified {
			get {
				return this._data.HIRE_Act_Qualified;
			}
			set {
				this._data.HIRE_Act_Qualified = value;
				OnPropertyChanged("HIRE_Act_Qualified");
			}
		}
		//Rehire_Date
		public System.Nullable<DateTime> Rehire_Date {
			get {
				return this._data.Rehire_Date;
			}
			set {
				this._data.Rehire_Date = value;
				OnPropertyChanged("Rehire_Date");
			}
		}
		//Termination_Date
		public System.Nullable<DateTime> Termination_Date {
			get {
				return this._data.Termination_Date;
			}
			set {
				this._data.Termination_Date = value;
				OnPropertyChanged("Termination_Date");
			}
		}
		//Termination_Reason
		public System.Int16 Termination_Reason {
			get {
				return this._data.Termination_Reason;
			}
			// Has its own slot and notice name. Termination_Reason_127 shares the "Termination
			// Reason" label but is a different field, so writing one leaves the other unchanged.
			set {
				this._data.Termination_Reason = value;
				OnPropertyChanged("Termination_Reason");
			}
		}
		//Termination_Reason_127
		public System.Int16 Termination_Reason_127 {
			get {
				return this._data.Termination_Reason_127;
			}
			// Labelled "Termination Reason" in the table, the same as Termination_Reason. A label
			// lookup therefore cannot tell the two apart, but their notice names differ.
			set {
				this._data.Termination_Reason_127 = value;
				OnPropertyChanged("Termination_Reason_127");
			}
		}
		//Entitlement_Date
		public System.Nullable<DateTime> Entitlement_Date {
			get {
				return this._data.Entitlement_Date;
			}
			set {
				this._data.Entitlement_Date = value;
				OnPropertyChanged("Entitlement_Date");
			}
		}
		//Last_ROE_Date
		public System.Nullable<DateTime> Last_ROE_Date {
			get {
				return this._data.Last_ROE_Date;
			}
			set {
				this._data.Last_ROE_Date = value;
				OnPropertyChanged("Last_ROE_Date");
			}
		}
		//Custom_Sort
		public System.String Custom_Sort {
			get {
				return this._data.Custom_Sort;
			}
			set {
				this._data.Custom_Sort = value;
				OnPropertyChanged("Custom_Sort");
			}
		}
		//Max_Check_Amount
		public System.Double Max_Check_Amount {
			get {
				return this._data.Max_Check_Amount;
			}
			// Any double is stored. If it holds NaN, a comparison such as amount >
			// Max_Check_Amount is false for every amount, and the opposite comparison is also
			// false.
			set {
				this._data.Max_Check_Amount = value;
				OnPropertyChanged("Max_Check_Amount");
			}
		}
		//Last_Check_Number
		public System.UInt32 Last_Check_Number {
			get {
				return this._data.Last_Check_Number;
			}
			// Last check number, date and amount are three separate slots. Setting one leaves the
			// other two at whatever they held before.
			set {
				this._data.Last_Check_Number = value;
				OnPropertyChanged("Last_Check_Number");
			}
		}
		//Last_Check_Date
		public System.Nullable<DateTime> Last_Check_Date {
			get {
				return this._data.Last_Check_Date;
			}
			set {
				this._data.Last_Check_Date = value;
				OnPropertyChanged("Last_Check_Date");
			}
		}
		//Last_Check_Amount
		public System.Double Last_Check_Amount {
			get {
				return this._data.Last_Check_Amount;
			}
			set {
				this._data.Last_Check_Amount = value;
				OnPropertyChanged("Last_Check_Amount");
			}
		}
		//Final_Event
		public System.Boolean Final_Event {
			get {
				return this._data.Final_Event;
			}
			// The flag and Final_Event_Date are set separately, so the flag can be true while the
			// date is still null, or the other way round.
			set {
				this._data.Final_Event = value;
				OnPropertyChanged("Final_Event");
			}
		}
		//Final_Event_Date
		public System.Nullable<DateTime> Final_Event_Date {
			get {
				return this._data.Final_Event_Date;
			}
			set {
				this._data.Final_Event_Date = value;
				OnPropertyChanged("Final_Event_Date");
			}
		}
		//Check_List_1
		public System.Boolean Check_List_1 {
			get {
				return this._data.Check_List_1;
			}
			// Each of the ten checklist flags has its own slot and notice name; none of them is
			// derived from or resets another.
			set {
				this._data.Check_List_1 = value;
				OnPropertyChanged("Check_List_1");
			}
		}
		//Check_List_2
		public System.Boolean Check_List_2 {
			get {
				return this._data.Check_List_2;
			}
			set {
				this._data.Check_List_2 = value;
				OnPropertyChanged("Check_List_2");
			}
		}
		//Check_List_3
		public System.Boolean Check_List_3 {
			get {
				return this._data.Check_List_3;
			}
			set {
				this._data.Check_List_3 = value;
				OnPropertyChanged("Check_List_3");
			}
		}
		//Check_List_4
		public System.Boolean Check_List_4 {
			get {
				return this._data.Check_List_4;
			}
			set {
				this._data.Check_List_4 = value;
				OnPropertyChanged("Check_List_4");
			}
		}
		//Check_List_5
		public System.Boolean Check_List_5 {
			get {
				return this._data.Check_List_5;
			}
			set {
				this._data.Check_List_5 = value;
				OnPropertyChanged("Check_List_5");
			}
		}
		//Check_List_6
		public System.Boolean Check_List_6 {
			get {
				return this._data.Check_List_6;
			}
			set {
				this._data.Check_List_6 = value;
				OnPropertyChanged("Check_List_6");
			}
		}
		//Check_List_7
		public System.Boolean Check_List_7 {
			get {
				return this._data.Check_List_7;
			}
			set {
				this._data.Check_List_7 = value;
				OnPropertyChanged("Check_List_7");
			}
		}
		//Check_List_8
		public System.Boolean Check_List_8 {
			get {
				return this._data.Check_List_8;
			}
			set {
				this._data.Check_List_8 = value;
				OnPropertyChanged("Check_List_8");
			}
		}
		//Check_List_9
		public System.Boolean Check_List_9 {
			get {
				return this._data.Check_List_9;
			}
			set {
				this._data.Check_List_9 = value;
				OnPropertyChanged("Check_List_9");
			}
		}
		//Check_List_10
		public System.Boolean Check_List_10 {
			get {
				return this._data.Check_List_10;
			}
			set {
				this._data.Check_List_10 = value;
				OnPropertyChanged("Check_List_10");
			}
		}
		//Standard_Occ_Code
		public System.String Standard_Occ_Code {
			get {
				return this._data.Standard_Occ_Code;
			}
			set {
				this._data.Standard_Occ_Code = value;
				OnPropertyChanged("Standard_Occ_Code");
			}
		}
		//Payment_Date
		public System.Nullable<DateTime> Payment_Date {
			get {
				return this._data.Payment_Date;
			}
			set {
				this._data.Payment_Date = value;
				OnPropertyChanged("Payment_Date");
			}
		}
		//Taxable_Component
		public System.Double Taxable_Component {
			get {
				return this._data.Taxable_Component;
			}
			// Taxable_Component and Tax_Free_Component are stored separately, and no field here
			// holds their total; a caller wanting the sum adds them, for example 800 + 200 = 1000.
			set {
				this._data.Taxable_Component = value;
				OnPropertyChanged("Taxable_Component");
			}
		}
		//Tax_Free_Component
		public System.Double Tax_Free_Component {
			get {
				return this._data.Tax_Free_Component;
			}
			set {
				this._data.Tax_Free_Component = value;
				OnPropertyChanged("Tax_Free_Component");
			}
		}
		//ETP_Payment_Type
		public System.Int16 ETP_Payment_Type {
			get {
				return this._data.ETP_Payment_Type;
			}
			// Any Int16 code is stored; no code here limits it to particular values.
			set {
				this._data.ETP_Payment_Type = value;
				OnPropertyChanged("ETP_Payment_Type");
			}
		}
		//Lump_Sum_Pmt_A_Type
		public System.Int16 Lump_Sum_Pmt_A_Type {
			get {
				return this._data.Lump_Sum_Pmt_A_Type;
			}
			set {
				this._data.Lump_Sum_Pmt_A_Type = value;
				OnPropertyChanged("Lump_Sum_Pmt_A_Type");
			}
		}
		//Annuity_Deductible_Amount
		public System.Double Annuity_Deductible_Amount {
			get {
				return this._data.Annuity_Deductible_Amount;
			}
			set {
				this._data.Annuity_Deductible_Amount = value;
				OnPropertyChanged("Annuity_Deductible_Amount");
			}
		}
		//Prior_Year_Regular_Pay
		public System.Double Prior_Year_Regular_Pay {
			get {
				return this._data.Prior_Year_Regular_Pay;
			}
			// Writes only the prior-year regular amount. YTD_Regular_Pay and the gross and net
			// totals keep their values.
			set {
				this._data.Prior_Year_Regular_Pay = value;
				OnPropertyChanged("Prior_Year_Regular_Pay");
			}
		}
		//YTD_Regular_Pay
		public System.Double YTD_Regular_Pay {
			get {
				return this._data.YTD_Regular_Pay;
			}
			set {
				this._data.YTD_Regular_Pay = value;
				OnPropertyChanged("YTD_Regular_Pay");
			}
		}
		//Prior_Year_Overtime_Pay
		public System.Double Prior_Year_Overtime_Pay {
			get {
				return this._data.Prior_Year_Overtime_Pay;
			}
			set {
				this._data.Prior_Year_Overtime_Pay = value;
				OnPropertyChanged("Prior_Year_Overtime_Pay");
			}
		}
		//YTD_Overtime_Pay
		public System.Double YTD_Overtime_Pay {
			get {
				return this._data.YTD_Overtime_Pay;
			}
			set {
				this._data.YTD_Overtime_Pay = value;
				OnPropertyChanged("YTD_Overtime_Pay");
			}
		}
		//Prior_Year_Other_Pay
		public System.Double Prior_Year_Other_Pay {
			get {
				return this._data.Prior_Year_Other_Pay;
			}
			set {
				this._data.Prior_Year_Other_Pay = value;
				OnPropertyChanged("Prior_Year_Other_Pay");
			}
		}
		//YTD_Other_Pay
		public System.Double YTD_Other_Pay {
			get {
				return this._data.YTD_Other_Pay;
			}
			set {
				this._data.YTD_Other_Pay = value;
				OnPropertyChanged("YTD_Other_Pay");
			}
		}
		//Prior_Year_Gross_Pay
		public System.Double Prior_Year_Gross_Pay {
			get {
				return this._data.Prior_Year_Gross_Pay;
			}
			set {
				this._data.Prior_Year_Gross_Pay = value;
				OnPropertyChanged("Prior_Year_Gross_Pay");
			}
		}
		//YTD_Gross_Pay
		public System.Double YTD_Gross_Pay {
			get {
				return this._data.YTD_Gross_Pay;
			}
			// Gross is stored, not computed. With YTD regular 1000, overtime 200 and other 50,
			// this property still returns whatever was last assigned to it, not 1250, until
			// someone sets it.
			set {
				this._data.YTD_Gross_Pay = value;
				OnPropertyChanged("YTD_Gross_Pay");
			}
		}
		//Prior_Year_Employee_Taxes
		public System.Double Prior_Year_Employee_Taxes {
			get {
				return this._data.Prior_Year_Employee_Taxes;
			}
			set {
				this._data.Prior_Year_Employee_Taxes = value;
				OnPropertyChanged("Prior_Year_Employee_Taxes");
			}
		}
		//YTD_Employee_Taxes
		public System.Double YTD_Employee_Taxes {
			get {
				return this._data.YTD_Employee_Taxes;
			}
			set {
				this._data.YTD_Employee_Taxes = value;
				OnPropertyChanged("YTD_Employee_Taxes");
			}
		}
		//Prior_Yr_Misc_Deductions
		public System.Double Prior_Yr_Misc_Deductions {
			get {
				return this._data.Prior_Yr_Misc_Deductions;
			}
			set {
				this._data.Prior_Yr_Misc_Deductions = value;
				OnPropertyChanged("Prior_Yr_Misc_Deductions");
			}
		}
		//YTD_Misc_Deductions
		public System.Double YTD_Misc_Deductions {
			get {
				return this._data.YTD_Misc_Deductions;
			}
			set {
				this._data.YTD_Misc_Deductions = value;
				OnPropertyChanged("YTD_Misc_Deductions");
			}
		}
		//Prior_Yr_Direct_Deposits
		public System.Double Prior_Yr_Direct_Deposits {
			get {
				return this._data.Prior_Yr_Direct_Deposits;
			}
			set {
				this._data.Prior_Yr_Direct_Deposits = value;
				OnPropertyChanged("Prior_Yr_Direct_Deposits");
			}
		}
		//YTD_Direct_Deposits
		public System.Double YTD_Direct_Deposits {
			get {
				return this._data.YTD_Direct_Deposits;
			}
			set {
				this._data.YTD_Direct_Deposits = value;
				OnPropertyChanged("YTD_Direct_Deposits");
			}
		}
		//Prior_Year_Net_Pay
		public System.Double Prior_Year_Net_Pay {
			get {
				return this._data.Prior_Year_Net_Pay;
			}
			set {
				this._data.Prior_Year_Net_Pay = value;
				OnPropertyChanged("Prior_Year_Net_Pay");
			}
		}
		//YTD_Net_Pay
		public System.Double YTD_Net_Pay {
			get {
				return this._data.YTD_Net_Pay;
			}
			// Net pay is its own slot. Changing gross, taxes, deductions or direct deposits does
			// not recompute it.
			set {
				this._data.YTD_Net_Pay = value;
				OnPropertyChanged("YTD_Net_Pay");
			}
		}
		//Prior_Year_Regular_Hours
		public System.Double Prior_Year_Regular_Hours {
			get {
				return this._data.Prior_Year_Regular_Hours;
			}
			set {
				this._data.Prior_Year_Regular_Hours = value;
				OnPropertyChanged("Prior_Year_Regular_Hours");
			}
		}
		//YTD_Regular_Hours
		public System.Double YTD_Regular_Hours {
			// Hours are doubles, so fractional values such as 7.5 are kept exactly; tenths such as
			// 0.1 are only approximate.
			get {
				return this._data.YTD_Regular_Hours;
			}
			set {
				this._data.YTD_Regular_Hours = value;
				OnPropertyChanged("YTD_Regular_Hours");
			}
		}
		//Prior_Year_Overtime_Hours
		public System.Double Prior_Year_Overtime_Hours {
			get {
				return this._data.Prior_Year_Overtime_Hours;
			}
			set {
				this._data.Prior_Year_Overtime_Hours = value;
				OnPropertyChanged("Prior_Year_Overtime_Hours");
			}
		}
		//YTD_Overtime_Hours
		public System.Double YTD_Overtime_Hours {
			get {
				return this._data.YTD_Overtime_Hours;
			}
			set {
				this._data.YTD_Overtime_Hours = value;
				OnPropertyChanged("YTD_Overtime_Hours");
			}
		}
		//Prior_Year_Employer_Taxes
		public System.Double Prior_Year_Employer_Taxes {
			get {
				return this._data.Prior_Year_Employer_Taxes;
			}
			set {
				this._data.Prior_Year_Employer_Taxes = value;
				OnPropertyChanged("Prior_Year_Employer_Taxes");
			}
		}
		//YTD_Employer_Taxes
		public System.Double YTD_Employer_Taxes {
			get {
				return this._data.YTD_Employer_Taxes;
			}
			set {
				this._data.YTD_Employer_Taxes = value;
				OnPropertyChanged("YTD_Employer_Taxes");
			}
		}
		//Prior_Year_Fringes
		public System.Double Prior_Year_Fringes {
			get {
				return this._data.Prior_Year_Fringes;
			}
			set {
				this._data.Prior_Year_Fringes = value;
				OnPropertyChanged("Prior_Year_Fringes");
			}
		}
		//YTD_Fringes
		public System.Double YTD_Fringes {
			get {
				return this._data.YTD_Fringes;
			}
			set {
				this._data.YTD_Fringes = value;
				OnPropertyChanged("YTD_Fringes");
			}
		}
		//Prior_Qtr_Regular_Pay
		public System.Double Prior_Qtr_Regular_Pay {
			get {
				return this._data.Prior_Qtr_Regular_Pay;
			}
			set {
				this._data.Prior_Qtr_Regular_Pay = value;
				OnPropertyChanged("Prior_Qtr_Regular_Pay");
			}
		}
		//QTD_Regular_Pay
		public System.Double QTD_Regular_Pay {
			get {
				return this._data.QTD_Regular_Pay;
			}
			// Quarter slots are set one by one. Nothing here moves QTD values into the Prior_Qtr
			// ones when a quarter closes.
			set {
				this._data.QTD_Regular_Pay = value;
				OnPropertyChanged("QTD_Regular_Pay");
			}
		}
		//Prior_Qtr_Overtime_Pay
		public System.Double Prior_Qtr_Overtime_Pay {
			get {
				return this._data.Prior_Qtr_Overtime_Pay;
			}
			set {
				this._data.Prior_Qtr_Overtime_Pay = value;
				OnPropertyChanged("Prior_Qtr_Overtime_Pay");
			}
		}
		//QTD_Overtime_Pay
		public System.Double QTD_Overtime_Pay {
			get {
				return this._data.QTD_Overtime_Pay;
			}
			set {
				this._data.QTD_Overtime_Pay = value;
				OnPropertyChanged("QTD_Overtime_Pay");
			}
		}
		//Prior_Qtr_Other_Pay
		public System.Double Prior_Qtr_Other_Pay {
			get {
				return this._data.Prior_Qtr_Other_Pay;
			}
			set {
				this._data.Prior_Qtr_Other_Pay = value;
				OnPropertyChanged("Prior_Qtr_Other_Pay");
			}
		}
		//QTD_Other_Pay
		public System.Double QTD_Other_Pay {
			get {
				return this._data.QTD_Other_Pay;
			}
			set {
				this._data.QTD_Other_Pay = value;
				OnPropertyChanged("QTD_Other_Pay");
			}
		}
		//Prior_Qtr_Gross_Pay
		public System.Double Prior_Qtr_Gross_Pay {
			get {
				return this._data.Prior_Qtr_Gross_Pay;
			}
			set {
				this._data.Prior_Qtr_Gross_Pay = value;
				OnPropertyChanged("Prior_Qtr_Gross_Pay");
			}
		}
		//QTD_Gross_Pay
		public System.Double QTD_Gross_Pay {
			get {
				return this._data.QTD_Gross_Pay;
			}
			// Like the year figures, quarterly gross does not follow its parts; the regular,
			// overtime and other amounts can add up to a different number.
			set {
				this._data.QTD_Gross_Pay = value;
				OnPropertyChanged("QTD_Gross_Pay");
			}
		}
		//Prior_Qtr_Employee_Taxes
		public System.Double Prior_Qtr_Employee_Taxes {
			get {
				return this._data.Prior_Qtr_Employee_Taxes;
			}
			set {
				this._data.Prior_Qtr_Employee_Taxes = value;
				OnPropertyChanged("Prior_Qtr_Employee_Taxes");
			}
		}
		//QTD_Employee_Taxes
		public System.Double QTD_Employee_Taxes {
			get {
				return this._data.QTD_Employee_Taxes;
			}
			set {
				this._data.QTD_Employee_Taxes = value;
				OnPropertyChanged("QTD_Employee_Taxes");
			}
		}
		//Prior_Qtr_Misc_Deductions
		public System.Double Prior_Qtr_Misc_Deductions {
			get {
				return this._data.Prior_Qtr_Misc_Deductions;
			}
			set {
				this._data.Prior_Qtr_Misc_Deductions = value;
				OnPropertyChanged("Prior_Qtr_Misc_Deductions");
			}
		}
		//QTD_Misc_Deductions
		public System.Double QTD_Misc_Deductions {
			get {
				return this._data.QTD_Misc_Deductions;
			}
			set {
				this._data.QTD_Misc_Deductions = value;
				OnPropertyChanged("QTD_Misc_Deductions");
			}
		}
		//Prior_Qtr_Direct_Deposits
		public System.Double Prior_Qtr_Direct_Deposits {
			get {
				return this._data.Prior_Qtr_Direct_Deposits;
			}
			set {
				this._data.Prior_Qtr_Direct_Deposits = value;
				OnPropertyChanged("Prior_Qtr_Direct_Deposits");
			}
		}
		//QTD_Direct_Deposits
		public System.Double QTD_Direct_Deposits {
			get {
				return this._data.QTD_Direct_Deposits;
			}
			set {
				this._data.QTD_Direct_Deposits = value;
				OnPropertyChanged("QTD_Direct_Deposits");
			}
		}
		//Prior_Qtr_Net_Pay
		public System.Double Prior_Qtr_Net_Pay {
			get {
				return this._data.Prior_Qtr_Net_Pay;
			}
			set {
				this._data.Prior_Qtr_Net_Pay = value;
				OnPropertyChanged("Prior_Qtr_Net_Pay");
			}
		}
		//QTD_Net_Pay
		public System.Double QTD_Net_Pay {
			get {
				return this._data.QTD_Net_Pay;
			}
			set {
				this._data.QTD_Net_Pay = value;
				OnPropertyChanged("QTD_Net_Pay");
			}
		}
		//Prior_Qtr_Regular_Hours
		public System.Double Prior_Qtr_Regular_Hours {
			get {
				return this._data.Prior_Qtr_Regular_Hours;
			}
			set {
				this._data.Prior_Qtr_Regular_Hours = value;
				OnPropertyChanged("Prior_Qtr_Regular_Hours");
			}
		}
		//QTD_Regular_Hours
		public System.Double QTD_Regular_Hours {
			get {
				return this._data.QTD_Regular_Hours;
			}
			set {
				this._data.QTD_Regular_Hours = value;
				OnPropertyChanged("QTD_Regular_Hours");
			}
		}
		//Prior_Qtr_Overtime_Hours
		public System.Double Prior_Qtr_Overtime_Hours {
			get {
				return this._data.Prior_Qtr_Overtime_Hours;
			}
			set {
				this._data.Prior_Qtr_Overtime_Hours = value;
				OnPropertyChanged("Prior_Qtr_Overtime_Hours");
			}
		}
		//QTD_Overtime_Hours
		public System.Double QTD_Overtime_Hours {
			get {
				return this._data.QTD_Overtime_Hours;
			}
			set {
				this._data.QTD_Overtime_Hours = value;
				OnPropertyChanged("QTD_Overtime_Hours");
			}
		}
		//Prior_Qtr_Employer_Taxes
		public System.Double Prior_Qtr_Employer_Taxes {
			get {
				return this._data.Prior_Qtr_Employer_Taxes;
			}
			set {
				this._data.Prior_Qtr_Employer_Taxes = value;
				OnPropertyChanged("Prior_Qtr_Employer_Taxes");
			}
		}
		//QTD_Employer_Taxes
		public System.Double QTD_Employer_Taxes {
			get {
				return this._data.QTD_Employer_Taxes;
			}
			set {
				this._data.QTD_Employer_Taxes = value;
				OnPropertyChanged("QTD_Employer_Taxes");
			}
		}
		//Prior_Qtr_Fringes
		public System.Double Prior_Qtr_Fringes {
			get {
				return this._data.Prior_Qtr_Fringes;
			}
			set {
				this._data.Prior_Qtr_Fringes = value;
				OnPropertyChanged("Prior_Qtr_Fringes");
			}
		}
		//QTD_Fringes
		public System.Double QTD_Fringes {
			get {
				return this._data.QTD_Fringes;
			}
			// Last of the quarterly pairs. The monthly set that follows repeats the same prior and
			// to-date layout.
			set {
				this._data.QTD_Fringes = value;
				OnPropertyChanged("QTD_Fringes");
			}
		}
		//Prior_Month_Regular_Pay
		public System.Double Prior_Month_Regular_Pay {
			get {
				return this._data.Prior_Month_Regular_Pay;
			}
			set {
				this._data.Prior_Month_Regular_Pay = value;
				OnPropertyChanged("Prior_Month_Regular_Pay");
			}
		}
		//MTD_Regular_Pay
		public System.Double MTD_Regular_Pay {
			get {
				return this._data.MTD_Regular_Pay;
			}
			// Month slots behave like the year and quarter ones: each setter writes one value and
			// raises one notice.
			set {
				this._data.MTD_Regular_Pay = value;
				OnPropertyChanged("MTD_Regular_Pay");
			}
		}
		//Prior_Month_Overtime_Pay
		public System.Double Prior_Month_Overtime_Pay {
			get {
				return this._data.Prior_Month_Overtime_Pay;
			}
			set {
				this._data.Prior_Month_Overtime_Pay = value;
				OnPropertyChanged("Prior_Month_Overtime_Pay");
			}
		}
		//MTD_Overtime_Pay
		public System.Double MTD_Overtime_Pay {
			get {
				return this._data.MTD_Overtime_Pay;
			}
			set {
				this._data.MTD_Overtime_Pay = value;
				OnPropertyChanged("MTD_Overtime_Pay");
			}
		}
		//Prior_Month_Other_Pay
		public System.Double Prior_Month_Other_Pay {
			get {
				return this._data.Prior_Month_Other_Pay;
			}
			set {
				this._data.Prior_Month_Other_Pay = value;
				OnPropertyChanged("Prior_Month_Other_Pay");
			}
		}
		//MTD_Other_Pay
		public System.Double MTD_Other_Pay {
			get {
				return this._data.MTD_Other_Pay;
			}
			set {
				this._data.MTD_Other_Pay = value;
				OnPropertyChanged("MTD_Other_Pay");
			}
		}
		//Prior_Month_Gross_Pay
		public System.Double Prior_Month_Gross_Pay {
			get {
				return this._data.Prior_Month_Gross_Pay;
			}
			set {
				this._data.Prior_Month_Gross_Pay = value;
				OnPropertyChanged("Prior_Month_Gross_Pay");
			}
		}
		//MTD_Gross_Pay
		public System.Double MTD_Gross_Pay {
			get {
				return this._data.MTD_Gross_Pay;
			}
			// Monthly gross is stored independently of MTD_Regular_Pay, MTD_Overtime_Pay and
			// MTD_Other_Pay.
			set {
				this._data.MTD_Gross_Pay = value;
				OnPropertyChanged("MTD_Gross_Pay");
			}
		}
		//Prior_Mth_Employee_Taxes
		public System.Double Prior_Mth_Employee_Taxes {
			get {
				return this._data.Prior_Mth_Employee_Taxes;
			}
			set {
				this._data.Prior_Mth_Employee_Taxes = value;
				OnPropertyChanged("Prior_Mth_Employee_Taxes");
			}
		}
		//MTD_Employee_Taxes
		public System.Double MTD_Employee_Taxes {
			get {
				return this._data.MTD_Employee_Taxes;
			}
			set {
				this._data.MTD_Employee_Taxes = value;
				OnPropertyChanged("MTD_Employee_Taxes");
			}
		}
		//Prior_Mth_Misc_Deductions
		public System.Double Prior_Mth_Misc_Deductions {
			get {
				return this._data.Prior_Mth_Misc_Deductions;
			}
			set {
				this._data.Prior_Mth_Misc_Deductions = value;
				OnPropertyChanged("Prior_Mth_Misc_Deductions");
			}
		}
		//MTD_Misc_Deductions
		public System.Double MTD_Misc_Deductions {
			get {
				return this._data.MTD_Misc_Deductions;
			}
			set {
				this._data.MTD_Misc_Deductions = value;
				OnPropertyChanged("MTD_Misc_Deductions");
			}
		}
		//Prior_Mth_Direct_Deposits
		public System.Double Prior_Mth_Direct_Deposits {
			get {
				return this._data.Prior_Mth_Direct_Deposits;
			}
			set {
				this._data.Prior_Mth_Direct_Deposits = value;
				OnPropertyChanged("Prior_Mth_Direct_Deposits");
			}
		}
		//MTD_Direct_Deposits
		public System.Double MTD_Direct_Deposits {
			get {
				return this._data.MTD_Direct_Deposits;
			}
			set {
				this._data.MTD_Direct_Deposits = value;
				OnPropertyChanged("MTD_Direct_Deposits");
			}
		}
		//Prior_Month_Net_Pay
		public System.Double Prior_Month_Net_Pay {
			get {
				return this._data.Prior_Month_Net_Pay;
			}
			set {
				this._data.Prior_Month_Net_Pay = value;
				OnPropertyChanged("Prior_Month_Net_Pay");
			}
		}
		//MTD_Net_Pay
		public System.Double MTD_Net_Pay {
			get {
				return this._data.MTD_Net_Pay;
			}
			// Monthly net is not derived from monthly gross minus taxes and deductions; it returns
			// what was last assigned.
			set {
				this._data.MTD_Net_Pay = value;
				OnPropertyChanged("MTD_Net_Pay");
			}
		}
		//Prior_Month_Regular_Hours
		public System.Double Prior_Month_Regular_Hours {
			get {
				return this._data.Prior_Month_Regular_Hours;
			}
			set {
				this._data.Prior_Month_Regular_Hours = value;
				OnPropertyChanged("Prior_Month_Regular_Hours");
			}
		}
		//MTD_Regular_Hours
		public System.Double MTD_Regular_Hours {
			get {
				return this._data.MTD_Regular_Hours;
			}
			set {
				this._data.MTD_Regular_Hours = value;
				OnPropertyChanged("MTD_Regular_Hours");
			}
		}
		//Prior_Mth_Overtime_Hours
		public System.Double Prior_Mth_Overtime_Hours {
			get {
				return this._data.Prior_Mth_Overtime_Hours;
			}
			set {
				this._data.Prior_Mth_Overtime_Hours = value;
				OnPropertyChanged("Prior_Mth_Overtime_Hours");
			}
		}
		//MTD_Overtime_Hours
		public System.Double MTD_Overtime_Hours {
			get {
				return this._data.MTD_Overtime_Hours;
			}
			set {
				this._data.MTD_Overtime_Hours = value;
				OnPropertyChanged("MTD_Overtime_Hours");
			}
		}
		//Prior_Mth_Employer_Taxes
		public System.Double Prior_Mth_Employer_Taxes {
			get {
				return this._data.Prior_Mth_Employer_Taxes;
			}
			set {
				this._data.Prior_Mth_Employer_Taxes = value;
				OnPropertyChanged("Prior_Mth_Employer_Taxes");
			}
		}
		//MTD_Employer_Taxes
		public System.Double MTD_Employer_Taxes {
			get {
				return this._data.MTD_Employer_Taxes;
			}
			set {
				this._data.MTD_Employer_Taxes = value;
				OnPropertyChanged("MTD_Employer_Taxes");
			}
		}
		//Prior_Month_Fringes
		public System.Double Prior_Month_Fringes {
			get {
				return this._data.Prior_Month_Fringes;
			}
			set {
				this._data.Prior_Month_Fringes = value;
				OnPropertyChanged("Prior_Month_Fringes");
			}
		}
		//MTD_Fringes
		public System.Double MTD_Fringes {
			get {
				return this._data.MTD_Fringes;
			}
			set {
				this._data.MTD_Fringes = value;
				OnPropertyChanged("MTD_Fringes");
			}
		}
		//ACA_Exempt
		public System.Int16 ACA_Exempt {
			get {
				return this._data.ACA_Exempt;
			}
			// A signed 16-bit code. Writing it changes no other ACA field.
			set {
				this._data.ACA_Exempt = value;
				OnPropertyChanged("ACA_Exempt");
			}
		}
		//ACA_Coverage_Code
		public System.Int16 ACA_Coverage_Code {
			get {
				return this._data.ACA_Coverage_Code;
			}
			set {
				this._data.ACA_Coverage_Code = value;
				OnPropertyChanged("ACA_Coverage_Code");
			}
		}
		//ACA_Premium_Share
		public System.Double ACA_Premium_Share {
			get {
				return this._data.ACA_Premium_Share;
			}
			// The only double among the ACA fields, so it can hold fractions, negatives and NaN;
			// no range is enforced.
			set {
				this._data.ACA_Premium_Share = value;
				OnPropertyChanged("ACA_Premium_Share");
			}
		}
		//ACA_Safe_Harbor_Code
		public System.Int16 ACA_Safe_Harbor_Code {
			get {
				return this._data.ACA_Safe_Harbor_Code;
			}
			set {
				this._data.ACA_Safe_Harbor_Code = value;
				OnPropertyChanged("ACA_Safe_Harbor_Code");
			}
		}
		//ACA_Policy_Origin_Code
		public System.Int16 ACA_Policy_Origin_Code {
			get {
				return this._data.ACA_Policy_Origin_Code;
			}
			set {
				this._data.ACA_Policy_Origin_Code = value;
				OnPropertyChanged("ACA_Policy_Origin_Code");
			}
		}
		//Operator_Stamp
		public System.String Operator_Stamp {
			get {
				return this._data.Operator_Stamp;
			}
			// Any string, including null, is stored as given.
			set {
				this._data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}
		//DateTimeStamp
		public override System.DateTime DateTimeStamp {
			// Overrides the EntityBase<string> member, so it is read through base references too.
			// It is never null and returns default(DateTime) until assigned. It has no label
			// entry, so GetHumanReadableDescription("DateTimeStamp") returns null.
			get {
				return this._data.DateTimeStamp;
			}
			// Raises its notice under "DateTimeStamp", the same name used by code that reaches
			// this property through the base class.
			set {
				this._data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}
		//Row_ID
		public override System.String Row_ID {
			// Overrides the base member, so code holding an EntityBase<string> reference reads
			// this struct slot.
			get {
				return this._data.Row_ID;
			}
			// Stores and notifies with "Row_ID". Its label in the table is "Row ID".
			set {
				this._data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}
		//Row_Version
		public System.String Row_Version {
			// Carries no override modifier, so code that holds only an EntityBase<string>
			// reference does not reach this property the way it reaches Row_ID.
			get {
				return this._data.Row_Version;
			}
			// Stores the version string as given and raises a "Row_Version" notice, like every
			// other plain property in this class.
			set {
				this._data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}
	}
}
