/*
 * Represents one payroll check record. PRTCheckKey carries the three values that identify a check,
 * and PRTCheck holds the employee, period, hours, pay amounts, taxes, dates and run numbers in a
 * private struct. Each property reads its struct field and, on set, stores the value and then
 * calls OnPropertyChanged with its own name. PrimaryKey is built from and written back to the
 * Employee, Period_End_Date and Check_Sequence properties, and a static table maps property names
 * to spaced labels. No setter recalculates any other field, so totals such as Gross_Pay or Net_Pay
 * stay as last assigned.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
   /// <summary>
   /// Composite key of employee, period end date and check sequence. It keeps reference equality,
   /// so two keys with the same three values are not Equal.
   /// </summary>
   public class PRTCheckKey
    {
        public string Employee { get; set; }
        /// <summary>
        /// Nullable, so a key may carry no period end date at all.
        /// </summary>
        public DateTime? Period_End_Date { get; set; }
        public Int16 Check_Sequence { get; set; }
    }

   public class PRTCheck : EntityBase<PRTCheckKey>
    {
 #region Properties              
        #region Fields
        PRTCheckData _data;
        #endregion
        /// <summary>
        /// Computed from three properties; the entity has no separate key field.
        /// </summary>
        public override PRTCheckKey PrimaryKey
        {
            get
            {
                // A fresh key is made on each read, so editing it leaves the entity unchanged.
                return new PRTCheckKey()
                {
                Employee = this.Employee,
                Period_End_Date = this.Period_End_Date,
                Check_Sequence = this.Check_Sequence
                };
            }
            set
            {
                // Each assignment goes through a property, so OnPropertyChanged is called four
                // times in order: Employee, Period_End_Date, Check_Sequence, then PrimaryKey. Code
                // reacting to the first call sees a mix of new and old key parts. A null key
                // throws on this first line, before any part is written.
                this.Employee = value.Employee;
                this.Period_End_Date = value.Period_End_Date;
                this.Check_Sequence = value.Check_Sequence;
                OnPropertyChanged("PrimaryKey");
            }
        }
        #region PropertyDescriptionMappingDictionary
        /// <summary>
        /// Maps 48 property names to labels, mostly by turning underscores into spaces; for
        /// example, DD_Sent_to_CM gives DD Sent to CM. A name with no entry, such as DateTimeStamp,
        /// gets null from the lookup below. Add is called once per pair, so a repeated key would
        /// throw when the class is first initialised.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<string,string> PropertyDescriptionMappingDictionary = new Dictionary<string,string>() { 
         { "Employee","Employee"  }
         , { "Period_End_Date","Period End Date"  }
         , { "Check_Sequence","Check Sequence"  }
         , { "Period_Begin_Date","Period Begin Date"  }
         , { "Days","Days"  }
         , { "Weeks","Weeks"  }
         , { "Regular_Hours","Regular Hours"  }
         , { "Regular_Pay","Regular Pay"  }
         , { "Overtime_Hours","Overtime Hours"  }
         , { "Overtime_Pay","Overtime Pay"  }
         , { "Other_Pay","Other Pay"  }
         , { "Gross_Pay","Gross Pay"  }
         , { "Employee_Taxes","Employee Taxes"  }
         , { "Misc_Deductions","Misc Deductions"  }
         , { "Direct_Deposits","Direct Deposits"  }
         , { "Net_Pay","Net Pay"  }
         , { "Check_Amount","Check Amount"  }
         , { "Employer_Taxes","Employer Taxes"  }
         , { "Fringes","Fringes"  }
         , { "SWH_Total","SWH Total"  }
         , { "SDI_Total","SDI Total"  }
         , { "SUI_Total","SUI Total"  }
         , { "Local_Total","Local Total"  }
         , { "Check_Number","Check Number"  }
         , { "Check_Date","Check Date"  }
         , { "Custom_Sort","Custom Sort"  }
         , { "Pay_Periods","Pay Periods"  }
         , { "Check_Status","Check Status"  }
         , { "Accrued","Accrued"  }
         , { "Deposit_Run_Number","Deposit Run Number"  }
         , { "Direct_Deposit_Date","Direct Deposit Date"  }
         , { "Bank_Account","Bank Account"  }
         , { "Appl_of_Origin","Appl of Origin"  }
         , { "Batch","Batch"  }
         , { "Source","Source"  }
         , { "Accounting_Date","Accounting Date"  }
         , { "Pay_Group","Pay Group"  }
         , { "Cash_Account","Cash Account"  }
         , { "EI_Hours","EI Hours"  }
         , { "DD_Sent_to_CM","DD Sent to CM"  }
         , { "DP_Site","DP Site"  }
         , { "DP_Run_Number","DP Run Number"  }
         , { "DP_Seq_Number","DP Seq Number"  }
         , { "Process_Run_Number","Process Run Number"  }
         , { "Process_Seq_Number","Process Seq Number"  }
         , { "Operator_Stamp","Operator Stamp"  }
         , { "Row_ID","Row ID"  }
         , { "Row_Version","Row Version"  }
         };
        /// <summary>
        /// Returns the label, or null for an unknown name. The match is exact and case-sensitive:
        /// Net_Pay finds Net Pay, but net_pay does not.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        { 
            // This guard is needed because TryGetValue itself throws on a null key; it reports the
            // caller's parameter name instead.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName"); 
            }
            string result;
            // The hit or miss result is dropped, and a miss leaves result null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);
            return result;
        }
        #endregion
        /// <summary>
        /// Employee, Period_End_Date and Check_Sequence are the key parts. Setting one of them
        /// directly also changes what PrimaryKey returns, but only that property's own name is
        /// passed to OnPropertyChanged, not PrimaryKey.
        /// </summary>
        public string Employee
        { 
            get 
            {
                return _data.Employee;
            }
            set
            { 
                _data.Employee = value;
                OnPropertyChanged("Employee");
            }

        }

        public DateTime? Period_End_Date
        { 
            get 
            {
                return _data.Period_End_Date;
            }
            set
            { 
                _data.Period_End_Date = value;
                OnPropertyChanged("Period_End_Date");
            }

        }

        /// <summary>
        /// Int16, so values run from -32768 to 32767; PRTCheckDeductKey uses the same type for this
        /// part.
        /// </summary>
        public Int16 Check_Sequence
        { 
            get 
            {
                return _data.Check_Sequence;
            }
            set
            { 
                _data.Check_Sequence = value;
                OnPropertyChanged("Check_Sequence");
            }

        }

        /// <summary>
        /// Nullable like Period_End_Date; this class enforces no ordering between the two dates.
        /// </summary>
        public DateTime? Period_Begin_Date
        { 
            get 
            {
                return _data.Period_Begin_Date;
            }
            set
            { 
                _data.Period_Begin_Date = value;
                OnPropertyChanged("Period_Begin_Date");
            }

        }

        /// <summary>
        /// Days is a whole Int16 count and Weeks is a double; neither is derived from the period
        /// dates or from each other.
        /// </summary>
        public Int16 Days
        { 
            get 
            {
                return _data.Days;
            }
            set
            { 
                _data.Days = value;
                OnPropertyChanged("Days");
            }

        }

        public double Weeks
        { 
            get 
            {
                return _data.Weeks;
            }
            set
            { 
                _data.Weeks = value;
                OnPropertyChanged("Weeks");
            }

        }

        public double Regular_Hours
        { 
            get 
            {
                return _data.Regular_Hours;
            }
            set
            { 
                _data.Regular_Hours = value;
                OnPropertyChanged("Regular_Hours");
            }

        }

        /// <summary>
        /// Pay amounts are doubles stored exactly as assigned, with no rounding to cents in this
        /// class.
        /// </summary>
        public double Regular_Pay
        { 
            get 
            {
                return _data.Regular_Pay;
            }
            set
            { 
                _data.Regular_Pay = value;
                OnPropertyChanged("Regular_Pay");
            }

        }

        public double Overtime_Hours
        { 
            get 
            {
                return _data.Overtime_Hours;
            }
            set
            { 
                _data.Overtime_Hours = value;
                OnPropertyChanged("Overtime_Hours");
            }

        }

        public double Overtime_Pay
        { 
            get 
            {
                return _data.Overtime_Pay;
            }
            set
            { 
                _data.Overtime_Pay = value;
                OnPropertyChanged("Overtime_Pay");
            }

        }

        public double Other_Pay
        { 
            get 
            {
                return _data.Other_Pay;
            }
            set
            { 
                _data.Other_Pay = value;
                OnPropertyChanged("Other_Pay");
            }

        }

        /// <summary>
        /// Gross_Pay is its own field: setting Regular_Pay, Overtime_Pay or Other_Pay does not
        /// update it, so a caller that changes the parts must set the total itself.
        /// </summary>
        public double Gross_Pay
        { 
            get 
            {
                return _data.Gross_Pay;
            }
            set
            { 
                _data.Gross_Pay = value;
                OnPropertyChanged("Gross_Pay");
            }

        }

        public double Employee_Taxes
        { 
            get 
            {
                return _data.Employee_Taxes;
            }
            set
            { 
                _data.Employee_Taxes = value;
                OnPropertyChanged("Employee_Taxes");
            }

        }

        public double Misc_Deductions
        { 
            get 
            {
                return _data.Misc_Deductions;
            }
            set
            { 
                _data.Misc_Deductions = value;
                OnPropertyChanged("Misc_Deductions");
            }

        }

        public double Direct_Deposits
        { 
            get 
            {
                return _data.Direct_Deposits;
            }
            set
            { 
                _data.Direct_Deposits = value;
                OnPropertyChanged("Direct_Deposits");
            }

        }

        /// <summary>
        /// Net_Pay and Check_Amount are separate stored values; nothing in this class links them to
        /// Gross_Pay, the taxes, the deductions or the direct deposits.
        /// </summary>
        public double Net_Pay
        { 
            get 
            {
                return _data.Net_Pay;
            }
            set
            { 
                _data.Net_Pay = value;
                OnPropertyChanged("Net_Pay");
            }

        }

        public double Check_Amount
        { 
            get 
            {
                return _data.Check_Amount;
            }
            set
            { 
                _data.Check_Amount = value;
                OnPropertyChanged("Check_Amount");
            }

        }

        public double Employer_Taxes
        { 
            get 
            {
                return _data.Employer_Taxes;
            }
            set
            { 
                _data.Employer_Taxes = value;
                OnPropertyChanged("Employer_Taxes");
            }

        }

        public double Fringes
        { 
            get 
            {
                return _data.Fringes;
            }
            set
            { 
                _data.Fringes = value;
                OnPropertyChanged("Fringes");
            }

        }

        /// <summary>
        /// SWH_Total, SDI_Total, SUI_Total and Local_Total are four more independent doubles, each
        /// reading 0 on a new instance.
        /// </summary>
        public double SWH_Total
        { 
            get 
            {
                return _data.SWH_Total;
            }
            set
            { 
                _data.SWH_Total = value;
                OnPropertyChanged("SWH_Total");
            }

        }

        public double SDI_Total
        { 
            get 
            {
                return _data.SDI_Total;
            }
            set
            { 
                _data.SDI_Total = value;
                OnPropertyChanged("SDI_Total");
            }

        }

        public double SUI_Total
        { 
            get 
            {
                return _data.SUI_Total;
            }
            set
            { 
                _data.SUI_Total = value;
                OnPropertyChanged("SUI_Total");
            }

        }

        public double Local_Total
        { 
            get 
            {
                return _data.Local_Total;
            }
            set
            { 
                _data.Local_Total = value;
                OnPropertyChanged("Local_Total");
            }

        }

        /// <summary>
        /// Unsigned 32-bit, so it holds 0 to 4,294,967,295; a new instance reads 0.
        /// </summary>
        public UInt32 Check_Number
        { 
            get 
            {
                return _data.Check_Number;
            }
            set
            { 
                _data.Check_Number = value;
                OnPropertyChanged("Check_Number");
            }

        }

        public DateTime? Check_Date
        { 
            get 
            {
                return _data.Check_Date;
            }
            set
            { 
                _data.Check_Date = value;
                OnPropertyChanged("Check_Date");
            }

        }

        public string Custom_Sort
        { 
            get 
            {
                return _data.Custom_Sort;
            }
            set
            { 
                _data.Custom_Sort = value;
                OnPropertyChanged("Custom_Sort");
            }

        }

        /// <summary>
        /// Byte, so only 0 to 255 can be held.
        /// </summary>
        public byte Pay_Periods
        { 
            get 
            {
                return _data.Pay_Periods;
            }
            set
            { 
                _data.Pay_Periods = value;
                OnPropertyChanged("Pay_Periods");
            }

        }

        public Int16 Check_Status
        { 
            get 
            {
                return _data.Check_Status;
            }
            set
            { 
                _data.Check_Status = value;
                OnPropertyChanged("Check_Status");
            }

        }

        /// <summary>
        /// Accrued and DD_Sent_to_CM are plain flags that are false on a new instance.
        /// </summary>
        public bool Accrued
        { 
            get 
            {
                return _data.Accrued;
            }
            set
            { 
                _data.Accrued = value;
                OnPropertyChanged("Accrued");
            }

        }

        /// <summary>
        /// Deposit_Run_Number is held as a double rather than an integer type, as are the DP and
        /// Process run and sequence numbers further down.
        /// </summary>
        public double Deposit_Run_Number
        { 
            get 
            {
                return _data.Deposit_Run_Number;
            }
            set
            { 
                _data.Deposit_Run_Number = value;
                OnPropertyChanged("Deposit_Run_Number");
            }

        }

        /// <summary>
        /// Nullable, and null on a new instance, as are the other optional dates.
        /// </summary>
        public DateTime? Direct_Deposit_Date
        { 
            get 
            {
                return _data.Direct_Deposit_Date;
            }
            set
            { 
                _data.Direct_Deposit_Date = value;
                OnPropertyChanged("Direct_Deposit_Date");
            }

        }

        public string Bank_Account
        { 
            get 
            {
                return _data.Bank_Account;
            }
            set
            { 
                _data.Bank_Account = value;
                OnPropertyChanged("Bank_Account");
            }

        }

        public string Appl_of_Origin
        { 
            get 
            {
                return _data.Appl_of_Origin;
            }
            set
            { 
                _data.Appl_of_Origin = value;
                OnPropertyChanged("Appl_of_Origin");
            }

        }

        public string Batch
        { 
            get 
            {
                return _data.Batch;
            }
            set
            { 
                _data.Batch = value;
                OnPropertyChanged("Batch");
            }

        }

        public Int16 Source
        { 
            get 
            {
                return _data.Source;
            }
            set
            { 
                _data.Source = value;
                OnPropertyChanged("Source");
            }

        }

        public DateTime? Accounting_Date
        { 
            get 
            {
                return _data.Accounting_Date;
            }
            set
            { 
                _data.Accounting_Date = value;
                OnPropertyChanged("Accounting_Date");
            }

        }

        public string Pay_Group
        { 
            get 
            {
                return _data.Pay_Group;
            }
            set
            { 
                _data.Pay_Group = value;
                OnPropertyChanged("Pay_Group");
            }

        }

        public string Cash_Account
        { 
            get 
            {
                return _data.Cash_Account;
            }
            set
            { 
                _data.Cash_Account = value;
                OnPropertyChanged("Cash_Account");
            }

        }

        public double EI_Hours
        { 
            get 
            {
                return _data.EI_Hours;
            }
            set
            { 
                _data.EI_Hours = value;
                OnPropertyChanged("EI_Hours");
            }

        }

        public bool DD_Sent_to_CM
        { 
            get 
            {
                return _data.DD_Sent_to_CM;
            }
            set
            { 
                _data.DD_Sent_to_CM = value;
                OnPropertyChanged("DD_Sent_to_CM");
            }

        }

        public string DP_Site
        { 
            get 
            {
                return _data.DP_Site;
            }
            set
            { 
                _data.DP_Site = value;
                OnPropertyChanged("DP_Site");
            }

        }

        public double DP_Run_Number
        { 
            get 
            {
                return _data.DP_Run_Number;
            }
            set
            { 
                _data.DP_Run_Number = value;
                OnPropertyChanged("DP_Run_Number");
            }

        }

        public double DP_Seq_Number
        { 
            get 
            {
                return _data.DP_Seq_Number;
            }
            set
            { 
                _data.DP_Seq_Number = value;
                OnPropertyChanged("DP_Seq_Number");
            }

        }

        public double Process_Run_Number
        { 
            get 
            {
                return _data.Process_Run_Number;
            }
            set
            { 
                _data.Process_Run_Number = value;
                OnPropertyChanged("Process_Run_Number");
            }

        }

        public double Process_Seq_Number
        { 
            get 
            {
                return _data.Process_Seq_Number;
            }
            set
            { 
                _data.Process_Seq_Number = value;
                OnPropertyChanged("Process_Seq_Number");
            }

        }

        public string Operator_Stamp
        { 
            get 
            {
                return _data.Operator_Stamp;
            }
            set
            { 
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }

        }

        /// <summary>
        /// Overrides the base member and, unlike the nullable dates above, is not nullable, so a
        /// new check reads DateTime.MinValue here.
        /// </summary>
        public override System.DateTime DateTimeStamp
        { 
            get 
            {
                return _data.DateTimeStamp;
            }
            set
            { 
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }

        }

        /// <summary>
        /// Row_ID overrides the base member; Row_Version does not, so Row_Version is reachable only
        /// through PRTCheck.
        /// </summary>
        public override string Row_ID
        { 
            get 
            {
                return _data.Row_ID;
            }
            set
            { 
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }

        }

        public string Row_Version
        { 
            get 
            {
                return _data.Row_Version;
            }
            set
            { 
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }

        }


#endregion
        /// <summary>
        /// Leaves the struct at its default: strings and nullable dates are null, numbers are 0 and
        /// flags are false.
        /// </summary>
        public PRTCheck()
        { 
        }


        #region DataStructures
        /// <summary>
        /// Private backing struct with members in the same order as the properties. It is held in a
        /// field so that setters change it in place.
        /// </summary>
        struct PRTCheckData
        {
        internal System.String Employee;
        internal System.Nullable<System.DateTime> Period_End_Date;
        internal System.Int16 Check_Sequence;
        internal System.Nullable<System.DateTime> Period_Begin_Date;
        internal System.Int16 Days;
        internal System.Double Weeks;
        internal System.Double Regular_Hours;
        internal System.Double Regular_Pay;
        internal System.Double Overtime_Hours;
        internal System.Double Overtime_Pay;
        internal System.Double Other_Pay;
        internal System.Double Gross_Pay;
        internal System.Double Employee_Taxes;
        internal System.Double Misc_Deductions;
        internal System.Double Direct_Deposits;
        internal System.Double Net_Pay;
        internal System.Double Check_Amount;
        internal System.Double Employer_Taxes;
        internal System.Double Fringes;
        internal System.Double SWH_Total;
        internal System.Double SDI_Total;
        internal System.Double SUI_Total;
        internal System.Double Local_Total;
        internal System.UInt32 Check_Number;
        internal System.Nullable<System.DateTime> Check_Date;
        internal System.String Custom_Sort;
        internal System.Byte Pay_Periods;
        internal System.Int16 Check_Status;
        internal System.Boolean Accrued;
        internal System.Double Deposit_Run_Number;
        internal System.Nullable<System.DateTime> Direct_Deposit_Date;
        internal System.String Bank_Account;
        internal System.String Appl_of_Origin;
        internal System.String Batch;
        internal System.Int16 Source;
        internal System.Nullable<System.DateTime> Accounting_Date;
        internal System.String Pay_Group;
        internal System.String Cash_Account;
        internal System.Double EI_Hours;
        internal System.Boolean DD_Sent_to_CM;
        internal System.String DP_Site;
        internal System.Double DP_Run_Number;
        internal System.Double DP_Seq_Number;
        internal System.Double Process_Run_Number;
        internal System.Double Process_Seq_Number;
        internal System.String Operator_Stamp;
        internal System.DateTime DateTimeStamp;
        internal System.String Row_ID;
        internal System.String Row_Version;
        }
        #endregion
    }
}
