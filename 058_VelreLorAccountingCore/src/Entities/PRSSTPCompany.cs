/*
 * Holds one payer company record whose identity is the pair of ABN and branch code. Each value
 * lives in a private struct field behind a property that stores the value and then calls
 * OnPropertyChanged with its own name. PrimaryKey joins the two identity properties into a
 * PRSSTPCompanyKey on read and splits one back into them on write. A static dictionary with
 * GetHumanReadableDescription turns property names into display labels.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// A plain holder for the two parts of the company key. It defines no equality of its own, so
    /// two keys holding the same ABN and branch code are unequal under == and as dictionary keys.
    /// </summary>
    public class PRSSTPCompanyKey
    {
        public string Payer_ABN { get; set; }

        public UInt16 Payer_Branch_Code { get; set; }
    }

    /// <summary>
    /// Uses PRSSTPCompanyKey as the EntityBase type argument, so the key seen through PrimaryKey is
    /// a composite of two properties.
    /// </summary>
    public class PRSSTPCompany : EntityBase<PRSSTPCompanyKey>
    {
        private struct PRSSTPCompanyData
        {
            internal string Payer_ABN;
            internal UInt16 Payer_Branch_Code;
            internal string Payer_BMS_Identifier;
            internal string Payer_Organisation_Name;
            internal string Payer_Contact_Name;
            internal string Payer_Email_Address;
            internal string Payer_Phone;
            internal string Payer_Address_Line_1;
            internal string Payer_Address_Line_2;
            internal string Payer_SuburbTown;
            internal string Payer_StateTerritory_Cd;
            internal string Payer_Postcode;
            internal string Payer_Country_Code;
            internal string Operator_Stamp;
            /// <summary>
            /// A non-nullable DateTime, so an unset record reads as default(DateTime) rather than
            /// null.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        private PRSSTPCompanyData _data;

        /// <summary>
        /// The key is not stored separately. It is always derived from Payer_ABN and
        /// Payer_Branch_Code, so changing either property changes the key.
        /// </summary>
        public override PRSSTPCompanyKey PrimaryKey {
            get
            {
                // A new key object is built on every read. Editing the returned object does not
                // change this entity, and two reads give different instances.
                return new PRSSTPCompanyKey()
                {
                    Payer_ABN = Payer_ABN,
                    Payer_Branch_Code = Payer_Branch_Code,
                };
            }
            set
            {
                // Goes through the public setters instead of the struct, so notifications fire in
                // order: Payer_ABN, then Payer_Branch_Code, then PrimaryKey. Assigning a null key
                // throws a NullReferenceException here, before anything has changed.
                Payer_ABN = value.Payer_ABN;
                Payer_Branch_Code = value.Payer_Branch_Code;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        /// <summary>
        /// Has no entry for DateTimeStamp, so GetHumanReadableDescription returns null for that
        /// name. Keys are case-sensitive and are shared by all instances.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Payer_ABN", "Payer ABN" },
            { "Payer_Branch_Code", "Payer Branch Code" },
            { "Payer_BMS_Identifier", "Payer BMS Identifier" },
            { "Payer_Organisation_Name", "Payer Organisation Name" },
            { "Payer_Contact_Name", "Payer Contact Name" },
            { "Payer_Email_Address", "Payer Email Address" },
            { "Payer_Phone", "Payer Phone" },
            { "Payer_Address_Line_1", "Payer Address Line 1" },
            { "Payer_Address_Line_2", "Payer Address Line 2" },
            { "Payer_SuburbTown", "Payer Suburb/Town" },
            { "Payer_StateTerritory_Cd", "Payer State/Territory Cd" },
            { "Payer_Postcode", "Payer Postcode" },
            { "Payer_Country_Code", "Payer Country Code" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" },
        };

        /// <summary>
        /// Throws for a null name and returns null for any name the dictionary lacks. For example,
        /// "Payer_SuburbTown" gives "Payer Suburb/Town".
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            // The found flag is discarded. A missing key leaves description null, and that null is
            // returned.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string description);
            return description;
        }

        public string Payer_ABN
        {
            get { return _data.Payer_ABN; }
            set
            {
                _data.Payer_ABN = value;
                // Fires on every assignment, equal value or not. A caller watching only PrimaryKey
                // is notified only when the key is set as a whole, not when this property changes
                // alone.
                OnPropertyChanged(nameof(Payer_ABN));
            }
        }

        public UInt16 Payer_Branch_Code
        {
            get { return _data.Payer_Branch_Code; }
            set
            {
                _data.Payer_Branch_Code = value;
                OnPropertyChanged(nameof(Payer_Branch_Code));
            }
        }

        public string Payer_BMS_Identifier
        {
            get { return _data.Payer_BMS_Identifier; }
            set
            {
                _data.Payer_BMS_Identifier = value;
                OnPropertyChanged(nameof(Payer_BMS_Identifier));
            }
        }

        public string Payer_Organisation_Name
        {
            get { return _data.Payer_Organisation_Name; }
            set
            {
                _data.Payer_Organisation_Name = value;
                OnPropertyChanged(nameof(Payer_Organisation_Name));
            }
        }

        public string Payer_Contact_Name
        {
            get { return _data.Payer_Contact_Name; }
            set
            {
                _data.Payer_Contact_Name = value;
                OnPropertyChanged(nameof(Payer_Contact_Name));
            }
        }

        public string Payer_Email_Address
        {
            get { return _data.Payer_Email_Address; }
            set
            {
                _data.Payer_Email_Address = value;
                OnPropertyChanged(nameof(Payer_Email_Address));
            }
        }

        public string Payer_Phone
        {
            get { return _data.Payer_Phone; }
            set
            {
                _data.Payer_Phone = value;
                OnPropertyChanged(nameof(Payer_Phone));
            }
        }

        public string Payer_Address_Line_1
        {
            get { return _data.Payer_Address_Line_1; }
            set
            {
                _data.Payer_Address_Line_1 = value;
                OnPropertyChanged(nameof(Payer_Address_Line_1));
            }
        }

        public string Payer_Address_Line_2
        {
            get { return _data.Payer_Address_Line_2; }
            set
            {
                _data.Payer_Address_Line_2 = value;
                OnPropertyChanged(nameof(Payer_Address_Line_2));
            }
        }

        public string Payer_SuburbTown
        {
            get { return _data.Payer_SuburbTown; }
            set
            {
                _data.Payer_SuburbTown = value;
                OnPropertyChanged(nameof(Payer_SuburbTown));
            }
        }

        public string Payer_StateTerritory_Cd
        {
            get { return _data.Payer_StateTerritory_Cd; }
            set
            {
                _data.Payer_StateTerritory_Cd = value;
                OnPropertyChanged(nameof(Payer_StateTerritory_Cd));
            }
        }

        public string Payer_Postcode
        {
            get { return _data.Payer_Postcode; }
            set
            {
                _data.Payer_Postcode = value;
                OnPropertyChanged(nameof(Payer_Postcode));
            }
        }

        public string Payer_Country_Code
        {
            get { return _data.Payer_Country_Code; }
            set
            {
                _data.Payer_Country_Code = value;
                OnPropertyChanged(nameof(Payer_Country_Code));
            }
        }

        public string Operator_Stamp
        {
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged(nameof(Operator_Stamp));
            }
        }

        /// <summary>
        /// Overrides a base member, so code that works through EntityBase reads and writes this
        /// struct field as well.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        /// <summary>
        /// Also overrides a base member. Row_Version below does not, and is reachable only through
        /// this class.
        /// </summary>
        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged(nameof(Row_ID));
            }
        }

        public string Row_Version
        {
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged(nameof(Row_Version));
            }
        }
    }
}
