/*
 * Represents one pay rate row whose values live in a private struct and are exposed through
 * properties that report each change by name. Every setter writes into the struct first and only
 * then calls OnPropertyChanged, so a handler that reads the property sees the new value. The
 * composite primary key is built on demand from Pay_Rate_Key and Pay_Table_Key. It is written back
 * by splitting a PRSPayRateKey into those two properties. Row_ID and DateTimeStamp override
 * members of EntityBase, so code working through the base type reads the same stored values.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PRS Pay Rate for HR10100 -- Pay Group Setup
    /// </summary>

    public class PRSPayRate : EntityBase<PRSPayRateKey>
    {
        /// <summary>
        /// Groups all column values in one value-type struct. Because _data is a field rather than
        /// a property, an assignment such as _data.Rate = value changes the stored struct in place
        /// instead of a temporary copy.
        /// </summary>
        private struct PRSPayRateData
        {
            /// <summary>
            /// Pay Rate Key
            /// </summary>
            internal string Pay_Rate_Key;
            /// <summary>
            /// Pay Table Key
            /// </summary>
            internal string Pay_Table_Key;
            /// <summary>
            /// Employee
            /// </summary>
            internal string Employee;
            /// <summary>
            /// Job
            /// </summary>
            internal string Job;
            /// <summary>
            /// Extra
            /// </summary>
            internal string Extra;
            /// <summary>
            /// JC Cost Code
            /// </summary>
            internal string JC_Cost_Code;
            /// <summary>
            /// JC Category
            /// </summary>
            internal string JC_Category;
            /// <summary>
            /// Equipment
            /// </summary>
            internal string Equipment;
            /// <summary>
            /// EQ Type
            /// </summary>
            internal string EQ_Type;
            /// <summary>
            /// Department
            /// </summary>
            internal string Department;
            /// <summary>
            /// Certified Class 
            /// </summary>
            internal string Certified_Class;
            /// <summary>
            /// Certified
            /// </summary>
            internal bool Certified;
            /// <summary>
            /// WC Code
            /// </summary>
            internal string WC_Code;
            /// <summary>
            /// Union Id
            /// </summary>
            internal string Union_ID;
            /// <summary>
            /// Union Local
            /// </summary>
            internal string Union_Local;
            /// <summary>
            /// Union Class
            /// </summary>
            internal string Union_Class;
            /// <summary>
            /// State
            /// </summary>
            internal string State;
            /// <summary>
            /// Shift
            /// </summary>
            internal string Shift;
            /// <summary>
            /// Day of Week
            /// </summary>
            internal short Day_of_Week;
            /// <summary>
            /// Misc 1
            /// </summary>
            internal string Misc_1;
            /// <summary>
            /// Misc 2
            /// </summary>
            internal string Misc_2;
            /// <summary>
            /// Rate
            /// </summary>
            internal double Rate;
            /// <summary>
            /// Formula 
            /// </summary>
            internal string Formula;
            /// <summary>
            /// Fringe Rate 
            /// </summary>
            internal double Fringe_Rate;
            /// <summary>
            /// Operator Stamp
            /// </summary>
            internal string Operator_Stamp;
            /// <summary>
            /// Date Time Stamp
            /// </summary>
            internal DateTime DateTimeStamp;
            /// <summary>
            /// Row_ID
            /// </summary>
            internal string Row_ID;
            /// <summary>
            /// Row_Version
            /// </summary>
            internal string Row_Version;
        }

        /// <summary>
        /// Starts as the default struct until setters fill it: string fields are null, Certified is
        /// false, Day_of_Week, Rate and Fringe_Rate are zero, and DateTimeStamp is
        /// DateTime.MinValue.
        /// </summary>
        private PRSPayRateData _data;

        //Gets the key fields in the required type
        public override PRSPayRateKey PrimaryKey
        {
            // Builds a fresh PRSPayRateKey on every read, so changing the returned object does not
            // change this entity; write a whole key back through the setter instead. Two reads
            // give distinct instances that are not equal by reference, since PRSPayRateKey defines
            // no Equals.
            get
            {
                // Copies the current values, so a key read before a later Pay_Table_Key change
                // keeps the old value.
                return new PRSPayRateKey { Pay_Rate_Key = Pay_Rate_Key, Pay_Table_Key = Pay_Table_Key };
            }
            // Expects a non-null key: a null value throws NullReferenceException at the first
            // member access, before either field changes.
            set
            {
                // Each assignment goes through the property setter, so listeners get three
                // notifications in order: Pay_Rate_Key, then Pay_Table_Key, then PrimaryKey.
                Pay_Rate_Key = value.Pay_Rate_Key;
                // Values are copied unchanged, including null or empty strings.
                Pay_Table_Key = value.Pay_Table_Key;
                // Raised after both parts are stored, so a PrimaryKey handler reads the complete
                // new key from the getter.
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        #region Data Properties

        /// <summary>
        /// Pay Rate Key
        /// </summary>
        public string Pay_Rate_Key
        {
            get
            {
                return _data.Pay_Rate_Key;
            }
            set
            {
                // Setting Pay_Rate_Key directly also changes what PrimaryKey returns. Only
                // Pay_Rate_Key is reported by name, though; a PrimaryKey notification comes only
                // from the PrimaryKey setter.
                _data.Pay_Rate_Key = value;
                // The name is passed as a string literal and must match the property name exactly,
                // so renaming the property means updating this string too; the same holds for
                // every setter below.
                OnPropertyChanged("Pay_Rate_Key");
            }
        }
        /// <summary>
        /// Pay Table Key
        /// </summary>
        public string Pay_Table_Key
        {
            get
            {
                return _data.Pay_Table_Key;
            }
            set
            {
                // Changing only this half of the key alters the PrimaryKey result, but raises only
                // a Pay_Table_Key notification.
                _data.Pay_Table_Key = value;
                OnPropertyChanged("Pay_Table_Key");
            }
        }
        /// <summary>
        /// Employee
        /// </summary>
        public string Employee
        {
            get
            {
                return _data.Employee;
            }
            set
            {
                // Like the other string criteria below, Employee starts null and is stored without
                // trimming or validation.
                _data.Employee = value;
                OnPropertyChanged("Employee");
            }
        }
        /// <summary>
        /// Job
        /// </summary>
        public string Job
        {
            get
            {
                return _data.Job;
            }
            set
            {
                // The setter does not compare old and new values, so assigning the same Job again
                // still raises a notification.
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }
        /// <summary>
        /// Extra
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
        /// JC_Cost_Code 
        /// </summary>
        public string JC_Cost_Code
        {
            get
            {
                return _data.JC_Cost_Code;
            }
            set
            {
                _data.JC_Cost_Code = value;
                OnPropertyChanged("JC_Cost_Code");
            }
        }
        /// <summary>
        /// JC_Category
        /// </summary>
        public string JC_Category
        {
            get
            {
                return _data.JC_Category;
            }
            set
            {
                _data.JC_Category = value;
                OnPropertyChanged("JC_Category");
            }
        }
        /// <summary>
        /// Equipment
        /// </summary>
        public string Equipment
        {
            get
            {
                return _data.Equipment;
            }
            set
            {
                _data.Equipment = value;
                OnPropertyChanged("Equipment");
            }
        }
        /// <summary>
        /// EQ_Type
        /// </summary>
        public string EQ_Type
        {
            get
            {
                return _data.EQ_Type;
            }
            set
            {
                _data.EQ_Type = value;
                OnPropertyChanged("EQ_Type");
            }
        }
        /// <summary>
        /// Department
        /// </summary>
        public string Department
        {
            get
            {
                return _data.Department;
            }
            set
            {
                _data.Department = value;
                OnPropertyChanged("Department");
            }
        }

        /// <summary>
        /// Certified_Class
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
        /// Certified
        /// </summary>
        public bool Certified
        {
            get
            {
                // Returns false when never set, since the struct's bool field starts at its
                // default.
                return _data.Certified;
            }
            set
            {
                _data.Certified = value;
                OnPropertyChanged("Certified");
            }
        }
        /// <summary>
        /// WC_Code
        /// </summary>
        public string WC_Code
        {
            get
            {
                return _data.WC_Code;
            }
            set
            {
                _data.WC_Code = value;
                OnPropertyChanged("WC_Code");
            }
        }

        /// <summary>
        /// Union_ID
        /// </summary>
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
        /// <summary>
        /// Union_Local
        /// </summary>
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
        /// <summary>
        /// Union_Class
        /// </summary>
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
        /// <summary>
        /// State
        /// </summary>
        public string State
        {
            get
            {
                return _data.State;
            }
            set
            {
                _data.State = value;
                OnPropertyChanged("State");
            }
        }
        /// <summary>
        /// Shift
        /// </summary>
        public string Shift
        {
            get
            {
                return _data.Shift;
            }
            set
            {
                _data.Shift = value;
                OnPropertyChanged("Shift");
            }
        }
        /// <summary>
        /// Day_of_Week
        /// </summary>
        public short Day_of_Week
        {
            get
            {
                // Day_of_Week is a short that reads 0 until set; no range is enforced here.
                return _data.Day_of_Week;
            }
            set
            {
                _data.Day_of_Week = value;
                OnPropertyChanged("Day_of_Week");
            }
        }
        /// <summary>
        /// Misc_1
        /// </summary>
        public string Misc_1
        {
            get
            {
                return _data.Misc_1;
            }
            set
            {
                _data.Misc_1 = value;
                OnPropertyChanged("Misc_1");
            }
        }
        /// <summary>
        /// Misc_2
        /// </summary>
        public string Misc_2
        {
            get
            {
                return _data.Misc_2;
            }
            set
            {
                _data.Misc_2 = value;
                OnPropertyChanged("Misc_2");
            }
        }

        /// <summary>
        /// Rate
        /// </summary>
        public double Rate
        {
            get
            {
                return _data.Rate;
            }
            set
            {
                // Rate is stored as a double without rounding, so whatever precision the caller
                // passes is kept.
                _data.Rate = value;
                OnPropertyChanged("Rate");
            }
        }
        /// <summary>
        /// Formula
        /// </summary>
        public string Formula
        {
            get
            {
                return _data.Formula;
            }
            set
            {
                // Formula is a plain string held alongside Rate; nothing in this class evaluates
                // it or relates it to Rate.
                _data.Formula = value;
                OnPropertyChanged("Formula");
            }
        }
        /// <summary>
        /// Fringe_Rate
        /// </summary>
        public double Fringe_Rate
        {
            get
            {
                return _data.Fringe_Rate;
            }
            set
            {
                // Fringe_Rate is stored independently of Rate, so setting one never changes the
                // other.
                _data.Fringe_Rate = value;
                OnPropertyChanged("Fringe_Rate");
            }
        }
        /// <summary>
        /// Operator Stamp
        /// </summary>
        public string Operator_Stamp
        {
            get
            {
                return _data.Operator_Stamp;
            }
            set
            {
                // Stores whatever operator value the caller supplies; the class does not fill it
                // in itself.
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }
        /// <summary>
        /// Date Time Stamp
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data.DateTimeStamp;
            }
            // Overrides the base DateTimeStamp, so reads through the base type return this
            // struct's value, which is DateTime.MinValue until assigned.
            set
            {
                // The DateTime is stored as given and keeps whatever Kind it carries; no
                // conversion to UTC or local time happens here.
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
        /// <summary>
        /// Row_ID
        /// </summary>
        public override string Row_ID
        {
            get
            {
                return _data.Row_ID;
            }
            // Overrides the base Row_ID, so reads through EntityBase<PRSPayRateKey> return this
            // stored string.
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }
        /// <summary>
        /// Row_Version
        /// </summary>
        public string Row_Version
        {
            get
            {
                return _data.Row_Version;
            }
            set
            {
                // Row_Version is held as received; nothing in this class compares it or updates it
                // when other fields change.
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }

        #endregion Data Properties
    }
}
