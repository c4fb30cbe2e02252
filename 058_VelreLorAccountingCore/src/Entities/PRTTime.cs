using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Entity: internal_use_or_reserved_for_future_expansion
	/// </summary>
	public class PRTTime : EntityBase<PRTTimeKey>
	{
		/// <summary>
		/// Backing store for every property; a struct field inside the entity, so the values live
		/// in the entity object itself and each property reads and writes one field here.
		/// </summary>
		private struct PRTTimeData
		{
			internal string Employee;
			internal DateTime? Period_End_Date;
			internal short Check_Sequence;
			internal uint Run_Number;
			internal uint Sequence;
			internal string Job;
			internal string Extra;
			internal string JC_Cost_Code;
			internal string JC_Category;
			internal string Equipment;
			internal string EQ_Cost_Code;
			internal string Union_ID;
			internal string Union_Local;
			internal string Union_Class;
			internal string WC_Code;
			internal string WC_State;
			internal string Department;
			internal string Not_Used;
			internal string Misc_1;
			internal string Misc_2;
			internal string Expense_Account;
			internal string Not_Used_1;
			internal string State;
			internal string Local;
			internal DateTime? Date;
			internal string Pay_ID;
			internal string Description;
			internal DateTime? Start;
			internal DateTime? End;
			internal string Shift;
			internal Double Units;
			internal Double Rate;
			internal Double Amount;
			internal Double Employer_Taxes;
			internal Double Fringes;
			internal Double Cash_Fringes;
			internal short Pay_Type;
			internal Boolean Certified;
			internal string Certified_Class;
			internal DateTime? Accounting_Date;
			internal Boolean JC_Update_Flag;
			internal Boolean GL_Update_Flag;
			internal Boolean EQ_Update_Flag;
			internal Boolean BL_Update_Flag;
			internal UInt32 WIP_ID;
			internal string Appl_of_Origin;
			internal short Source;
			internal string Batch;
			internal Double SM_Work_Order;
			internal Double SM_Time_Tran_ID;
			internal string App_of_Origin_Batch;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal Double Auto_Revenue_Code_Sequence;
			internal Boolean Replaced__Do_Not_Display;
			internal string Row_ID;
			internal string Row_Version;
		}

		/// <summary>
		/// Never null as a struct; until set, strings are null, numbers are zero, nullable dates
		/// are null and DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private PRTTimeData _data;

		/// <summary>
		/// Primary Key of the entity
		/// </summary>
		public override PRTTimeKey PrimaryKey
		{
			// Builds a new key object on each read, so changing the returned key does not change
			// this entity; assign PrimaryKey or the five properties instead.
			get { return new PRTTimeKey { Employee = Employee, Period_End_Date = Period_End_Date, Check_Sequence = Check_Sequence, Run_Number = Run_Number, Sequence = Sequence }; }
			// Copies the five key parts one by one, so each part raises its own change notice
			// before the one for PrimaryKey; a null value throws NullReferenceException before any
			// field changes.
			set
			{
				this.Employee = value.Employee;
				this.Period_End_Date = value.Period_End_Date;
				this.Check_Sequence = value.Check_Sequence;
				this.Run_Number = value.Run_Number;
				this.Sequence = value.Sequence;
				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// Maps property names to display text; lookups are case-sensitive and shared by all
		/// instances. Being public and readonly, the reference is fixed but entries can still be
		/// added or changed by any caller.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string> { { "Employee", "Employee" }, { "Period_End_Date", "Period End Date" }, { "Check_Sequence", "Check Sequence" }, { "Run_Number", "Run Number" }, { "Sequence", "Sequence" }, { "Job", "Job" }, { "Extra", "Extra" }, { "JC_Cost_Code", "JC Cost Code" }, { "JC_Category", "JC Category" }, { "Equipment", "Equipment" }, { "EQ_Cost_Code", "EQ Cost Code" }, { "Union_ID", "Union ID" }, { "Union_Local", "Union Local" }, { "Union_Class", "Union Class" }, { "WC_Code", "WC Code" }, { "WC_State", "WC State" }, { "Department", "Department" }, { "Not_Used", "Not Used" }, { "Misc_1", "Misc 1" }, { "Misc_2", "Misc 2" }, { "Expense_Account", "Expense Account" }, { "Not_Used_1", "Not Used 1" }, { "State", "State" }, { "Local", "Local" }, { "Date", "Date" }, { "Pay_ID", "Pay ID" }, { "Description", "Description" }, { "Start", "Start" }, { "End", "End" }, { "Shift", "Shift" }, { "Units", "Units" }, { "Rate", "Rate" }, { "Amount", "Amount" }, { "Employer_Taxes", "Employer Taxes" }, { "Fringes", "Fringes" }, { "Cash_Fringes", "Cash Fringes" }, { "Pay_Type", "Pay Type" }, { "Certified", "Certified" }, { "Certified_Class", "Certified Class" }, { "Accounting_Date", "Accounting Date" }, { "JC_Update_Flag", "JC Update Flag" }, { "GL_Update_Flag", "GL Update Flag" }, { "EQ_Update_Flag", "EQ Update Flag" }, { "BL_Update_Flag", "BL Update Flag" }, { "WIP_ID", "WIP ID" }, { "Appl_of_Origin", "Appl of Origin" }, { "Source", "Source" }, { "Batch", "Batch" }, { "SM_Work_Order", "SM Work Order" }, { "SM_Time_Tran_ID", "SM Time Tran ID" }, { "App_of_Origin_Batch", "App of Origin Batch" }, { "Operator_Stamp", "Operator Stamp" }, { "Auto_Revenue_Code_Sequence", "Auto Revenue Code Sequenc" }, { "Replaced__Do_Not_Display", "Replaced - Do Not Display" }, { "Row_ID", "Row ID" }, { "Row_Version", "Row Version" } };

		/// <summary>
		/// Returns the human readable description for a property
		/// </summary>
		/// <param name="propertyName">The property's name to get the description for, it is recommended to pass in using nameof()</param>
		/// <returns></returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// Checked before the lookup because Dictionary.TryGetValue throws on a null key.
			if(propertyName == null) throw new ArgumentNullException("propertyName");
			string propertyDescription;
			// A name with no entry leaves propertyDescription null, so callers get null rather
			// than an exception.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);
			return propertyDescription;
		}

		/// <summary>
		/// identifies the time record to a pay period
		///Mapped to '<see cref="Employee"/>' with column 'Employee'
		/// </summary>
		public string Employee
		{
			get { return _data.Employee; }
			set
			{
				_data.Employee = value;
				OnPropertyChanged("Employee");
			}
		}

		/// <summary>
		/// ID that identifies time logs grouped together for one payroll run
		///Mapped to '<see cref="Period_End_Date"/>' with column 'Period_End_Date'
		/// </summary>
		public DateTime? Period_End_Date
		{
			// Nullable, so a key may carry a null period end date; the key type does not reject
			// it.
			get { return _data.Period_End_Date; }
			set
			{
				_data.Period_End_Date = value;
				OnPropertyChanged("Period_End_Date");
			}
		}

		/// <summary>
		/// ID that identifies the order in which a check is processed
		///Mapped to '<see cref="Check_Sequence"/>' with column 'Check_Sequence'
		/// </summary>
		public short Check_Sequence
		{
			// A short, so values range from -32768 to 32767.
			get { return _data.Check_Sequence; }
			set
			{
				_data.Check_Sequence = value;
				OnPropertyChanged("Check_Sequence");
			}
		}

		/// <summary>
		/// ID that identifies the different pay run sessions in a pay period
		///Mapped to '<see cref="Run_Number"/>' with column 'Run_Number'
		/// </summary>
		public uint Run_Number
		{
			// Unsigned, so negative run numbers cannot be stored; the range is 0 to 4294967295.
			get { return _data.Run_Number; }
			set
			{
				_data.Run_Number = value;
				OnPropertyChanged("Run_Number");
			}
		}

		/// <summary>
		/// ID that identifies a time record
		///Mapped to '<see cref="Sequence"/>' with column 'Sequence'
		/// </summary>
		public uint Sequence
		{
			get { return _data.Sequence; }
			set
			{
				_data.Sequence = value;
				OnPropertyChanged("Sequence");
			}
		}

		/// <summary>
		/// ID of a job
		///Mapped to '<see cref="Job"/>' with column 'Job'
		/// </summary>
		public string Job
		{
			get { return _data.Job; }
			set
			{
				_data.Job = value;
				OnPropertyChanged("Job");
			}
		}

		/// <summary>
		/// ID of an addendum to a job
		///Mapped to '<see cref="Extra"/>' with column 'Extra'
		/// </summary>
		public string Extra
		{
			get { return _data.Extra; }
			set
			{
				_data.Extra = value;
				OnPropertyChanged("Extra");
			}
		}

		/// <summary>
		/// The job cost code
		///Mapped to '<see cref="JC_Cost_Code"/>' with column 'JC_Cost_Code'
		/// </summary>
		public string JC_Cost_Code
		{
			get { return _data.JC_Cost_Code; }
			set
			{
				_data.JC_Cost_Code = value;
				OnPropertyChanged("JC_Cost_Code");
			}
		}

		/// <summary>
		/// The job cost category
		///Mapped to '<see cref="JC_Category"/>' with column 'JC_Category'
		/// </summary>
		public string JC_Category
		{
			get { return _data.JC_Category; }
			set
			{
				_data.JC_Category = value;
				OnPropertyChanged("JC_Category");
			}
		}

		/// <summary>
		/// ID of equipment
		///Mapped to '<see cref="Equipment"/>' with column 'Equipment'
		/// </summary>
		public string Equipment
		{
			get { return _data.Equipment; }
			set
			{
				_data.Equipment = value;
				OnPropertyChanged("Equipment");
			}
		}

		/// <summary>
		/// The equipment cost code
		///Mapped to '<see cref="EQ_Cost_Code"/>' with column 'EQ_Cost_Code'
		/// </summary>
		public string EQ_Cost_Code
		{
			get { return _data.EQ_Cost_Code; }
			set
			{
				_data.EQ_Cost_Code = value;
				OnPropertyChanged("EQ_Cost_Code");
			}
		}

		/// <summary>
		/// The code for the union that an employee belongs to
		///Mapped to '<see cref="Union_ID"/>' with column 'Union_ID'
		/// </summary>
		public string Union_ID
		{
			get { return _data.Union_ID; }
			set
			{
				_data.Union_ID = value;
				OnPropertyChanged("Union_ID");
			}
		}

		/// <summary>
		/// The local number to which an employee belongs
		///Mapped to '<see cref="Union_Local"/>' with column 'Union_Local'
		/// </summary>
		public string Union_Local
		{
			get { return _data.Union_Local; }
			set
			{
				_data.Union_Local = value;
				OnPropertyChanged("Union_Local");
			}
		}

		/// <summary>
		/// The class to which an employee belongs
		///Mapped to '<see cref="Union_Class"/>' with column 'Union_Class'
		/// </summary>
		public string Union_Class
		{
			get { return _data.Union_Class; }
			set
			{
				_data.Union_Class = value;
				OnPropertyChanged("Union_Class");
			}
		}

		/// <summary>
		/// The Worker's Compensation code
		///Mapped to '<see cref="WC_Code"/>' with column 'WC_Code'
		/// </summary>
		public string WC_Code
		{
			get { return _data.WC_Code; }
			set
			{
				_data.WC_Code = value;
				OnPropertyChanged("WC_Code");
			}
		}

		/// <summary>
		/// The state applicable to the Worker's Compensation code
		///Mapped to '<see cref="WC_State"/>' with column 'WC_State'
		/// </summary>
		public string WC_State
		{
			get { return _data.WC_State; }
			set
			{
				_data.WC_State = value;
				OnPropertyChanged("WC_State");
			}
		}

		/// <summary>
		/// The department code from General Ledger
		///Mapped to '<see cref="Department"/>' with column 'Department'
		/// </summary>
		public string Department
		{
			get { return _data.Department; }
			set
			{
				_data.Department = value;
				OnPropertyChanged("Department");
			}
		}

		/// <summary>
		/// This field is not used at this time
		///Mapped to '<see cref="Not_Used"/>' with column 'Not_Used'
		/// </summary>
		public string Not_Used
		{
			get { return _data.Not_Used; }
			set
			{
				_data.Not_Used = value;
				OnPropertyChanged("Not_Used");
			}
		}

		/// <summary>
		/// A user-defined code
		///Mapped to '<see cref="Misc_1"/>' with column 'Misc_1'
		/// </summary>
		public string Misc_1
		{
			get { return _data.Misc_1; }
			set
			{
				_data.Misc_1 = value;
				OnPropertyChanged("Misc_1");
			}
		}

		/// <summary>
		/// A user-defined code
		///Mapped to '<see cref="Misc_2"/>' with column 'Misc_2'
		/// </summary>
		public string Misc_2
		{
			get { return _data.Misc_2; }
			set
			{
				_data.Misc_2 = value;
				OnPropertyChanged("Misc_2");
			}
		}

		/// <summary>
		/// A general ledger code that identifies the account associated with the pay code used
		///Mapped to '<see cref="Expense_Account"/>' with column 'Expense_Account'
		/// </summary>
		public string Expense_Account
		{
			get { return _data.Expense_Account; }
			set
			{
				_data.Expense_Account = value;
				OnPropertyChanged("Expense_Account");
			}
		}

		/// <summary>
		/// This field is not used at this time
		///Mapped to '<see cref="Not_Used_1"/>' with column 'Not_Used_1'
		/// </summary>
		public string Not_Used_1
		{
			get { return _data.Not_Used_1; }
			set
			{
				_data.Not_Used_1 = value;
				OnPropertyChanged("Not_Used_1");
			}
		}

		/// <summary>
		/// The state code
		///Mapped to '<see cref="State"/>' with column 'State'
		/// </summary>
		public string State
		{
			get { return _data.State; }
			set
			{
				_data.State = value;
				OnPropertyChanged("State");
			}
		}

		/// <summary>
		/// The local code
		///Mapped to '<see cref="Local"/>' with column 'Local'
		/// </summary>
		public string Local
		{
			get { return _data.Local; }
			set
			{
				_data.Local = value;
				OnPropertyChanged("Local");
			}
		}

		/// <summary>
		/// The date of the time record
		///Mapped to '<see cref="Date"/>' with column 'Date'
		/// </summary>
		public DateTime? Date
		{
			get { return _data.Date; }
			set
			{
				_data.Date = value;
				OnPropertyChanged("Date");
			}
		}

		/// <summary>
		/// ID of the pay code associated with the time record
		///Mapped to '<see cref="Pay_ID"/>' with column 'Pay_ID'
		/// </summary>
		public string Pay_ID
		{
			get { return _data.Pay_ID; }
			set
			{
				_data.Pay_ID = value;
				OnPropertyChanged("Pay_ID");
			}
		}

		/// <summary>
		/// Stores a description of the time record
		///Mapped to '<see cref="Description"/>' with column 'Description'
		/// </summary>
		public string Description
		{
			get { return _data.Description; }
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}

		/// <summary>
		/// The start time of the time record
		///Mapped to '<see cref="Start"/>' with column 'Start'
		/// </summary>
		public DateTime? Start
		{
			get { return _data.Start; }
			set
			{
				_data.Start = value;
				OnPropertyChanged("Start");
			}
		}

		/// <summary>
		/// The end time of the time record
		///Mapped to '<see cref="End"/>' with column 'End'
		/// </summary>
		public DateTime? End
		{
			get { return _data.End; }
			set
			{
				_data.End = value;
				OnPropertyChanged("End");
			}
		}

		/// <summary>
		/// The shift worked
		///Mapped to '<see cref="Shift"/>' with column 'Shift'
		/// </summary>
		public string Shift
		{
			get { return _data.Shift; }
			set
			{
				_data.Shift = value;
				OnPropertyChanged("Shift");
			}
		}

		/// <summary>
		/// The number of hours worked
		///Mapped to '<see cref="Units"/>' with column 'Units'
		/// </summary>
		public Double Units
		{
			// Stored as double, so totals summed from many entries may show binary rounding such
			// as 0.1 + 0.2 giving 0.30000000000000004.
			get { return _data.Units; }
			set
			{
				_data.Units = value;
				OnPropertyChanged("Units");
			}
		}

		/// <summary>
		/// The rate of pay
		///Mapped to '<see cref="Rate"/>' with column 'Rate'
		/// </summary>
		public Double Rate
		{
			get { return _data.Rate; }
			set
			{
				_data.Rate = value;
				OnPropertyChanged("Rate");
			}
		}

		/// <summary>
		/// The amount
		///Mapped to '<see cref="Amount"/>' with column 'Amount'
		/// </summary>
		public Double Amount
		{
			// Not derived from Units and Rate here; setting Units or Rate leaves Amount unchanged.
			get { return _data.Amount; }
			set
			{
				_data.Amount = value;
				OnPropertyChanged("Amount");
			}
		}

		/// <summary>
		/// The employer taxes
		///Mapped to '<see cref="Employer_Taxes"/>' with column 'Employer_Taxes'
		/// </summary>
		public Double Employer_Taxes
		{
			get { return _data.Employer_Taxes; }
			set
			{
				_data.Employer_Taxes = value;
				OnPropertyChanged("Employer_Taxes");
			}
		}

		/// <summary>
		/// The fringes
		///Mapped to '<see cref="Fringes"/>' with column 'Fringes'
		/// </summary>
		public Double Fringes
		{
			get { return _data.Fringes; }
			set
			{
				_data.Fringes = value;
				OnPropertyChanged("Fringes");
			}
		}

		/// <summary>
		/// Additional earnings which are paid as fringes or taxes, but are added as earnings to the vouchers
		///Mapped to '<see cref="Cash_Fringes"/>' with column 'Cash_Fringes'
		/// </summary>
		public Double Cash_Fringes
		{
			get { return _data.Cash_Fringes; }
			set
			{
				_data.Cash_Fringes = value;
				OnPropertyChanged("Cash_Fringes");
			}
		}

		/// <summary>
		/// The pay type
		///Mapped to '<see cref="Pay_Type"/>' with column 'Pay_Type'
		/// </summary>
		public short Pay_Type
		{
			get { return _data.Pay_Type; }
			set
			{
				_data.Pay_Type = value;
				OnPropertyChanged("Pay_Type");
			}
		}

		/// <summary>
		/// Flag indicating if certified payroll information will be reported
		///Mapped to '<see cref="Certified"/>' with column 'Certified'
		/// </summary>
		public Boolean Certified
		{
			get { return _data.Certified; }
			set
			{
				_data.Certified = value;
				OnPropertyChanged("Certified");
			}
		}

		/// <summary>
		/// The certification class
		///Mapped to '<see cref="Certified_Class"/>' with column 'Certified_Class'
		/// </summary>
		public string Certified_Class
		{
			get { return _data.Certified_Class; }
			set
			{
				_data.Certified_Class = value;
				OnPropertyChanged("Certified_Class");
			}
		}

		/// <summary>
		/// The time period specified by an organization's fiscal calendar in which the time record is posted to general ledger and job cost as a voucher
		///Mapped to '<see cref="Accounting_Date"/>' with column 'Accounting_Date'
		/// </summary>
		public DateTime? Accounting_Date
		{
			get { return _data.Accounting_Date; }
			set
			{
				_data.Accounting_Date = value;
				OnPropertyChanged("Accounting_Date");
			}
		}

		/// <summary>
		/// Flag indicating if the time records are to be exported to job cost
		///Mapped to '<see cref="JC_Update_Flag"/>' with column 'JC_Update_Flag'
		/// </summary>
		public Boolean JC_Update_Flag
		{
			get { return _data.JC_Update_Flag; }
			set
			{
				_data.JC_Update_Flag = value;
				OnPropertyChanged("JC_Update_Flag");
			}
		}

		/// <summary>
		/// Flag indicating if the time records are to be exported to general ledger
		///Mapped to '<see cref="GL_Update_Flag"/>' with column 'GL_Update_Flag'
		/// </summary>
		public Boolean GL_Update_Flag
		{
			get { return _data.GL_Update_Flag; }
			set
			{
				_data.GL_Update_Flag = value;
				OnPropertyChanged("GL_Update_Flag");
			}
		}

		/// <summary>
		/// Flag indicating if the time records are to be exported to equipment
		///Mapped to '<see cref="EQ_Update_Flag"/>' with column 'EQ_Update_Flag'
		/// </summary>
		public Boolean EQ_Update_Flag
		{
			get { return _data.EQ_Update_Flag; }
			set
			{
				_data.EQ_Update_Flag = value;
				OnPropertyChanged("EQ_Update_Flag");
			}
		}

		/// <summary>
		/// Flag indicating if the time records are to be exported to billing
		///Mapped to '<see cref="BL_Update_Flag"/>' with column 'BL_Update_Flag'
		/// </summary>
		public Boolean BL_Update_Flag
		{
			get { return _data.BL_Update_Flag; }
			set
			{
				_data.BL_Update_Flag = value;
				OnPropertyChanged("BL_Update_Flag");
			}
		}

		/// <summary>
		/// ID that identifies a wip transaction which updates job ledger
		///Mapped to '<see cref="WIP_ID"/>' with column 'WIP_ID'
		/// </summary>
		public UInt32 WIP_ID
		{
			get { return _data.WIP_ID; }
			set
			{
				_data.WIP_ID = value;
				OnPropertyChanged("WIP_ID");
			}
		}

		/// <summary>
		/// Stores the source that created the time record
		///Mapped to '<see cref="Appl_of_Origin"/>' with column 'Appl_of_Origin'
		/// </summary>
		public string Appl_of_Origin
		{
			get { return _data.Appl_of_Origin; }
			set
			{
				_data.Appl_of_Origin = value;
				OnPropertyChanged("Appl_of_Origin");
			}
		}

		/// <summary>
		/// code indicating how the transaction was created
		///Mapped to '<see cref="Source"/>' with column 'Source'
		/// </summary>
		public short Source
		{
			get { return _data.Source; }
			set
			{
				_data.Source = value;
				OnPropertyChanged("Source");
			}
		}

		/// <summary>
		/// Tracks the interface batch ID of the source that created the time record
		///Mapped to '<see cref="Batch"/>' with column 'Batch'
		/// </summary>
		public string Batch
		{
			get { return _data.Batch; }
			set
			{
				_data.Batch = value;
				OnPropertyChanged("Batch");
			}
		}

		/// <summary>
		/// Stores the work order ID of the service ticket that created the sequence record
		///Mapped to '<see cref="SM_Work_Order"/>' with column 'SM_Work_Order'
		/// </summary>
		public Double SM_Work_Order
		{
			// A work order ID held as double; whole numbers up to 2^53 are exact, larger IDs may
			// lose digits.
			get { return _data.SM_Work_Order; }
			set
			{
				_data.SM_Work_Order = value;
				OnPropertyChanged("SM_Work_Order");
			}
		}

		/// <summary>
		/// Stores the service ticket id for the sequence record
		///Mapped to '<see cref="SM_Time_Tran_ID"/>' with column 'SM_Time_Tran_ID'
		/// </summary>
		public Double SM_Time_Tran_ID
		{
			get { return _data.SM_Time_Tran_ID; }
			set
			{
				_data.SM_Time_Tran_ID = value;
				OnPropertyChanged("SM_Time_Tran_ID");
			}
		}

		/// <summary>
		/// Tracks the time record's origination batch ID in a consolidated payroll environment
		///Mapped to '<see cref="App_of_Origin_Batch"/>' with column 'App_of_Origin_Batch'
		/// </summary>
		public string App_of_Origin_Batch
		{
			get { return _data.App_of_Origin_Batch; }
			set
			{
				_data.App_of_Origin_Batch = value;
				OnPropertyChanged("App_of_Origin_Batch");
			}
		}

		/// <summary>
		/// The operator id that entered or made the last change to the record
		///Mapped to '<see cref="Operator_Stamp"/>' with column 'Operator_Stamp'
		/// </summary>
		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// Date and time the record was initially created
		///Mapped to '<see cref="DateTimeStamp"/>' with column 'CRE_DateTimeStamp'
		/// </summary>
		public override DateTime DateTimeStamp
		{
			// Overrides the base member and reads this entity's own field, so the base
			// implementation is never consulted.
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Tracks the auto cost code revenue rule record
		///Mapped to '<see cref="Auto_Revenue_Code_Sequence"/>' with column 'Auto_Revenue_Code_Sequence'
		/// </summary>
		public Double Auto_Revenue_Code_Sequence
		{
			get { return _data.Auto_Revenue_Code_Sequence; }
			set
			{
				_data.Auto_Revenue_Code_Sequence = value;
				OnPropertyChanged("Auto_Revenue_Code_Sequence");
			}
		}

		/// <summary>
		/// A record that has been replaced by an auto accrual
		///Mapped to '<see cref="Replaced__Do_Not_Display"/>' with column 'Replaced__Do_Not_Display'
		/// </summary>
		public Boolean Replaced__Do_Not_Display
		{
			get { return _data.Replaced__Do_Not_Display; }
			set
			{
				_data.Replaced__Do_Not_Display = value;
				OnPropertyChanged("Replaced__Do_Not_Display");
			}
		}

		/// <summary>
		/// unique ID of the record
		///Mapped to '<see cref="Row_ID"/>' with column 'CRE_RowID'
		/// </summary>
		public override string Row_ID
		{
			// Overrides the base member; the value lives only in this entity's data struct.
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// current version of the record
		///Mapped to '<see cref="Row_Version"/>' with column 'Row_Version'
		/// </summary>
		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}
	}
}
