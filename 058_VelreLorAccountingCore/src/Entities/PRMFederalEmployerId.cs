using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// This entity class represents a PRM_FED_EMPLOYER_ID record.
    /// </summary>
    public class PRMFederalEmployerId : EntityBase<string>
    {
        #region Primary Key
        /// <summary>
        /// Gets or sets the primary key for this or updates the internal fields from the specified key.
        /// </summary>
        /// <remarks>You can use this property to set the internal fields of this object, or you can use this to get
        /// the primary key for this object with the internal fields already set.</remarks>
        /// <value>
        /// The primary key.
        /// </value>
        public override string PrimaryKey
        {
            // The key is the Federal field itself, so reading and writing PrimaryKey always agree
            // with Federal.
            get
            {
                return Federal;
            }

            // Assigning the key raises two events: "Federal" from its setter, then "PrimaryKey". A
            // null key is stored as is, not rejected.
            set
            {
                Federal = value;
                OnPropertyChanged("PrimaryKey");
            }
        }
        #endregion

        #region Property Information
        /// <summary>
        /// Maps an entity's property name (such as Operator_Stamp) to its human readable description (such as "Operator Stamp").
        /// </summary>
        /// <remarks>
        /// <para>The method <see cref="M:VelreLor.AccountingCore.Entities.PRMFederalEmployerId.GetHumanReadableDescription(System.String)" /> uses this dictionary to get the description from the property name provided.</para>
        /// </remarks>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Federal", "Federal"},
            { "Employer_Federal_ID_1", "Employer Federal ID 1"},
            { "Employer_Federal_ID_2", "Employer Federal ID 2"},
            { "Operator_Stamp", "Operator Stamp"},
            { "Row_ID", "Row ID"},
            { "Row_Version", "Row Version"},
        };

        /// <summary>
        /// Gets the human readable description of a specific property (field) in the object.
        /// </summary>
        /// <param name="propertyName">The name (as a string) of the property to retrieve.</param>
        /// <returns>The description of the related property, or null if the property is unknown.</returns>
        /// <remarks>
        /// <para><seealso cref="P:VelreLor.AccountingCore.Entities.PRMFederalEmployerId.PropertyDescriptionMappingDictionary" /></para>
        /// </remarks>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // A null name throws instead of returning null, since Dictionary.TryGetValue would
            // throw on a null key anyway.
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));
            // Exact, case-sensitive match; DateTimeStamp has no entry and returns null like any
            // unknown name.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var result);
            return result;
        }

        #endregion

        #region Properties
        /// <summary>
        /// A struct field changed in place by the setters; a copy of _data changed elsewhere would
        /// not reach this entity.
        /// </summary>
        private PRMFederalEmployerIdData _data; // Backing field that holds all native properties in a struct for maintainability.
        /// <summary>Backing storage for the field properties.</summary>
        private struct PRMFederalEmployerIdData
        {
            internal string Federal;
            internal string Employer_Federal_ID_1;
            internal string Employer_Federal_ID_2;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        #region Field Properties
        public string Federal
        {
            get
            {
                return _data.Federal;
            }
            // Setting Federal directly changes PrimaryKey but raises only the "Federal" event, not
            // "PrimaryKey".
            set
            {
                _data.Federal = value;
                OnPropertyChanged("Federal");
            }
        }
        public string Employer_Federal_ID_1
        {
            get
            {
                return _data.Employer_Federal_ID_1;
            }
            set
            {
                _data.Employer_Federal_ID_1 = value;
                OnPropertyChanged("Employer_Federal_ID_1");
            }
        }
        public string Employer_Federal_ID_2
        {
            get
            {
                return _data.Employer_Federal_ID_2;
            }
            set
            {
                _data.Employer_Federal_ID_2 = value;
                OnPropertyChanged("Employer_Federal_ID_2");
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
        public override DateTime DateTimeStamp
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
        #endregion
        #endregion
    }
}
