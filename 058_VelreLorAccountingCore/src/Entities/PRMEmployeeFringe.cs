/*
 * Defines the employee fringe record entity and its two-part key. PRMEmployeeFringeKey is a plain
 * holder of Employee and Fringe_ID. PRMEmployeeFringe keeps all column values in one private
 * struct and exposes each through a property that stores the value and then calls
 * OnPropertyChanged with the property's name. PrimaryKey translates between the entity and a key
 * object in both directions, and a static name-to-label dictionary backs
 * GetHumanReadableDescription. Fringe amounts and their basis amounts are separate stored columns
 * that no code here links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key object with auto-properties only. It defines no Equals or GetHashCode of its own, so two
    /// instances with the same Employee and Fringe_ID compare equal only by reference.
    /// </summary>
    public class PRMEmployeeFringeKey
    {
        public string Employee { get; set; }
        public string Fringe_ID { get; set; }
    }
    /// <summary>
    /// Entity keyed by PRMEmployeeFringeKey. PrimaryKey, DateTimeStamp and Row_ID override base
    /// members, and every other property is declared only here.
    /// </summary>
    public class PRMEmployeeFringe : EntityBase<PRMEmployeeFringeKey>
    {
        #region Data Definition

        /// <summary>
        /// One member per column, holding the values behind the properties. A new entity starts in
        /// default struct state: numbers at zero, Automatic false, strings null and DateTimeStamp
        /// at DateTime.MinValue.
        /// </summary>
        private struct PRMEmployeeFringeData
        {
            internal string Employee;
            internal string Fringe_ID;
            internal short Calc_Method;
            internal double Amount;
            internal string Formula;
            internal bool Automatic;
            internal short Frequency;
            internal double Limit;
            internal short Period;
            internal double Prior_Year_Fringe;
            internal double YTD_Fringe;
            internal double Prior_Qtr_Fringe;
            internal double QTD_Fringe;
            internal double Prior_Month_Fringe;
            internal double MTD_Fringe;
            internal double Transfer_Fringe;
            internal double Prior_Year_Basis;
            internal double YTD_Basis;
            internal double Prior_Qtr_Basis;
            internal double QTD_Basis;
            internal double Prior_Month_Basis;
            internal double MTD_Basis;
            internal double Transfer_Basis;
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
        /// Each setter mutates this field in place through this._data. That works because it is a
        /// field; the compiler would reject member assignment on a struct returned from a property.
        /// </summary>
        private PRMEmployeeFringe.PRMEmployeeFringeData _data;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The Primary Key. Used 
        /// during Updates and for general primary key use.
        /// </summary>
        public override PRMEmployeeFringeKey PrimaryKey
        {
            // Builds a new key each time from the current Employee and Fringe_ID, so edits to the
            // returned object stay local to it. With Employee "E7" and Fringe_ID "F2", the key
            // read back holds "E7" and "F2" until either property changes.
            get
            {
                return new PRMEmployeeFringeKey
                {
                    Employee = this.Employee, 
                    Fringe_ID = this.Fringe_ID, 
                };
            }
            // Routes both parts through their setters, giving notifications for Employee,
            // Fringe_ID and then PrimaryKey. A null argument fails with NullReferenceException
            // when value.Employee is read, so nothing is changed.
            set
            {
                this.Employee = value.Employee;
                this.Fringe_ID = value.Fringe_ID;
                this.OnPropertyChanged("PrimaryKey");
            }
        }
        /// <summary>
        /// Dictionary to index the propertyName to its human readable representation
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Employee", "Employee" },
            { "Fringe_ID", "Fringe ID" },
            { "Calc_Method", "Calc Method" },
            { "Amount", "Amount" },
            { "Formula", "Formula" },
            { "Automatic", "Automatic" },
            { "Frequency", "Frequency" },
            { "Limit", "Limit" },
            { "Period", "Period" },
            { "Prior_Year_Fringe", "Prior Year Fringe" },
            { "YTD_Fringe", "YTD Fringe" },
            { "Prior_Qtr_Fringe", "Prior Qtr Fringe" },
            { "QTD_Fringe", "QTD Fringe" },
            { "Prior_Month_Fringe", "Prior Month Fringe" },
            { "MTD_Fringe", "MTD Fringe" },
            { "Transfer_Fringe", "Transfer Fringe" },
            { "Prior_Year_Basis", "Prior Year Basis" },
            { "YTD_Basis", "YTD Basis" },
            { "Prior_Qtr_Basis", "Prior Qtr Basis" },
            { "QTD_Basis", "QTD Basis" },
            { "Prior_Month_Basis", "Prior Month Basis" },
            { "MTD_Basis", "MTD Basis" },
            { "Transfer_Basis", "Transfer Basis" },
            { "Fund_ID", "Fund ID" },
            { "Fund_Member_ID", "Fund Member ID" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" }
        };
        /// <summary>
        /// Looks up the label for a property name. Names are matched exactly, so "Transfer_Basis"
        /// yields "Transfer Basis", while "transfer_basis" or an unknown name yields null.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Null cannot be a dictionary key, so it is refused here with an ArgumentNullException
            // naming propertyName.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string propertyDescription;
            // TryGetValue's bool result is not used. When the name is absent, propertyDescription
            // is set to null and returned as is.
            PRMEmployeeFringe.PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);

            return propertyDescription;
        }

        /// <summary>
        /// Half of the composite key; PrimaryKey reads this value on every call.
        /// </summary>
        public string Employee
        {
            get
            {
                return this._data.Employee;
            }
            set
            {
                // Stores first and notifies second, so listeners read the new value. No equality
                // check is made, so assigning the same value again still notifies.
                this._data.Employee = value;
                this.OnPropertyChanged("Employee");
            }
        }

        /// <summary>
        /// Other half of the composite key, set together with Employee by the PrimaryKey setter.
        /// </summary>
        public string Fringe_ID
        {
            get
            {
                return this._data.Fringe_ID;
            }
            set
            {
                this._data.Fringe_ID = value;
                this.OnPropertyChanged("Fringe_ID");
            }
        }

        /// <summary>
        /// Any short value is kept as given; nothing here checks it against a set of codes.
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
        /// Stored as a double, so amounts are binary floating-point values and can show rounding;
        /// for example, 0.1 + 0.2 equals 0.30000000000000004.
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
        /// Defaults to false on a new entity because the struct member starts at its default.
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
        /// A short, so values range from -32768 to 32767, with no check on sign.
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
        /// The Fringe totals from Prior_Year_Fringe to Transfer_Fringe are independent stored
        /// values; setting one never adjusts another.
        /// </summary>
        public double Prior_Year_Fringe
        {
            get
            {
                return this._data.Prior_Year_Fringe;
            }
            set
            {
                this._data.Prior_Year_Fringe = value;
                this.OnPropertyChanged("Prior_Year_Fringe");
            }
        }

        public double YTD_Fringe
        {
            get
            {
                return this._data.YTD_Fringe;
            }
            set
            {
                this._data.YTD_Fringe = value;
                this.OnPropertyChanged("YTD_Fringe");
            }
        }

        public double Prior_Qtr_Fringe
        {
            get
            {
                return this._data.Prior_Qtr_Fringe;
            }
            set
            {
                this._data.Prior_Qtr_Fringe = value;
                this.OnPropertyChanged("Prior_Qtr_Fringe");
            }
        }

        public double QTD_Fringe
        {
            get
            {
                return this._data.QTD_Fringe;
            }
            set
            {
                this._data.QTD_Fringe = value;
                this.OnPropertyChanged("QTD_Fringe");
            }
        }

        public double Prior_Month_Fringe
        {
            get
            {
                return this._data.Prior_Month_Fringe;
            }
            set
            {
                this._data.Prior_Month_Fringe = value;
                this.OnPropertyChanged("Prior_Month_Fringe");
            }
        }

        public double MTD_Fringe
        {
            get
            {
                return this._data.MTD_Fringe;
            }
            set
            {
                this._data.MTD_Fringe = value;
                this.OnPropertyChanged("MTD_Fringe");
            }
        }

        public double Transfer_Fringe
        {
            get
            {
                return this._data.Transfer_Fringe;
            }
            set
            {
                this._data.Transfer_Fringe = value;
                this.OnPropertyChanged("Transfer_Fringe");
            }
        }

        /// <summary>
        /// The Basis totals follow the Fringe totals period by period but are kept separately;
        /// nothing here derives one set from the other.
        /// </summary>
        public double Prior_Year_Basis
        {
            get
            {
                return this._data.Prior_Year_Basis;
            }
            set
            {
                this._data.Prior_Year_Basis = value;
                this.OnPropertyChanged("Prior_Year_Basis");
            }
        }

        public double YTD_Basis
        {
            get
            {
                return this._data.YTD_Basis;
            }
            set
            {
                this._data.YTD_Basis = value;
                this.OnPropertyChanged("YTD_Basis");
            }
        }

        public double Prior_Qtr_Basis
        {
            get
            {
                return this._data.Prior_Qtr_Basis;
            }
            set
            {
                this._data.Prior_Qtr_Basis = value;
                this.OnPropertyChanged("Prior_Qtr_Basis");
            }
        }

        public double QTD_Basis
        {
            get
            {
                return this._data.QTD_Basis;
            }
            set
            {
                this._data.QTD_Basis = value;
                this.OnPropertyChanged("QTD_Basis");
            }
        }

        public double Prior_Month_Basis
        {
            get
            {
                return this._data.Prior_Month_Basis;
            }
            set
            {
                this._data.Prior_Month_Basis = value;
                this.OnPropertyChanged("Prior_Month_Basis");
            }
        }

        public double MTD_Basis
        {
            get
            {
                return this._data.MTD_Basis;
            }
            set
            {
                this._data.MTD_Basis = value;
                this.OnPropertyChanged("MTD_Basis");
            }
        }

        public double Transfer_Basis
        {
            get
            {
                return this._data.Transfer_Basis;
            }
            set
            {
                this._data.Transfer_Basis = value;
                this.OnPropertyChanged("Transfer_Basis");
            }
        }

        /// <summary>
        /// Plain string with no format check, like Fund_Member_ID.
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
        /// Stored exactly as assigned; no setter here fills it or DateTimeStamp automatically.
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
        /// Overrides the base class member yet is stored in _data. Since
        /// PropertyDescriptionMappingDictionary has no DateTimeStamp entry, its label lookup gives
        /// null.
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
        /// Base class override backed by _data; unlike DateTimeStamp, it has a display label.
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
        /// Declared here rather than overridden, and kept as an unchecked string.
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
