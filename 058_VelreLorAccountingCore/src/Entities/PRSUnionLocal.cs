using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Gets or sets an entity key that represents the physical entity PRSUnionLocal.
    /// </summary>
    public class PRSUnionLocalKey 
    {
        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_ID
        /// </summary>
        public String Union_ID { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_Local
        /// </summary>
        public String Union_Local { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRSUnionLocalKey"/> class.
        /// </summary>
        public PRSUnionLocalKey()
        {
        }

    } /* class */

    /// <summary>
    /// Gets or sets an entity that represents the physical entity PRSUnionLocal.
    /// </summary>
    public class PRSUnionLocal : EntityBase<PRSUnionLocalKey>
    {
        /// <summary>
        /// Every column lives in this one value-type block. Until set, the strings and both
        /// nullable dates are null, and DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct PRSUnionLocalData
        {
            internal String Union_ID;
            internal String Union_Local;
            internal String Union_Local_Description;
            internal String Address_1;
            internal String Address_2;
            internal String City;
            internal String State;
            internal String Zip_Code;
            internal String Contact_Name;
            internal String Contact_Phone_Number;
            internal String Contact_FAX_Number;
            /// <summary>
            /// Either date may be null. Nothing in this class requires a value or checks that
            /// Effective_Date comes before Good_Thru_Date.
            /// </summary>
            internal Nullable<DateTime> Effective_Date;
            internal Nullable<DateTime> Good_Thru_Date;
            internal String Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal String Row_Version;
        };
        /// <summary>
        /// This must stay a mutable field, because the setters assign into its members in place.
        /// </summary>
        private PRSUnionLocalData _data;


        /// <summary>
        /// Gets or sets the Primary Key of this Entity.
        /// </summary>
        public override PRSUnionLocalKey PrimaryKey
        {
            // The key has two parts, so a Union_Local value is unique only within its Union_ID.
            // Each read returns a new key object.
            get { return new PRSUnionLocalKey {Union_ID = Union_ID, Union_Local = Union_Local}; }
            set
            {
                // Union_ID is copied first, then Union_Local, each raising its own notice.
                // PrimaryKey is raised last, after both are set. A null key throws
                // NullReferenceException before anything changes.
                Union_ID = value.Union_ID;
                Union_Local = value.Union_Local;
                OnPropertyChanged("PrimaryKey");
            }
        }


        /// <summary>
        /// Gets the description value of the given property using DescriptionAttribute property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The description of the given property or null if no description is defined.</returns>
        /// <exception cref="ArgumentNullException">The argument 'propertyName'</exception>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // The check runs first so the exception names this method's argument rather than the
            // dictionary's.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string description;
            // For a name with no entry, description stays null and null is returned. Matching is
            // case-sensitive.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_ID
        /// </summary>
        [Description("Union ID")]
        public String Union_ID
        {
            get { return _data.Union_ID; }
            set
            {
                // Assigning the value already held still raises a change notice; no setter here
                // compares old and new.
                _data.Union_ID = value;
                OnPropertyChanged("Union_ID");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_Local
        /// </summary>
        [Description("Union Local")]
        public String Union_Local
        {
            get { return _data.Union_Local; }
            set
            {
                _data.Union_Local = value;
                OnPropertyChanged("Union_Local");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_Local_Description
        /// </summary>
        [Description("Union Local Description")]
        public String Union_Local_Description
        {
            get { return _data.Union_Local_Description; }
            set
            {
                _data.Union_Local_Description = value;
                OnPropertyChanged("Union_Local_Description");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Address_1
        /// </summary>
        [Description("Address 1")]
        public String Address_1
        {
            get { return _data.Address_1; }
            set
            {
                _data.Address_1 = value;
                OnPropertyChanged("Address_1");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Address_2
        /// </summary>
        [Description("Address 2")]
        public String Address_2
        {
            get { return _data.Address_2; }
            set
            {
                _data.Address_2 = value;
                OnPropertyChanged("Address_2");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute City
        /// </summary>
        [Description("City")]
        public String City
        {
            get { return _data.City; }
            set
            {
                _data.City = value;
                OnPropertyChanged("City");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute State
        /// </summary>
        [Description("State")]
        public String State
        {
            get { return _data.State; }
            set
            {
                _data.State = value;
                OnPropertyChanged("State");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Zip_Code
        /// </summary>
        [Description("Zip Code")]
        public String Zip_Code
        {
            get { return _data.Zip_Code; }
            set
            {
                _data.Zip_Code = value;
                OnPropertyChanged("Zip_Code");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Contact_Name
        /// </summary>
        [Description("Contact Name")]
        public String Contact_Name
        {
            get { return _data.Contact_Name; }
            set
            {
                _data.Contact_Name = value;
                OnPropertyChanged("Contact_Name");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Contact_Phone_Number
        /// </summary>
        [Description("Contact Phone Number")]
        public String Contact_Phone_Number
        {
            get { return _data.Contact_Phone_Number; }
            set
            {
                _data.Contact_Phone_Number = value;
                OnPropertyChanged("Contact_Phone_Number");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Contact_FAX_Number
        /// </summary>
        [Description("Contact FAX Number")]
        public String Contact_FAX_Number
        {
            get { return _data.Contact_FAX_Number; }
            set
            {
                _data.Contact_FAX_Number = value;
                OnPropertyChanged("Contact_FAX_Number");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Effective_Date
        /// </summary>
        [Description("Effective Date")]
        public Nullable<DateTime> Effective_Date
        {
            get { return _data.Effective_Date; }
            set
            {
                // Assigning null clears the date and still raises the notice.
                _data.Effective_Date = value;
                OnPropertyChanged("Effective_Date");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Good_Thru_Date
        /// </summary>
        [Description("Good Thru Date")]
        public Nullable<DateTime> Good_Thru_Date
        {
            get { return _data.Good_Thru_Date; }
            set
            {
                _data.Good_Thru_Date = value;
                OnPropertyChanged("Good_Thru_Date");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Operator_Stamp
        /// </summary>
        [Description("Operator Stamp")]
        public String Operator_Stamp
        {
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute DateTimeStamp
        /// </summary>
        public override DateTime DateTimeStamp
        {
            // Until assigned, this returns DateTime.MinValue. It has no map entry, so the
            // description lookup returns null for it.
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Row_ID
        /// </summary>
        [Description("Row ID")]
        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }
        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Record_Version
        /// </summary>
        [Description("Record Version")]
        public String Row_Version
        {
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public PRSUnionLocal() { }
        #endregion

        #region Helper member declarations

        /// <summary>
        /// Entries are kept by hand, apart from the Description attributes, so add one for every
        /// new or renamed property. A duplicate key throws when the type is first used. readonly
        /// fixes only the reference, and the entries are shared by every caller.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>() { { "Union_ID", "Union ID"},{ "Union_Local", "Union Local"},{ "Union_Local_Description", "Union Local Description"},{ "Address_1", "Address 1"},{ "Address_2", "Address 2"},{ "City", "City"},{ "State", "State"},{ "Zip_Code", "Zip Code"},{ "Contact_Name", "Contact Name"},{ "Contact_Phone_Number", "Contact Phone Number"},{ "Contact_FAX_Number", "Contact FAX Number"},{ "Effective_Date", "Effective Date"},{ "Good_Thru_Date", "Good Thru Date"},{ "Operator_Stamp", "Operator Stamp"},{ "Row_ID", "Row ID"},{ "Row_Version", "Row Version"}};
        #endregion

    } /* class */
} /* namespace */
