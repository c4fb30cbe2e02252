/*
 * Models one employee pay record and the three-part key that identifies it. PRMEmployeePayKey
 * carries Employee, Pay_Type and Pay_ID. The entity stores every column in one private struct and
 * exposes each through a property that writes the member and then calls OnPropertyChanged with the
 * property's name. PrimaryKey converts between the entity and a key object, and
 * GetHumanReadableDescription reads labels from a static name-to-label dictionary. Units and pay
 * amounts are kept as separate double totals for each period, with no code linking them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Plain key holder. Pay_Type is a short, so two keys can differ only by that number, for
    /// instance the same Employee and Pay_ID with Pay_Type 1 versus 2. It overrides no equality
    /// members, so instances compare by reference.
    /// </summary>
    public class PRMEmployeePayKey
    {
        public string Employee { get; set; }
        public short Pay_Type { get; set; }
        public string Pay_ID { get; set; }
    }
    /// <summary>
    /// Entity keyed by PRMEmployeePayKey. PrimaryKey, DateTimeStamp and Row_ID override base
    /// members, and the rest are declared only here.
    /// </summary>
    public class PRMEmployeePay : EntityBase<PRMEmployeePayKey>
    {
        #region Data Definition

        /// <summary>
        /// Holds each column value. A new entity starts from default struct state, so Pay_Type and
        /// the totals are 0, strings are null and DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct PRMEmployeePayData
        {
            internal string Employee;
            internal short Pay_Type;
            internal string Pay_ID;
            internal short Calc_Method;
            internal double Amount;
            internal string Formula;
            internal bool Automatic;
            internal short Frequency;
            internal double Limit;
            internal short Period;
            internal byte Sequence;
            internal double Prior_Year_Units;
            internal double YTD_Units;
            internal double Prior_Year_Pay;
            internal double YTD_Pay;
            internal double Prior_Qtr_Units;
            internal double QTD_Units;
            internal double Prior_Qtr_Pay;
            internal double QTD_Pay;
            internal double Prior_Month_Units;
            internal double MTD_Units;
            internal double Prior_Month_Pay;
            internal double MTD_Pay;
            internal string Fund_ID;
            internal string Fund_Member_ID;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        #endregion Data Definition

        #region Fields

        /// <summary>
        /// Each setter changes a member of this field in place, which the language allows only
        /// because _data is a field and not a property returning a copy.
        /// </summary>
        private PRMEmployeePay.PRMEmployeePayData _data;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The Primary Key. Used 
        /// during Updates and for general primary key use.
        /// </summary>
        public override PRMEmployeePayKey PrimaryKey
        {
            get
            {
                // Creates a new key on each read from the three current values. For Employee "E5",
                // Pay_Type 1 and Pay_ID "P3", it holds exactly those, and changing the returned
                // object does not alter the entity.
                return new PRMEmployeePayKey
                {
                    Employee = this.Employee, 
                    Pay_Type = this.Pay_Type, 
                    Pay_ID = this.Pay_ID, 
                };
            }
            // Assigns the three parts through their setters in the order Employee, Pay_Type,
            // Pay_ID, so four notifications are raised, ending with PrimaryKey. Passing null
            // throws NullReferenceException at value.Employee before any field changes.
            set
            {
                this.Employee = value.Employee;
                this.Pay_Type = value.Pay_Type;
                this.Pay_ID = value.Pay_ID;
                this.OnPropertyChanged("PrimaryKey");
            }
        }
        /// <summary>
        /// Dictionary to index the propertyName to its human readable representation
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Employee", "Employee" },
            { "Pay_Type", "Pay Type" },
            { "Pay_ID", "Pay ID" },
            { "Calc_Method", "Calc Method" },
            { "Amount", "Amount" },
            { "Formula", "Formula" },
            { "Automatic", "Automatic" },
            { "Frequency", "Frequency" },
            { "Limit", "Limit" },
            { "Period", "Period" },
            { "Sequence", "Sequence" },
            { "Prior_Year_Units", "Prior Year Units" },
            { "YTD_Units", "YTD Units" },
            { "Prior_Year_Pay", "Prior Year Pay" },
            { "YTD_Pay", "YTD Pay" },
            { "Prior_Qtr_Units", "Prior Qtr Units" },
            { "QTD_Units", "QTD Units" },
            { "Prior_Qtr_Pay", "Prior Qtr Pay" },
            { "QTD_Pay", "QTD Pay" },
            { "Prior_Month_Units", "Prior Month Units" },
            { "MTD_Units", "MTD Units" },
            { "Prior_Month_Pay", "Prior Month Pay" },
            { "MTD_Pay", "MTD Pay" },
            { "Fund_ID", "Fund ID" },
            { "Fund_Member_ID", "Fund Member ID" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" }
        };
        /// <summary>
        /// Returns the label mapped to a property name, or null if it has none. "Prior_Qtr_Units"
        /// gives "Prior Qtr Units", while a differently cased name or DateTimeStamp gives null.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Dictionary lookups cannot take a null key, so null is turned away here with an
            // ArgumentNullException for propertyName.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string propertyDescription;
            // The found flag is discarded; a miss leaves propertyDescription null, which is what
            // the method returns.
            PRMEmployeePay.PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);

            return propertyDescription;
        }

        /// <summary>
        /// First key part; PrimaryKey reads it on each call.
        /// </summary>
        public string Employee
        {
            get
            {
                return this._data.Employee;
            }
            set
            {
                // Written before the notification so handlers see the new value. Assigning the
                // same value again notifies again, because nothing compares old and new.
                this._data.Employee = value;
                this.OnPropertyChanged("Employee");
            }
        }

        /// <summary>
        /// Second key part, a short code accepted without a range check, from -32768 to 32767.
        /// </summary>
        public short Pay_Type
        {
            get
            {
                return this._data.Pay_Type;
            }
            set
            {
                this._data.Pay_Type = value;
                this.OnPropertyChanged("Pay_Type");
            }
        }

        /// <summary>
        /// Third key part, written along with the other two by the PrimaryKey setter.
        /// </summary>
        public string Pay_ID
        {
            get
            {
                return this._data.Pay_ID;
            }
            set
            {
                this._data.Pay_ID = value;
                this.OnPropertyChanged("Pay_ID");
            }
        }

        /// <summary>
        /// Stored as any short value, with no check against a set of codes.
        /// </summary>
        public short Calc_Method
        {
            get
            {
                return this._data.Calc_Method;
            }
            set
            {
                this._data.Calc_Method = value;
                this.OnPropertyChanged("Calc_Method");
            }
        }

        /// <summary>
        /// Held as a double, so arithmetic on it and on the totals rounds in binary, as in 0.1 +
        /// 0.2 giving 0.30000000000000004.
        /// </summary>
        public double Amount
        {
            get
            {
                return this._data.Amount;
            }
            set
            {
                this._data.Amount = value;
                this.OnPropertyChanged("Amount");
            }
        }

        public string Formula
        {
            get
            {
                return this._data.Formula;
            }
            set
            {
                this._data.Formula = value;
                this.OnPropertyChanged("Formula");
            }
        }

        /// <summary>
        /// Starts as false on a new entity, from the struct default.
        /// </summary>
        public bool Automatic
        {
            get
            {
                return this._data.Automatic;
            }
            set
            {
                this._data.Automatic = value;
                this.OnPropertyChanged("Automatic");
            }
        }

        public short Frequency
        {
            get
            {
                return this._data.Frequency;
            }
            set
            {
                this._data.Frequency = value;
                this.OnPropertyChanged("Frequency");
            }
        }

        public double Limit
        {
            get
            {
                return this._data.Limit;
            }
            set
            {
                this._data.Limit = value;
                this.OnPropertyChanged("Limit");
            }
        }

        /// <summary>
        /// A short, accepting -32768 to 32767 with no check on sign.
        /// </summary>
        public short Period
        {
            get
            {
                return this._data.Period;
            }
            set
            {
                this._data.Period = value;
                this.OnPropertyChanged("Period");
            }
        }

        /// <summary>
        /// A byte, so only 0 through 255 fit.
        /// </summary>
        public byte Sequence
        {
            get
            {
                return this._data.Sequence;
            }
            set
            {
                this._data.Sequence = value;
                this.OnPropertyChanged("Sequence");
            }
        }

        /// <summary>
        /// Units and Pay totals alternate by period from here to MTD_Pay. Each is stored on its
        /// own, and no setter updates its partner.
        /// </summary>
        public double Prior_Year_Units
        {
            get
            {
                return this._data.Prior_Year_Units;
            }
            set
            {
                this._data.Prior_Year_Units = value;
                this.OnPropertyChanged("Prior_Year_Units");
            }
        }

        public double YTD_Units
        {
            get
            {
                return this._data.YTD_Units;
            }
            set
            {
                this._data.YTD_Units = value;
                this.OnPropertyChanged("YTD_Units");
            }
        }

        public double Prior_Year_Pay
        {
            get
            {
                return this._data.Prior_Year_Pay;
            }
            set
            {
                this._data.Prior_Year_Pay = value;
                this.OnPropertyChanged("Prior_Year_Pay");
            }
        }

        public double YTD_Pay
        {
            get
            {
                return this._data.YTD_Pay;
            }
            set
            {
                this._data.YTD_Pay = value;
                this.OnPropertyChanged("YTD_Pay");
            }
        }

        public double Prior_Qtr_Units
        {
            get
            {
                return this._data.Prior_Qtr_Units;
            }
            set
            {
                this._data.Prior_Qtr_Units = value;
                this.OnPropertyChanged("Prior_Qtr_Units");
            }
        }

        public double QTD_Units
        {
            get
            {
                return this._data.QTD_Units;
            }
            set
            {
                this._data.QTD_Units = value;
                this.OnPropertyChanged("QTD_Units");
            }
        }

        public double Prior_Qtr_Pay
        {
            get
            {
                return this._data.Prior_Qtr_Pay;
            }
            set
            {
                this._data.Prior_Qtr_Pay = value;
                this.OnPropertyChanged("Prior_Qtr_Pay");
            }
        }

        public double QTD_Pay
        {
            get
            {
                return this._data.QTD_Pay;
            }
            set
            {
                this._data.QTD_Pay = value;
                this.OnPropertyChanged("QTD_Pay");
            }
        }

        public double Prior_Month_Units
        {
            get
            {
                return this._data.Prior_Month_Units;
            }
            set
            {
                this._data.Prior_Month_Units = value;
                this.OnPropertyChanged("Prior_Month_Units");
            }
        }

        public double MTD_Units
        {
            get
            {
                return this._data.MTD_Units;
            }
            set
            {
                this._data.MTD_Units = value;
                this.OnPropertyChanged("MTD_Units");
            }
        }

        public double Prior_Month_Pay
        {
            get
            {
                return this._data.Prior_Month_Pay;
            }
            set
            {
                this._data.Prior_Month_Pay = value;
                this.OnPropertyChanged("Prior_Month_Pay");
            }
        }

        public double MTD_Pay
        {
            get
            {
                return this._data.MTD_Pay;
            }
            set
            {
                this._data.MTD_Pay = value;
                this.OnPropertyChanged("MTD_Pay");
            }
        }

        /// <summary>
        /// Free-form string with no format check.
        /// </summary>
        public string Fund_ID
        {
            get
            {
                return this._data.Fund_ID;
            }
            set
            {
                this._data.Fund_ID = value;
                this.OnPropertyChanged("Fund_ID");
            }
        }

        public string Fund_Member_ID
        {
            get
            {
                return this._data.Fund_Member_ID;
            }
            set
            {
                this._data.Fund_Member_ID = value;
                this.OnPropertyChanged("Fund_Member_ID");
            }
        }

        /// <summary>
        /// Kept exactly as assigned; nothing here fills it or DateTimeStamp automatically.
        /// </summary>
        public string Operator_Stamp
        {
            get
            {
                return this._data.Operator_Stamp;
            }
            set
            {
                this._data.Operator_Stamp = value;
                this.OnPropertyChanged("Operator_Stamp");
            }
        }

        /// <summary>
        /// Base class override stored in _data. With no entry in
        /// PropertyDescriptionMappingDictionary, its label lookup returns null.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return this._data.DateTimeStamp;
            }
            set
            {
                this._data.DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Also overrides a base member and is stored in _data, but it does have a display label.
        /// </summary>
        public override string Row_ID
        {
            get
            {
                return this._data.Row_ID;
            }
            set
            {
                this._data.Row_ID = value;
                this.OnPropertyChanged("Row_ID");
            }
        }

        /// <summary>
        /// Defined here, not overridden, and stored as given.
        /// </summary>
        public string Row_Version
        {
            get
            {
                return this._data.Row_Version;
            }
            set
            {
                this._data.Row_Version = value;
                this.OnPropertyChanged("Row_Version");
            }
        }
        #endregion Properties
    }
}
