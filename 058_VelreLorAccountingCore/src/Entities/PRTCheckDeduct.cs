/*
 * Holds one deduction row under a seven-part key: employee, period end date, check sequence,
 * deduction ID and the three union columns. Every column lives in one private struct, and each
 * public property exposes one struct member. Each setter writes its member and then calls
 * OnPropertyChanged with the property's own name, even when the value is unchanged. PrimaryKey
 * builds a key from the seven key columns when read, and sends a key's values back through those
 * setters when written. A static name-to-label table backs GetHumanReadableDescription.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Takes its key type and change notification from EntityBase. DateTimeStamp and Row_ID
    /// override base members, while Row_Version belongs to this class alone.
    /// </summary>
    public class PRTCheckDeduct : EntityBase<PRTCheckDeductKey>
    {

		public override PRTCheckDeductKey PrimaryKey
        {
            // A new key object is built on every read from the current values. A key taken before
            // a later setter call keeps the values it was built with.
            get { return new PRTCheckDeductKey() {Employee = Employee, Period_End_Date = Period_End_Date, Check_Sequence = Check_Sequence, Deduction_ID = Deduction_ID, Union_ID = Union_ID, Union_Local = Union_Local, Union_Class = Union_Class}; }
            set 
            { 
                // A null key throws NullReferenceException here, before any column has changed.
                // Each column goes through its public setter, so a full assignment raises eight
                // notifications: the seven column names in this order, then PrimaryKey.
                Employee = value.Employee;
				Period_End_Date = value.Period_End_Date;
				Check_Sequence = value.Check_Sequence;
				Deduction_ID = value.Deduction_ID;
				Union_ID = value.Union_ID;
				Union_Local = value.Union_Local;
				Union_Class = value.Union_Class;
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
            // Checked first so that the exception names propertyName and not the dictionary's own
            // parameter.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException(nameof(propertyName));
            }

            // The lookup is case-sensitive. "Liability_Account" gives "Liability Account", but
            // "liability_account", or any name missing from the table, leaves propertyDescription
            // null, and null is returned instead of an exception. DateTimeStamp has no entry, so
            // its name also yields null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var propertyDescription);
            return propertyDescription;
        }
		
		/// <summary>
		/// Because _data is a field and not a property, the setters below change this struct's
		/// members in place.
		/// </summary>
		private struct PRTCheckDeductData
        {
			internal string Employee;
			/// <summary>
			/// Nullable, so a new entity, and any key read from it, carries null here until a date
			/// is assigned.
			/// </summary>
			internal System.DateTime? Period_End_Date;
			/// <summary>
			/// short holds -32768 to 32767. An int source needs an explicit cast, and an unchecked
			/// cast of 32768 wraps to -32768.
			/// </summary>
			internal short Check_Sequence;
			internal string Deduction_ID;
			internal string Union_ID;
			internal string Union_Local;
			internal string Union_Class;
			/// <summary>
			/// Amount and Basis are binary doubles, so decimal fractions are stored only
			/// approximately: 0.1 + 0.2 yields 0.30000000000000004.
			/// </summary>
			internal double Amount;
			internal double Basis;
			internal string Liability_Account;
			internal short Source;
			internal string Operator_Stamp;
			/// <summary>
			/// Not nullable, so an unset stamp reads as default(DateTime), which is
			/// DateTime.MinValue, and never as null.
			/// </summary>
			internal System.DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		
		private PRTCheckDeductData _data;
            /// <summary>
            /// The string passed to OnPropertyChanged, the property name and the dictionary key all
            /// match. Renaming a property means changing all three together.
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

            public string Deduction_ID
            {
                get
                {
                    return _data.Deduction_ID;
                }
                set
                {
                    _data.Deduction_ID = value;
                    OnPropertyChanged("Deduction_ID");
                }
            }

            public string Union_ID
            {
                get
                {
                    return _data.Union_ID;
                }
                set
                {
                    _data.Union_ID = value;
                    OnPropertyChanged("Union_ID");
                }
            }

            public string Union_Local
            {
                get
                {
                    return _data.Union_Local;
                }
                set
                {
                    _data.Union_Local = value;
                    OnPropertyChanged("Union_Local");
                }
            }

            public string Union_Class
            {
                get
                {
                    return _data.Union_Class;
                }
                set
                {
                    _data.Union_Class = value;
                    OnPropertyChanged("Union_Class");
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

            public double Basis
            {
                get
                {
                    return _data.Basis;
                }
                set
                {
                    _data.Basis = value;
                    OnPropertyChanged("Basis");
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
            /// Overrides the base-class member, but keeps its value in this class's struct like the
            /// other columns.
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
			{ "Deduction_ID", "Deduction ID" },
			{ "Union_ID", "Union ID" },
			{ "Union_Local", "Union Local" },
			{ "Union_Class", "Union Class" },
			{ "Amount", "Amount" },
			{ "Basis", "Basis" },
			{ "Liability_Account", "Liability Account" },
			{ "Source", "Source" },
			{ "Operator_Stamp", "Operator Stamp" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" }
		};		
    }
}
