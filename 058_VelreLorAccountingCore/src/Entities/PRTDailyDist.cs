/*
 * Holds one daily distribution line under a six-part key: employee, period end date, check
 * sequence, run number, sequence and end date. The row has fourteen pairs of a nullable date with
 * an hours value, plus stored totals, job and rate columns. All columns live in one private
 * struct. Each setter writes its member and then calls OnPropertyChanged with the property name.
 * PrimaryKey packs the six key columns into a new PRTDailyDistKey when read, and unpacks a key
 * through the setters when written. GetHumanReadableDescription reads a static label table.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Two of the six members are uint and two are nullable dates. There is no equality override,
    /// so two keys with identical values are still different objects under == and Equals.
    /// </summary>
    public class PRTDailyDistKey
    {
        public string Employee { get; set; }
		public System.DateTime? Period_End_Date { get; set; }
		public short Check_Sequence { get; set; }
		/// <summary>
		/// uint holds 0 to 4294967295 and cannot be negative. An unchecked cast of the int -1
		/// stores 4294967295.
		/// </summary>
		public uint Run_Number { get; set; }
		public uint Sequence { get; set; }
		/// <summary>
		/// End_Date is a second nullable date in the key, separate from Period_End_Date. Either
		/// one, or both, may be null.
		/// </summary>
		public System.DateTime? End_Date { get; set; }
    }

    /// <summary>
    /// Only DateTimeStamp and Row_ID override base members. Every other column, including
    /// Row_Version, is declared here.
    /// </summary>
    public class PRTDailyDist : EntityBase<PRTDailyDistKey>
    {

		public override PRTDailyDistKey PrimaryKey
        {
            // Builds a new key from the six current column values on every read. The key keeps
            // those values after later setter calls.
            get { return new PRTDailyDistKey() {Employee = Employee, Period_End_Date = Period_End_Date, Check_Sequence = Check_Sequence, Run_Number = Run_Number, Sequence = Sequence, End_Date = End_Date}; }
            set 
            { 
                // A null key throws NullReferenceException before any column changes. A full
                // assignment raises seven notifications: the six key names in this order, then
                // PrimaryKey.
                Employee = value.Employee;
				Period_End_Date = value.Period_End_Date;
				Check_Sequence = value.Check_Sequence;
				Run_Number = value.Run_Number;
				Sequence = value.Sequence;
				End_Date = value.End_Date;
                OnPropertyChanged("PrimaryKey");
            }
        }
		
		/// <summary>
        /// Gets the human readable description for a property name.
        /// </summary>
        /// <param name="propertyName">the name of the property from the entity.</param>
        /// <returns>The human readable description.</returns>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Rejects null before the lookup so that the exception names this parameter.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException(nameof(propertyName));
            }

            // The match is exact and case-sensitive: "Hours_14" gives "Hours 14", while
            // "Hours_15", "hours_1" and "DateTimeStamp" have no entry and return null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var propertyDescription);
            return propertyDescription;
        }
		
		/// <summary>
		/// Zero-initialised: all fifteen nullable dates and every string are null, each double and
		/// short is 0, Certified is false, and DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PRTDailyDistData
        {
			internal string Employee;
			internal System.DateTime? Period_End_Date;
			internal short Check_Sequence;
			internal uint Run_Number;
			internal uint Sequence;
			internal System.DateTime? End_Date;
			/// <summary>
			/// Each Date_n is nullable while its Hours_n is a double defaulting to 0. Nothing ties
			/// the pair together, so a slot can hold hours with a null date, or a date with 0
			/// hours.
			/// </summary>
			internal System.DateTime? Date_1;
			internal double Hours_1;
			internal System.DateTime? Date_2;
			internal double Hours_2;
			internal System.DateTime? Date_3;
			internal double Hours_3;
			internal System.DateTime? Date_4;
			internal double Hours_4;
			internal System.DateTime? Date_5;
			internal double Hours_5;
			internal System.DateTime? Date_6;
			internal double Hours_6;
			internal System.DateTime? Date_7;
			internal double Hours_7;
			internal System.DateTime? Date_8;
			internal double Hours_8;
			internal System.DateTime? Date_9;
			internal double Hours_9;
			internal System.DateTime? Date_10;
			internal double Hours_10;
			internal System.DateTime? Date_11;
			internal double Hours_11;
			internal System.DateTime? Date_12;
			internal double Hours_12;
			internal System.DateTime? Date_13;
			internal double Hours_13;
			internal System.DateTime? Date_14;
			internal double Hours_14;
			/// <summary>
			/// Total_Hours is stored, not computed. Setting Hours_1 to 8 and Hours_2 to 7.5 leaves
			/// Total_Hours at 0 on a new instance unless it is assigned directly.
			/// </summary>
			internal double Total_Hours;
			/// <summary>
			/// Total_Amount is also stored. With Rate 30 and Total_Hours 15.5, nothing here
			/// produces 465; Total_Amount keeps whatever was last assigned.
			/// </summary>
			internal double Total_Amount;
			internal string Job;
			internal string Extra;
			internal string Certified_Class;
			/// <summary>
			/// A short like the other code-style columns, limited to -32768 to 32767.
			/// </summary>
			internal short Pay_Type;
			internal double Rate;
			/// <summary>
			/// Kept apart from Rate. Neither is added to or multiplied into the other here.
			/// </summary>
			internal double Cash_Fringe_Rate;
			/// <summary>
			/// Defaults to false. It is independent of Certified_Class, so setting one never
			/// changes or notifies the other.
			/// </summary>
			internal bool Certified;
			internal string Operator_Stamp;
			internal System.DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		
		/// <summary>
		/// The only storage for every property below. There is no other copy of the row in this
		/// class.
		/// </summary>
		private PRTDailyDistData _data;
            /// <summary>
            /// Every property below follows the same pattern: write the struct member, then raise
            /// its own name. A caller that fills seven day slots with both a date and hours raises
            /// fourteen notifications.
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

            public System.DateTime? Period_End_Date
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

            public short Check_Sequence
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
            /// Assigning a property directly raises only "Run_Number", not PrimaryKey. PrimaryKey
            /// is notified only by its own setter.
            /// </summary>
            public uint Run_Number
            {
                get
                {
                    return _data.Run_Number;
                }
                set
                {
                    _data.Run_Number = value;
                    OnPropertyChanged("Run_Number");
                }
            }

            /// <summary>
            /// Same uint range as Run_Number; a new instance starts at 0.
            /// </summary>
            public uint Sequence
            {
                get
                {
                    return _data.Sequence;
                }
                set
                {
                    _data.Sequence = value;
                    OnPropertyChanged("Sequence");
                }
            }

            /// <summary>
            /// Nullable key column. Assigning null is allowed, and it appears as null in the next
            /// key read.
            /// </summary>
            public System.DateTime? End_Date
            {
                get
                {
                    return _data.End_Date;
                }
                set
                {
                    _data.End_Date = value;
                    OnPropertyChanged("End_Date");
                }
            }

            /// <summary>
            /// Raises "Date_1" only. Hours_1 and the totals are left as they were.
            /// </summary>
            public System.DateTime? Date_1
            {
                get
                {
                    return _data.Date_1;
                }
                set
                {
                    _data.Date_1 = value;
                    OnPropertyChanged("Date_1");
                }
            }

            /// <summary>
            /// Raises "Hours_1" only. Total_Hours is not recalculated or notified.
            /// </summary>
            public double Hours_1
            {
                get
                {
                    return _data.Hours_1;
                }
                set
                {
                    _data.Hours_1 = value;
                    OnPropertyChanged("Hours_1");
                }
            }

            /// <summary>
            /// Slots 2 through 14 repeat the slot 1 pattern, each raising only its own name.
            /// </summary>
            public System.DateTime? Date_2
            {
                get
                {
                    return _data.Date_2;
                }
                set
                {
                    _data.Date_2 = value;
                    OnPropertyChanged("Date_2");
                }
            }

            public double Hours_2
            {
                get
                {
                    return _data.Hours_2;
                }
                set
                {
                    _data.Hours_2 = value;
                    OnPropertyChanged("Hours_2");
                }
            }

            public System.DateTime? Date_3
            {
                get
                {
                    return _data.Date_3;
                }
                set
                {
                    _data.Date_3 = value;
                    OnPropertyChanged("Date_3");
                }
            }

            public double Hours_3
            {
                get
                {
                    return _data.Hours_3;
                }
                set
                {
                    _data.Hours_3 = value;
                    OnPropertyChanged("Hours_3");
                }
            }

            public System.DateTime? Date_4
            {
                get
                {
                    return _data.Date_4;
                }
                set
                {
                    _data.Date_4 = value;
                    OnPropertyChanged("Date_4");
                }
            }

            public double Hours_4
            {
                get
                {
                    return _data.Hours_4;
                }
                set
                {
                    _data.Hours_4 = value;
                    OnPropertyChanged("Hours_4");
                }
            }

            public System.DateTime? Date_5
            {
                get
                {
                    return _data.Date_5;
                }
                set
                {
                    _data.Date_5 = value;
                    OnPropertyChanged("Date_5");
                }
            }

            public double Hours_5
            {
                get
                {
                    return _data.Hours_5;
                }
                set
                {
                    _data.Hours_5 = value;
                    OnPropertyChanged("Hours_5");
                }
            }

            public System.DateTime? Date_6
            {
                get
                {
                    return _data.Date_6;
                }
                set
                {
                    _data.Date_6 = value;
                    OnPropertyChanged("Date_6");
                }
            }

            public double Hours_6
            {
                get
                {
                    return _data.Hours_6;
                }
                set
                {
                    _data.Hours_6 = value;
                    OnPropertyChanged("Hours_6");
                }
            }

            public System.DateTime? Date_7
            {
                get
                {
                    return _data.Date_7;
                }
                set
                {
                    _data.Date_7 = value;
                    OnPropertyChanged("Date_7");
                }
            }

            public double Hours_7
            {
                get
                {
                    return _data.Hours_7;
                }
                set
                {
                    _data.Hours_7 = value;
                    OnPropertyChanged("Hours_7");
                }
            }

            public System.DateTime? Date_8
            {
                get
                {
                    return _data.Date_8;
                }
                set
                {
                    _data.Date_8 = value;
                    OnPropertyChanged("Date_8");
                }
            }

            public double Hours_8
            {
                get
                {
                    return _data.Hours_8;
                }
                set
                {
                    _data.Hours_8 = value;
                    OnPropertyChanged("Hours_8");
                }
            }

            public System.DateTime? Date_9
            {
                get
                {
                    return _data.Date_9;
                }
                set
                {
                    _data.Date_9 = value;
                    OnPropertyChanged("Date_9");
                }
            }

            public double Hours_9
            {
                get
                {
                    return _data.Hours_9;
                }
                set
                {
                    _data.Hours_9 = value;
                    OnPropertyChanged("Hours_9");
                }
            }

            public System.DateTime? Date_10
            {
                get
                {
                    return _data.Date_10;
                }
                set
                {
                    _data.Date_10 = value;
                    OnPropertyChanged("Date_10");
                }
            }

            public double Hours_10
            {
                get
                {
                    return _data.Hours_10;
                }
                set
                {
                    _data.Hours_10 = value;
                    OnPropertyChanged("Hours_10");
                }
            }

            public System.DateTime? Date_11
            {
                get
                {
                    return _data.Date_11;
                }
                set
                {
                    _data.Date_11 = value;
                    OnPropertyChanged("Date_11");
                }
            }

            public double Hours_11
            {
                get
                {
                    return _data.Hours_11;
                }
                set
                {
                    _data.Hours_11 = value;
                    OnPropertyChanged("Hours_11");
                }
            }

            public System.DateTime? Date_12
            {
                get
                {
                    return _data.Date_12;
                }
                set
                {
                    _data.Date_12 = value;
                    OnPropertyChanged("Date_12");
                }
            }

            public double Hours_12
            {
                get
                {
                    return _data.Hours_12;
                }
                set
                {
                    _data.Hours_12 = value;
                    OnPropertyChanged("Hours_12");
                }
            }

            public System.DateTime? Date_13
            {
                get
                {
                    return _data.Date_13;
                }
                set
                {
                    _data.Date_13 = value;
                    OnPropertyChanged("Date_13");
                }
            }

            public double Hours_13
            {
                get
                {
                    return _data.Hours_13;
                }
                set
                {
                    _data.Hours_13 = value;
                    OnPropertyChanged("Hours_13");
                }
            }

            /// <summary>
            /// The last slot: no Date_15 or Hours_15 property, struct member or dictionary entry
            /// exists.
            /// </summary>
            public System.DateTime? Date_14
            {
                get
                {
                    return _data.Date_14;
                }
                set
                {
                    _data.Date_14 = value;
                    OnPropertyChanged("Date_14");
                }
            }

            /// <summary>
            /// Raises "Hours_14" only. Like every other slot, it leaves Total_Hours untouched.
            /// </summary>
            public double Hours_14
            {
                get
                {
                    return _data.Hours_14;
                }
                set
                {
                    _data.Hours_14 = value;
                    OnPropertyChanged("Hours_14");
                }
            }

            /// <summary>
            /// Setting this does not change any Hours_n, so the total and the slots can disagree
            /// until a caller sets them to match.
            /// </summary>
            public double Total_Hours
            {
                get
                {
                    return _data.Total_Hours;
                }
                set
                {
                    _data.Total_Hours = value;
                    OnPropertyChanged("Total_Hours");
                }
            }

            /// <summary>
            /// Setting this leaves Rate, Cash_Fringe_Rate and Total_Hours as they were.
            /// </summary>
            public double Total_Amount
            {
                get
                {
                    return _data.Total_Amount;
                }
                set
                {
                    _data.Total_Amount = value;
                    OnPropertyChanged("Total_Amount");
                }
            }

            /// <summary>
            /// A free-text column with no validation here; null is stored as given.
            /// </summary>
            public string Job
            {
                get
                {
                    return _data.Job;
                }
                set
                {
                    _data.Job = value;
                    OnPropertyChanged("Job");
                }
            }

            /// <summary>
            /// Stored and notified like Job. The name stands as written.
            /// </summary>
            public string Extra
            {
                get
                {
                    return _data.Extra;
                }
                set
                {
                    _data.Extra = value;
                    OnPropertyChanged("Extra");
                }
            }

            /// <summary>
            /// Raises "Certified_Class" only. Certified keeps its own value.
            /// </summary>
            public string Certified_Class
            {
                get
                {
                    return _data.Certified_Class;
                }
                set
                {
                    _data.Certified_Class = value;
                    OnPropertyChanged("Certified_Class");
                }
            }

            /// <summary>
            /// Stored as given. No range or code check is made here.
            /// </summary>
            public short Pay_Type
            {
                get
                {
                    return _data.Pay_Type;
                }
                set
                {
                    _data.Pay_Type = value;
                    OnPropertyChanged("Pay_Type");
                }
            }

            /// <summary>
            /// A double, so a rate like 30.1 is held as the nearest binary value, not an exact
            /// decimal.
            /// </summary>
            public double Rate
            {
                get
                {
                    return _data.Rate;
                }
                set
                {
                    _data.Rate = value;
                    OnPropertyChanged("Rate");
                }
            }

            /// <summary>
            /// Raises "Cash_Fringe_Rate" only; Rate is not notified.
            /// </summary>
            public double Cash_Fringe_Rate
            {
                get
                {
                    return _data.Cash_Fringe_Rate;
                }
                set
                {
                    _data.Cash_Fringe_Rate = value;
                    OnPropertyChanged("Cash_Fringe_Rate");
                }
            }

            /// <summary>
            /// Raises "Certified" on every assignment, including assigning false when the value is
            /// already false.
            /// </summary>
            public bool Certified
            {
                get
                {
                    return _data.Certified;
                }
                set
                {
                    _data.Certified = value;
                    OnPropertyChanged("Certified");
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
            /// Overrides the base-class member; its value is kept in this class's struct.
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
            /// Overrides the base-class member, stored alongside the other columns in _data.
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

            /// <summary>
            /// Declared here, not overridden, and listed in the description table.
            /// </summary>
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

        /// <summary>
        /// Returns a dictionary of Property Names and the associated descriptions from the table metadata.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
			{ "Employee", "Employee" },
			{ "Period_End_Date", "Period End Date" },
			{ "Check_Sequence", "Check Sequence" },
			{ "Run_Number", "Run Number" },
			{ "Sequence", "Sequence" },
			{ "End_Date", "End Date" },
			{ "Date_1", "Date 1" },
			{ "Hours_1", "Hours 1" },
			{ "Date_2", "Date 2" },
			{ "Hours_2", "Hours 2" },
			{ "Date_3", "Date 3" },
			{ "Hours_3", "Hours 3" },
			{ "Date_4", "Date 4" },
			{ "Hours_4", "Hours 4" },
			{ "Date_5", "Date 5" },
			{ "Hours_5", "Hours 5" },
			{ "Date_6", "Date 6" },
			{ "Hours_6", "Hours 6" },
			{ "Date_7", "Date 7" },
			{ "Hours_7", "Hours 7" },
			{ "Date_8", "Date 8" },
			{ "Hours_8", "Hours 8" },
			{ "Date_9", "Date 9" },
			{ "Hours_9", "Hours 9" },
			{ "Date_10", "Date 10" },
			{ "Hours_10", "Hours 10" },
			{ "Date_11", "Date 11" },
			{ "Hours_11", "Hours 11" },
			{ "Date_12", "Date 12" },
			{ "Hours_12", "Hours 12" },
			{ "Date_13", "Date 13" },
			{ "Hours_13", "Hours 13" },
			{ "Date_14", "Date 14" },
			{ "Hours_14", "Hours 14" },
			{ "Total_Hours", "Total Hours" },
			{ "Total_Amount", "Total Amount" },
			{ "Job", "Job" },
			{ "Extra", "Extra" },
			{ "Certified_Class", "Certified Class" },
			{ "Pay_Type", "Pay Type" },
			{ "Rate", "Rate" },
			{ "Cash_Fringe_Rate", "Cash Fringe Rate" },
			{ "Certified", "Certified" },
			{ "Operator_Stamp", "Operator Stamp" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" }
		};		
    }
}
