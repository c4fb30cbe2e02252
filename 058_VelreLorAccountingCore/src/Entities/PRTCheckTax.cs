/*
 * Holds one tax line of a check under a five-part key: employee, period end date, check sequence,
 * tax level and tax ID. PRTCheckTaxKey carries the key values. All columns sit in one private
 * struct, and each setter writes its member and then calls OnPropertyChanged with the property
 * name. PrimaryKey assembles the five key columns into a new key when read, and routes a supplied
 * key through the setters when written. GetHumanReadableDescription reads display labels from a
 * static table keyed by property name.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// No equality override, so keys are compared by reference. The same Tax_ID at Tax_Level 1 and
    /// at Tax_Level 2 gives two different key values.
    /// </summary>
    public class PRTCheckTaxKey
    {
        public string Employee { get; set; }
		public System.DateTime? Period_End_Date { get; set; }
		public short Check_Sequence { get; set; }
		/// <summary>
		/// A short, like Check_Sequence, so it is limited to -32768 to 32767.
		/// </summary>
		public short Tax_Level { get; set; }
		public string Tax_ID { get; set; }
    }

    public class PRTCheckTax : EntityBase<PRTCheckTaxKey>
    {

		public override PRTCheckTaxKey PrimaryKey
        {
            // A new key is built from the current column values on each read. It keeps those
            // values after later setter calls.
            get { return new PRTCheckTaxKey() {Employee = Employee, Period_End_Date = Period_End_Date, Check_Sequence = Check_Sequence, Tax_Level = Tax_Level, Tax_ID = Tax_ID}; }
            set 
            { 
                // Null throws NullReferenceException before any column changes. A full assignment
                // raises six notifications, in key order, with PrimaryKey last.
                Employee = value.Employee;
				Period_End_Date = value.Period_End_Date;
				Check_Sequence = value.Check_Sequence;
				Tax_Level = value.Tax_Level;
				Tax_ID = value.Tax_ID;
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
            // Throws ArgumentNullException naming propertyName before the lookup is tried.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException(nameof(propertyName));
            }

            // Names must match the table exactly: "Subjectto" gives "Subject-to", while
            // "Subject_to" or "subjectto" gives null. "DateTimeStamp" has no entry and also yields
            // null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var propertyDescription);
            return propertyDescription;
        }
		
		/// <summary>
		/// Every member starts at its default: strings and the nullable date null, doubles and
		/// shorts 0, DateTimeStamp DateTime.MinValue.
		/// </summary>
		private struct PRTCheckTaxData
        {
			internal string Employee;
			internal System.DateTime? Period_End_Date;
			internal short Check_Sequence;
			internal short Tax_Level;
			internal string Tax_ID;
			/// <summary>
			/// Amount, Taxable and Subjectto are three separate doubles. Nothing here derives one
			/// from another, so setting Taxable to 500 leaves Amount and Subjectto unchanged.
			/// </summary>
			internal double Amount;
			internal double Taxable;
			internal double Subjectto;
			internal string Liability_Account;
			internal short Source;
			internal string Operator_Stamp;
			internal System.DateTime DateTimeStamp;
			/// <summary>
			/// SUI_Hours and SUI_Weeks are doubles, so fractional values such as 2.5 are kept as
			/// given.
			/// </summary>
			internal double SUI_Hours;
			internal double SUI_Weeks;
			/// <summary>
			/// A plain string with no length or format check here; null is accepted and stored.
			/// </summary>
			internal string Resident_State;
			internal string Row_ID;
			internal string Row_Version;
		}
		
		private PRTCheckTaxData _data;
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

            public short Tax_Level
            {
                get
                {
                    return _data.Tax_Level;
                }
                set
                {
                    _data.Tax_Level = value;
                    OnPropertyChanged("Tax_Level");
                }
            }

            public string Tax_ID
            {
                get
                {
                    return _data.Tax_ID;
                }
                set
                {
                    _data.Tax_ID = value;
                    OnPropertyChanged("Tax_ID");
                }
            }

            public double Amount
            {
                get
                {
                    return _data.Amount;
                }
                set
                {
                    _data.Amount = value;
                    OnPropertyChanged("Amount");
                }
            }

            public double Taxable
            {
                get
                {
                    return _data.Taxable;
                }
                set
                {
                    _data.Taxable = value;
                    OnPropertyChanged("Taxable");
                }
            }

            /// <summary>
            /// The property name keeps the spelling "Subjectto". Only the dictionary label adds the
            /// hyphen.
            /// </summary>
            public double Subjectto
            {
                get
                {
                    return _data.Subjectto;
                }
                set
                {
                    _data.Subjectto = value;
                    OnPropertyChanged("Subjectto");
                }
            }

            public string Liability_Account
            {
                get
                {
                    return _data.Liability_Account;
                }
                set
                {
                    _data.Liability_Account = value;
                    OnPropertyChanged("Liability_Account");
                }
            }

            /// <summary>
            /// A short column outside the key. It is stored and notified like any other column.
            /// </summary>
            public short Source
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
            /// Overrides the base-class member and stores its value in this class's struct.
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
            /// Raises "SUI_Hours" only. SUI_Weeks is not touched.
            /// </summary>
            public double SUI_Hours
            {
                get
                {
                    return _data.SUI_Hours;
                }
                set
                {
                    _data.SUI_Hours = value;
                    OnPropertyChanged("SUI_Hours");
                }
            }

            public double SUI_Weeks
            {
                get
                {
                    return _data.SUI_Weeks;
                }
                set
                {
                    _data.SUI_Weeks = value;
                    OnPropertyChanged("SUI_Weeks");
                }
            }

            /// <summary>
            /// Stored exactly as assigned; no case change or trimming happens.
            /// </summary>
            public string Resident_State
            {
                get
                {
                    return _data.Resident_State;
                }
                set
                {
                    _data.Resident_State = value;
                    OnPropertyChanged("Resident_State");
                }
            }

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

        /// <summary>
        /// Returns a dictionary of Property Names and the associated descriptions from the table metadata.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
			{ "Employee", "Employee" },
			{ "Period_End_Date", "Period End Date" },
			{ "Check_Sequence", "Check Sequence" },
			{ "Tax_Level", "Tax Level" },
			{ "Tax_ID", "Tax ID" },
			{ "Amount", "Amount" },
			{ "Taxable", "Taxable" },
			{ "Subjectto", "Subject-to" },
			{ "Liability_Account", "Liability Account" },
			{ "Source", "Source" },
			{ "Operator_Stamp", "Operator Stamp" },
			{ "SUI_Hours", "SUI Hours" },
			{ "SUI_Weeks", "SUI Weeks" },
			{ "Resident_State", "Resident State" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" }
		};		
    }
}
