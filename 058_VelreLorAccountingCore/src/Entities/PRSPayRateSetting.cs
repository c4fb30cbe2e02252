/*
 * Represents one pay rate setting row made of a description, a Pay_ID and a set of boolean flags.
 * All of these live in a private struct and are exposed through properties whose setters store the
 * value and then call OnPropertyChanged with the property name. The primary key is the single
 * Pay_Rate_Key field, wrapped in a fresh PRSPayRateSettingKey on each read. A static dictionary
 * maps property names to display labels, and GetHumanReadableDescription looks names up in it,
 * returning null for names it does not hold. Most flag names repeat the names of PRSPayRate's
 * criteria fields, but here each one is a bool rather than a value.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PRS Pay Rate Setting for HR10100 -- Pay Group Setup
    /// </summary>

    public class PRSPayRateSetting : EntityBase<PRSPayRateSettingKey>
    {
        /// <summary>
        /// Value-type storage that is changed in place through the _data field. A new instance
        /// starts with every flag false, every string null and DateTimeStamp at DateTime.MinValue.
        /// </summary>
        private struct PRSPayRateSettingData
        {
            /// <summary>
            /// Pay Rate Key
            /// </summary>
            internal string Pay_Rate_Key;
            /// <summary>
            /// Description
            /// </summary>
            internal string Description;
            /// <summary>
            /// Pay ID
            /// </summary>
            internal string Pay_ID;
            /// <summary>
            /// Employee
            /// </summary>
            internal bool Employee;
            /// <summary>
            /// Job 
            /// </summary>
            internal bool Job;
            /// <summary>
            /// Extra
            /// </summary>
            internal bool Extra;
            /// <summary>
            /// JC Cost Code
            /// </summary>
            internal bool JC_Cost_Code;
            /// <summary>
            /// JC Category
            /// </summary>
            internal bool JC_Category;
            /// <summary>
            /// Equipment
            /// </summary>
            internal bool Equipment;
            /// <summary>
            /// EQ Type
            /// </summary>
            internal bool EQ_Type;
            /// <summary>
            /// Department
            /// </summary>
            internal bool Department;
            /// <summary>
            /// Certified Class
            /// </summary>
            internal bool Certified_Class;
            /// <summary>
            /// Certified 
            /// </summary>
            internal bool Certified;
            /// <summary>
            /// WC Code 
            /// </summary>
            internal bool WC_Code;
            /// <summary>
            /// Union Id
            /// </summary>
            internal bool Union_ID;
            /// <summary>
            /// Union Local
            /// </summary>
            internal bool Union_Local;
            /// <summary>
            /// Union Class
            /// </summary>
            internal bool Union_Class;
            /// <summary>
            /// State
            /// </summary>
            internal bool State;
            /// <summary>
            /// Shift
            /// </summary>
            internal bool Shift;
            /// <summary>
            /// Day of the week
            /// </summary>
            internal bool Day_Of_The_Week;
            /// <summary>
            /// Misc 1
            /// </summary>
            internal bool Misc_1;
            /// <summary>
            /// Misc 2
            /// </summary>
            internal bool Misc_2;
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

        private PRSPayRateSettingData _data;

        //Gets the key fields in the required type  
        public override PRSPayRateSettingKey PrimaryKey
        {
            // Returns a new key object on each read, holding a copy of the current Pay_Rate_Key;
            // editing that object leaves the entity unchanged.
            get
            {
                return new PRSPayRateSettingKey
                {
                    Pay_Rate_Key = Pay_Rate_Key,
                };
            }
            // A null key throws NullReferenceException when value.Pay_Rate_Key is read, before
            // anything is stored.
            set
            {
                // Goes through the Pay_Rate_Key setter, so a Pay_Rate_Key notification fires
                // before the PrimaryKey one.
                Pay_Rate_Key = value.Pay_Rate_Key;

                // Raised after the value is stored. For example, setting a key whose Pay_Rate_Key
                // is "A" gives a Pay_Rate_Key notification, then a PrimaryKey one, and PrimaryKey
                // then returns a key holding "A".
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        ///<summary>
        /// Fields Descriptions 
        ///</summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
             { "Pay_Rate_Key", "Pay Rate Key" },
             { "Description", "Description" },
             { "Pay_ID", "Pay ID" },
             { "Employee", "Employee" },
             { "Job", "Job" },
             { "Extra", "Extra" },
             { "JC_Cost_Code", "JC Cost Code" },
             { "JC_Category", "JC Category" },
             { "Equipment", "Equipment" },
             { "EQ_Type", "EQ Type" },
             { "Department", "Department" },
             { "Certified_Class", "Certified Class" },
             { "Certified", "Certified" },
             { "WC_Code", "WC Code" },
             { "Union_ID", "Union ID" },
             { "Union_Local", "Union Local" },
             { "Union_Class", "Union Class" },
             { "State", "State" },
             { "Shift", "Shift" },
             { "Day_Of_The_Week", "Day Of The Week" },
             { "Misc_1", "Misc 1" },
             { "Misc_2", "Misc 2" },
             { "Operator_Stamp", "Operator Stamp" },
             { "Row_ID", "Row ID" },
             { "Row_Version", "Row Version" },
        };

        /// <summary>
        /// Return human readable description of a property
        /// </summary>
        /// <param name="propertyName">Entity property  name</param>
        /// <returns>Description</returns>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Rejects null explicitly, so the caller gets an ArgumentNullException that names
            // propertyName instead of one raised inside the dictionary lookup.
            if (propertyName is null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            // The found flag is ignored: when the name is absent, TryGetValue leaves description
            // null. The lookup uses the dictionary's default case-sensitive comparer. So "Pay_ID"
            // gives "Pay ID", but "pay_id" gives null, and so does "DateTimeStamp", which has no
            // entry.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string description);

            // Callers must handle a null result for any name the dictionary lacks, including the
            // empty string.
            return description;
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
                // Changing Pay_Rate_Key directly alters PrimaryKey's result, but only a
                // Pay_Rate_Key notification is raised.
                _data.Pay_Rate_Key = value;
                // The literal must match both the property name and its dictionary key, so a
                // rename needs all three updated together; the same holds for each setter below.
                OnPropertyChanged("Pay_Rate_Key");
            }
        }
        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get
            {
                return _data.Description;
            }
            set
            {
                // Description is free text held as given; it is separate from the display labels
                // in PropertyDescriptionMappingDictionary.
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Pay ID
        /// </summary>
        public string Pay_ID
        {
            get
            {
                return _data.Pay_ID;
            }
            set
            {
                // Pay_ID is a plain string with no link to the key, so changing it leaves
                // PrimaryKey unchanged.
                _data.Pay_ID = value;
                OnPropertyChanged("Pay_ID");
            }
        }
        /// <summary>
        /// Employee
        /// </summary>
        public bool Employee
        {
            get
            {
                // Every flag getter returns false until set, because bool fields in a new struct
                // default to false.
                return _data.Employee;
            }
            set
            {
                _data.Employee = value;
                OnPropertyChanged("Employee");
            }
        }
        /// <summary>
        /// Job
        /// </summary>
        public bool Job
        {
            get
            {
                return _data.Job;
            }
            set
            {
                // The setter does not compare old and new values, so assigning the same flag value
                // again still raises a notification.
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }
        /// <summary>
        /// Extra
        /// </summary>
        public bool Extra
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
        public bool JC_Cost_Code
        {
            get
            {
                return _data.JC_Cost_Code;
            }
            set
            {
                // JC_Cost_Code is a flag here, so its dictionary label "JC Cost Code" names a
                // flag, not a code value.
                _data.JC_Cost_Code = value;
                OnPropertyChanged("JC_Cost_Code");
            }
        }
        /// <summary>
        /// JC_Category
        /// </summary>
        public bool JC_Category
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
        public bool Equipment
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
        public bool EQ_Type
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
        public bool Department
        {
            get
            {
                // Flags are independent: setting Department touches no other field in the struct.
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
        public bool Certified_Class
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
                return _data.Certified;
            }
            set
            {
                // Certified and Certified_Class are separate flags; setting either one leaves the
                // other as it was.
                _data.Certified = value;
                OnPropertyChanged("Certified");
            }
        }
        /// <summary>
        /// WC_Code
        /// </summary>
        public bool WC_Code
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
        public bool Union_ID
        {
            get
            {
                return _data.Union_ID;
            }
            set
            {
                // Union_ID, Union_Local and Union_Class are three independent flags, each with its
                // own notification name.
                _data.Union_ID = value;
                OnPropertyChanged("Union_ID");
            }
        }
        /// <summary>
        /// Union_Local
        /// </summary>
        public bool Union_Local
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
        public bool Union_Class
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
        public bool State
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
        public bool Shift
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
        /// Day_Of_The_Week
        /// </summary>
        public bool Day_Of_The_Week
        {
            get
            {
                // Named Day_Of_The_Week here, while PRSPayRate uses Day_of_Week and a short, so
                // code that matches the two classes by name must map this one by hand.
                return _data.Day_Of_The_Week;
            }
            set
            {
                _data.Day_Of_The_Week = value;
                OnPropertyChanged("Day_Of_The_Week");
            }
        }
        /// <summary>
        /// Misc_1
        /// </summary>
        public bool Misc_1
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
        public bool Misc_2
        {
            get
            {
                return _data.Misc_2;
            }
            set
            {
                // Misc_2 is the last flag listed in the dictionary; after it come only the stamp
                // and row fields.
                _data.Misc_2 = value;
                OnPropertyChanged("Misc_2");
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
                // Operator_Stamp has a dictionary label, but DateTimeStamp below has none, so
                // GetHumanReadableDescription returns null for it.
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
            set
            {
                // Overrides the base member. The DateTime is stored unchanged, Kind included, and
                // reads DateTime.MinValue until set.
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
            set
            {
                // Overrides the base Row_ID, so reads through EntityBase<PRSPayRateSettingKey>
                // return this stored string.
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
                // Row_Version is stored as given; the class neither compares it nor updates it
                // when other fields change.
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }

        #endregion Data Properties
    }
}
