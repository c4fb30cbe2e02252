using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Gets or sets an entity key that represents the physical entity PRSUnionClass.
    /// </summary>
    public class PRSUnionClassKey 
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
        /// Gets or sets an attribute that represents the physical attribute Union_Class
        /// </summary>
        public String Union_Class { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRSUnionClassKey"/> class.
        /// </summary>
        public PRSUnionClassKey()
        {
        }

    } /* class */

    /// <summary>
    /// Gets or sets an entity that represents the physical entity PRSUnionClass.
    /// </summary>
    public class PRSUnionClass : EntityBase<PRSUnionClassKey>
    {
        /// <summary>
        /// Every column lives in this one value-type block. Until set, the strings are null and
        /// DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct PRSUnionClassData
        {
            internal String Union_ID;
            internal String Union_Local;
            internal String Union_Class;
            internal String Union_Class_Description;
            internal String Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal String Row_Version;
        };
        /// <summary>
        /// This must stay a mutable field, because the setters assign into its members in place.
        /// </summary>
        private PRSUnionClassData _data;


        /// <summary>
        /// Gets or sets the Primary Key of this Entity.
        /// </summary>
        public override PRSUnionClassKey PrimaryKey
        {
            // The key has three parts, so a Union_Class value is unique only within its Union_ID
            // and Union_Local. Each read returns a new key object.
            get { return new PRSUnionClassKey {Union_ID = Union_ID, Union_Local = Union_Local, Union_Class = Union_Class}; }
            set
            {
                // The parts are copied one at a time, and each raises its own notice. A listener
                // on one field can therefore see a partly updated key. PrimaryKey is raised last,
                // after all three are set. A null key throws NullReferenceException before
                // anything changes.
                Union_ID = value.Union_ID;
                Union_Local = value.Union_Local;
                Union_Class = value.Union_Class;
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
        /// Gets or sets an attribute that represents the physical attribute Union_Class
        /// </summary>
        [Description("Union Class")]
        public String Union_Class
        {
            get { return _data.Union_Class; }
            set
            {
                _data.Union_Class = value;
                OnPropertyChanged("Union_Class");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_Class_Description
        /// </summary>
        [Description("Union Class Description")]
        public String Union_Class_Description
        {
            get { return _data.Union_Class_Description; }
            set
            {
                _data.Union_Class_Description = value;
                OnPropertyChanged("Union_Class_Description");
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
            // DateTimeStamp has no map entry, so the description lookup returns null for it.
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
        public PRSUnionClass() { }
        #endregion

        #region Helper member declarations

        /// <summary>
        /// Entries are kept by hand, apart from the Description attributes, so add one for every
        /// new or renamed property. A duplicate key throws when the type is first used. The entries
        /// stay changeable despite readonly and are shared by all callers.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>() { { "Union_ID", "Union ID"},{ "Union_Local", "Union Local"},{ "Union_Class", "Union Class"},{ "Union_Class_Description", "Union Class Description"},{ "Operator_Stamp", "Operator Stamp"},{ "Row_ID", "Row ID"},{ "Row_Version", "Row Version"}};
        #endregion

    } /* class */
} /* namespace */
