/*
 * Holds one pay line of a check under a four-part key: employee, period end date, check sequence
 * and pay ID. PRTCheckPayKey carries the key values. The entity keeps every column in one private
 * struct, and each setter writes a struct member and then calls OnPropertyChanged with the
 * property name. PrimaryKey copies the four key columns into a new key when read, and feeds a
 * key's values through the setters when written. A static table maps property names to display
 * labels for GetHumanReadableDescription.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Plain auto-properties with no Equals or GetHashCode override. Two keys holding identical
    /// values therefore compare unequal with == or Equals, and act as distinct dictionary keys.
    /// </summary>
    public class PRTCheckPayKey
    {
        public string Employee { get; set; }
		/// <summary>
		/// A nullable date, so a key can identify a row whose period end date is null.
		/// </summary>
		public System.DateTime? Period_End_Date { get; set; }
		/// <summary>
		/// short range applies: -32768 to 32767.
		/// </summary>
		public short Check_Sequence { get; set; }
		public string Pay_ID { get; set; }
    }

    public class PRTCheckPay : EntityBase<PRTCheckPayKey>
    {

		public override PRTCheckPayKey PrimaryKey
        {
            // The key holds only strings and value types, and it has no link back to the entity.
            // Changing its members later does not alter this entity, and a later setter call does
            // not alter the key.
            get { return new PRTCheckPayKey() {Employee = Employee, Period_End_Date = Period_End_Date, Check_Sequence = Check_Sequence, Pay_ID = Pay_ID}; }
            set 
            { 
                // Passing null throws NullReferenceException before any column changes. A full
                // assignment raises five notifications: Employee, Period_End_Date, Check_Sequence,
                // Pay_ID, then PrimaryKey.
                Employee = value.Employee;
				Period_End_Date = value.Period_End_Date;
				Check_Sequence = value.Check_Sequence;
				Pay_ID = value.Pay_ID;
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
            // Rejects null up front so that the exception names this parameter.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException(nameof(propertyName));
            }

            // The match is exact and case-sensitive: "Pay_ID" gives "Pay ID", while "pay_id" or
            // "DateTimeStamp" returns null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var propertyDescription);
            return propertyDescription;
        }
		
		/// <summary>
		/// Starts zeroed: strings and the nullable date are null, Units and Amount are 0, and
		/// DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PRTCheckPayData
        {
			internal string Employee;
			internal System.DateTime? Period_End_Date;
			internal short Check_Sequence;
			internal string Pay_ID;
			/// <summary>
			/// Units and Amount are independent doubles. Nothing here multiplies Units by a rate,
			/// so setting Units to 40 leaves Amount at whatever it held, which is 0 on a new
			/// instance.
			/// </summary>
			internal double Units;
			internal double Amount;
			internal string Liability_Account;
			internal string Operator_Stamp;
			internal System.DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		
		private PRTCheckPayData _data;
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

            public string Pay_ID
            {
                get
                {
                    return _data.Pay_ID;
                }
                set
                {
                    _data.Pay_ID = value;
                    OnPropertyChanged("Pay_ID");
                }
            }

            /// <summary>
            /// Raises "Units" only; no other property is touched or notified.
            /// </summary>
            public double Units
            {
                get
                {
                    return _data.Units;
                }
                set
                {
                    _data.Units = value;
                    OnPropertyChanged("Units");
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
            /// Row_Version is declared here, not overridden, and it appears in the description
            /// table.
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
			{ "Pay_ID", "Pay ID" },
			{ "Units", "Units" },
			{ "Amount", "Amount" },
			{ "Liability_Account", "Liability Account" },
			{ "Operator_Stamp", "Operator Stamp" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" }
		};		
    }
}
