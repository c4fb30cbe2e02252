using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{    
    /// <summary>
    /// Gets or sets an entity that represents the physical entity PRSUnion.
    /// </summary>
    public class PRSUnion : EntityBase<PRSUnionKey>
    {
        /// <summary>
        /// Every column lives in this one value-type block. Until set, the strings are null and
        /// DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct PRSUnionData
        {
            internal String Union_ID;
            internal String Union_Description;
            internal String Address_1;
            internal String Address_2;
            internal String City;
            internal String State;
            internal String Zip_Code;
            internal String Contact_Name;
            internal String Contact_Phone_Number;
            internal String Contact_FAX_Number;
            internal String Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal String Row_Version;
        };
        /// <summary>
        /// This must stay a plain mutable field. The setters assign into its members in place,
        /// which would not compile if it were readonly or turned into a property.
        /// </summary>
        private PRSUnionData _data;


        /// <summary>
        /// Gets or sets the Primary Key of this Entity.
        /// </summary>
        public override PRSUnionKey PrimaryKey
        {
            // Each read builds a new key from the current Union_ID. Changing the returned key
            // object does not change this record.
            get { return new PRSUnionKey {Union_ID = Union_ID}; }
            set
            {
                // A null key throws NullReferenceException here, before any field changes or any
                // notice is raised.
                Union_ID = value.Union_ID;
                // This is raised after Union_ID's own notice, so a PrimaryKey listener already
                // sees the new value. One key assignment raises two notices.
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
            // The check runs first so the exception names this method's argument. The dictionary
            // lookup would also throw on a null key.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string description;
            // The bool result is ignored on purpose. For a name with no entry, description stays
            // null and null is returned. The lookup is case-sensitive, so "union_id" finds
            // nothing.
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
                // There is no equality check here or in the setters below. Assigning the value
                // already held still raises a change notice.
                _data.Union_ID = value;
                OnPropertyChanged("Union_ID");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_Description
        /// </summary>
        [Description("Union Description")]
        public String Union_Description
        {
            get { return _data.Union_Description; }
            set
            {
                _data.Union_Description = value;
                OnPropertyChanged("Union_Description");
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
            // DateTimeStamp has no Description attribute and no map entry, so
            // GetHumanReadableDescription returns null for it.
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
        public PRSUnion() { }
        #endregion

        #region Helper member declarations

        /// <summary>
        /// The map is kept by hand, apart from the Description attributes, so a new or renamed
        /// property needs an entry here too. A duplicate key makes this initializer throw,
        /// surfacing as a TypeInitializationException when the type is first used. readonly fixes
        /// only the reference: the entries can still be changed, and every caller shares them.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>() { { "Union_ID", "Union ID"},{ "Union_Description", "Union Description"},{ "Address_1", "Address 1"},{ "Address_2", "Address 2"},{ "City", "City"},{ "State", "State"},{ "Zip_Code", "Zip Code"},{ "Contact_Name", "Contact Name"},{ "Contact_Phone_Number", "Contact Phone Number"},{ "Contact_FAX_Number", "Contact FAX Number"},{ "Operator_Stamp", "Operator Stamp"},{ "Row_ID", "Row ID"},{ "Row_Version", "Row Version"}};
        #endregion

    } /* class */
} /* namespace */
