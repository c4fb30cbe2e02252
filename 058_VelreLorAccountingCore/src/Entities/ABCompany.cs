/*
 * Represents one company record keyed by a single contact ID, with names, five certification
 * flags, related contact IDs, phone and web details, and audit stamps. It derives from
 * EntityBaseNotesAndAttachments, so besides the column properties it overrides Links and Notes,
 * which are plain auto-properties kept outside the struct. All column values live in one private
 * struct. Each getter reads its field, and each setter writes the field and calls
 * OnPropertyChanged with the property name. PrimaryKey wraps Contact_ID in a new ABCompanyKey on
 * every read. GetHumanReadableDescription turns a property name into a display label through a
 * static table.
 */
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABCompany : EntityBaseNotesAndAttachments<ABCompanyKey>
    {
        #region ENTITY PROPERTIES
        /// <summary>
        /// Built fresh from Contact_ID on each read. Two reads give distinct objects that compare
        /// unequal by reference even when their Contact_ID matches, so compare the Contact_ID
        /// strings instead.
        /// </summary>
        public override ABCompanyKey PrimaryKey
        {
            get
            {
                return new ABCompanyKey
                {
                    Contact_ID = Contact_ID
                };
            }
            set
            {
                // Setting the key raises two notifications: Contact_ID first, then PrimaryKey. A
                // null key throws NullReferenceException before Contact_ID changes.
                Contact_ID = value.Contact_ID;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }
		/// <summary>
		/// Each entry pairs a property name, taken through nameof, with its label. Most labels just
		/// space out the name, with exceptions such as Email_Address shown as "E-mail Address".
		/// Names without an entry make the lookup return null.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
{
    { nameof(Contact_ID), "Contact ID" },
    { nameof(Company_Name), "Company Name" },
    { nameof(Sort_As), "Sort As" },
    { nameof(Location), "Location" },
    { nameof(Region), "Region" },
    { nameof(Type), "Type" },
    { nameof(MBE), "MBE" },
    { nameof(WBE), "WBE" },
    { nameof(SBE), "SBE" },
    { nameof(DBE), "DBE" },
    { nameof(VBE), "VBE" },
    { nameof(Primary_Contact_ID), "Primary Contact ID" },
    { nameof(AP_Contact_ID), "AP Contact ID" },
    { nameof(Estimating_Contact_ID), "Estimating Contact ID" },
    { nameof(Billing_Contact_ID), "Billing Contact ID" },
    { nameof(Primary_Phone), "Primary Phone" },
    { nameof(Primary_Fax), "Primary Fax" },
    { nameof(Company_Phone_1), "Company Phone 1" },
    { nameof(Company_Phone_2), "Company Phone 2" },
    { nameof(Company_Phone_3), "Company Phone 3" },
    { nameof(Email_Address), "E-mail Address" },
    { nameof(Web_Address), "Web Address" },
    { nameof(Send_Via), "Send Via" },
    { nameof(Estimating_Vendor), "Estimating Vendor" },
    { nameof(Inactive), "Inactive" },
    { nameof(Estimating_Sub_Number), "Estimating Sub Number" },
    { nameof(Misc_Code), "Misc Code" },
    { nameof(Sub_Group), "Sub Group" },
    { nameof(Currency), "Currency" },
    { nameof(CRM_Type), "CRM Type" },
    { nameof(Operator_Stamp), "Operator Stamp" },
    { nameof(Row_ID), "Row ID" },
    { nameof(Row_Version), "Row Version" }
};

/// <summary>
/// Example: "AP_Contact_ID" gives "AP Contact ID", while "ap_contact_id" gives null because the
/// default comparer is case-sensitive.
/// </summary>
public static string GetHumanReadableDescription(string propertyName)
{
// Checked first because TryGetValue throws on a null key. An empty string passes this check, finds
// no entry and returns null.
if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));

    // The boolean result is discarded. On a miss, humanReadableDescription holds null, and that is
    // what the method returns.
    PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string humanReadableDescription);
    return humanReadableDescription;
}
        [PervasiveIdentifier("CCTID")]
        public string Contact_ID
        {
            get
            {
                return _data.Contact_ID;
            }
            set
            {
                // Like every setter here, this writes and notifies even when the new value equals
                // the old one.
                _data.Contact_ID = value;
                OnPropertyChanged(nameof(Contact_ID));
            }
        }

        [PervasiveIdentifier("CNAME")]
        public string Company_Name
        {
            get
            {
                return _data.Company_Name;
            }
            set
            {
                _data.Company_Name = value;
                OnPropertyChanged(nameof(Company_Name));
            }
        }

        /// <summary>
        /// Stored independently of Company_Name, so setting the name does not update Sort_As, and
        /// the reverse is also true.
        /// </summary>
        [PervasiveIdentifier("CSORTAS")]
        public string Sort_As
        {
            get
            {
                return _data.Sort_As;
            }
            set
            {
                _data.Sort_As = value;
                OnPropertyChanged(nameof(Sort_As));
            }
        }

        [PervasiveIdentifier("CLOC")]
        public string Location
        {
            get
            {
                return _data.Location;
            }
            set
            {
                _data.Location = value;
                OnPropertyChanged(nameof(Location));
            }
        }
        [PervasiveIdentifier("CREGION")]
        public string Region
        {
            get
            {
                return _data.Region;
            }
            set
            {
                _data.Region = value;
                OnPropertyChanged(nameof(Region));
            }
        }
        [PervasiveIdentifier("CTYPE")]
        public string Type
        {
            get
            {
                return _data.Type;
            }
            set
            {
                _data.Type = value;
                OnPropertyChanged(nameof(Type));
            }
        }
        /// <summary>
        /// MBE through VBE are five independent booleans, each false on a new instance. Setting one
        /// raises a notification only for that property.
        /// </summary>
        [PervasiveIdentifier("CMBE")]
        public bool MBE
        {
            get
            {
                return _data.MBE;
            }
            set
            {
                _data.MBE = value;
                OnPropertyChanged(nameof(MBE));
            }
        }
        [PervasiveIdentifier("CWBE")]
        public bool WBE
        {
            get
            {
                return _data.WBE;
            }
            set
            {
                _data.WBE = value;
                OnPropertyChanged(nameof(WBE));
            }
        }
        [PervasiveIdentifier("CSBE")]
        public bool SBE
        {
            get
            {
                return _data.SBE;
            }
            set
            {
                _data.SBE = value;
                OnPropertyChanged(nameof(SBE));
            }
        }
        [PervasiveIdentifier("CDBE")]
        public bool DBE
        {
            get
            {
                return _data.DBE;
            }
            set
            {
                _data.DBE = value;
                OnPropertyChanged(nameof(DBE));
            }
        }
        [PervasiveIdentifier("CVBE")]
        public bool VBE
        {
            get
            {
                return _data.VBE;
            }
            set
            {
                _data.VBE = value;
                OnPropertyChanged(nameof(VBE));
            }
        }

        /// <summary>
        /// This and the three contact ID properties after it are plain strings. Nothing in this
        /// class checks them against any contact record or against Contact_ID.
        /// </summary>
        [PervasiveIdentifier("CPRICID")]
        public string Primary_Contact_ID
        {
            get
            {
                return _data.Primary_Contact_ID;
            }
            set
            {
                _data.Primary_Contact_ID = value;
                OnPropertyChanged(nameof(Primary_Contact_ID));
            }
        }

        [PervasiveIdentifier("CAPCID")]
        public string AP_Contact_ID
        {
            get
            {
                return _data.AP_Contact_ID;
            }
            set
            {
                _data.AP_Contact_ID = value;
                OnPropertyChanged(nameof(AP_Contact_ID));
            }
        }

        [PervasiveIdentifier("CESTCID")]
        public string Estimating_Contact_ID
        {
            get
            {
                return _data.Estimating_Contact_ID;
            }
            set
            {
                _data.Estimating_Contact_ID = value;
                OnPropertyChanged(nameof(Estimating_Contact_ID));
            }
        }

        [PervasiveIdentifier("CBILCID")]
        public string Billing_Contact_ID
        {
            get
            {
                return _data.Billing_Contact_ID;
            }
            set
            {
                _data.Billing_Contact_ID = value;
                OnPropertyChanged(nameof(Billing_Contact_ID));
            }
        }

        [PervasiveIdentifier("CPRIPHN")]
        public string Primary_Phone
        {
            get
            {
                return _data.Primary_Phone;
            }
            set
            {
                _data.Primary_Phone = value;
                OnPropertyChanged(nameof(Primary_Phone));
            }
        }

        [PervasiveIdentifier("CPRIFAX")]
        public string Primary_Fax
        {
            get
            {
                return _data.Primary_Fax;
            }
            set
            {
                _data.Primary_Fax = value;
                OnPropertyChanged(nameof(Primary_Fax));
            }
        }

        [PervasiveIdentifier("COTHPH1")]
        public string Company_Phone_1
        {
            get
            {
                return _data.Company_Phone_1;
            }
            set
            {
                _data.Company_Phone_1 = value;
                OnPropertyChanged(nameof(Company_Phone_1));
            }
        }

        [PervasiveIdentifier("COTHPH2")]
        public string Company_Phone_2
        {
            get
            {
                return _data.Company_Phone_2;
            }
            set
            {
                _data.Company_Phone_2 = value;
                OnPropertyChanged(nameof(Company_Phone_2));
            }
        }

        [PervasiveIdentifier("COTHPH3")]
        public string Company_Phone_3
        {
            get
            {
                return _data.Company_Phone_3;
            }
            set
            {
                _data.Company_Phone_3 = value;
                OnPropertyChanged(nameof(Company_Phone_3));
            }
        }

        /// <summary>
        /// Stored exactly as given, with no format check.
        /// </summary>
        [PervasiveIdentifier("CEMAIL")]
        public string Email_Address
        {
            get
            {
                return _data.Email_Address;
            }
            set
            {
                _data.Email_Address = value;
                OnPropertyChanged(nameof(Email_Address));
            }
        }

        [PervasiveIdentifier("CWEB")]
        public string Web_Address
        {
            get
            {
                return _data.Web_Address;
            }
            set
            {
                _data.Web_Address = value;
                OnPropertyChanged(nameof(Web_Address));
            }
        }

        /// <summary>
        /// Stored as a short with no range check, so any value from -32768 to 32767 is accepted.
        /// The class attaches no meaning to particular numbers.
        /// </summary>
        [PervasiveIdentifier("CSNDVIA")]
        public short Send_Via
        {
            get
            {
                return _data.Send_Via;
            }
            set
            {
                _data.Send_Via = value;
                OnPropertyChanged(nameof(Send_Via));
            }
        }

        [PervasiveIdentifier("CESTVND")]
        public bool Estimating_Vendor
        {
            get
            {
                return _data.Estimating_Vendor;
            }
            set
            {
                _data.Estimating_Vendor = value;
                OnPropertyChanged(nameof(Estimating_Vendor));
            }
        }

        /// <summary>
        /// Only a flag: setting it to true changes no other property here and does not block later
        /// edits to the record.
        /// </summary>
        [PervasiveIdentifier("CINACTV")]
        public bool Inactive
        {
            get
            {
                return _data.Inactive;
            }
            set
            {
                _data.Inactive = value;
                OnPropertyChanged(nameof(Inactive));
            }
        }

        /// <summary>
        /// Unsigned, so negative numbers cannot be stored. The value runs from 0, which is also the
        /// default, up to 4294967295.
        /// </summary>
        [PervasiveIdentifier("CESTSUB")]
        public uint Estimating_Sub_Number
        {
            get
            {
                return _data.Estimating_Sub_Number;
            }
            set
            {
                _data.Estimating_Sub_Number = value;
                OnPropertyChanged(nameof(Estimating_Sub_Number));
            }
        }

        /// <summary>
        /// A ushort, so it ranges from 0 to 65535 and starts at 0.
        /// </summary>
        [PervasiveIdentifier("CMISCCD")]
        public ushort Misc_Code
        {
            get
            {
                return _data.Misc_Code;
            }
            set
            {
                _data.Misc_Code = value;
                OnPropertyChanged(nameof(Misc_Code));
            }
        }

        [PervasiveIdentifier("CSUBGRP")]
        public string Sub_Group
        {
            get
            {
                return _data.Sub_Group;
            }
            set
            {
                _data.Sub_Group = value;
                OnPropertyChanged(nameof(Sub_Group));
            }
        }

        [PervasiveIdentifier("CCURREN")]
        public string Currency
        {
            get
            {
                return _data.Currency;
            }
            set
            {
                _data.Currency = value;
                OnPropertyChanged(nameof(Currency));
            }
        }

        [PervasiveIdentifier("CCRMTYP")]
        public string CRM_Type
        {
            get
            {
                return _data.CRM_Type;
            }
            set
            {
                _data.CRM_Type = value;
                OnPropertyChanged(nameof(CRM_Type));
            }
        }

        /// <summary>
        /// Written only through this setter. Nothing in the class fills this or DateTimeStamp
        /// automatically when other properties change.
        /// </summary>
        [PervasiveIdentifier("COSTMP")]
        public string Operator_Stamp
        {
            get
            {
                return _data.Operator_Stamp;
            }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged(nameof(Operator_Stamp));
            }
        }

        /// <summary>
        /// Declared as an override but backed by the struct like the other columns. It reads
        /// DateTime.MinValue until assigned.
        /// </summary>
        [PervasiveIdentifier("CDSTMP")]
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data.DateTimeStamp;
            }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        /// <summary>
        /// Row_ID is an override, while Row_Version below it is not. Both are plain strings held in
        /// _data.
        /// </summary>
        [PervasiveIdentifier("CRWID")]
        public override string Row_ID
        {
            get
            {
                return _data.Row_ID;
            }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged(nameof(Row_ID));
            }
        }

        [PervasiveIdentifier("CRWVR")]
        public string Row_Version
        {
            get
            {
                return _data.Row_Version;
            }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged(nameof(Row_Version));
            }
        }
        #endregion ENTITY PROPERTIES

        #region ENTITIES
        /// <inheritdoc/>
        public override ArrayList Links { get; set; }

        /// <inheritdoc/>
        public override string Notes { get; set; }
        #endregion ENTITIES

		#region INFRASTRUCTURE

		/**
		 * For optimal performance, the class avoids using many separate instance variables.
		 * Instead, most properties store their data in a single structure instance.
		 */
		private ABCompanyData _data;

		/// <summary>
		/// Mixes reference and value fields. Strings default to null, bools to false, numbers to 0,
		/// and DateTimeStamp to DateTime.MinValue. Links and Notes sit outside this struct as
		/// auto-properties.
		/// </summary>
		private struct ABCompanyData
		{
			internal string Contact_ID;
			internal string Company_Name;
			internal string Sort_As;
			internal string Location;
			internal string Region;
			internal string Type;
			internal bool MBE;
			internal bool WBE;
			internal bool SBE;
			internal bool DBE;
			internal bool VBE;
			internal string Primary_Contact_ID;
			internal string AP_Contact_ID;
			internal string Estimating_Contact_ID;
			internal string Billing_Contact_ID;
			internal string Primary_Phone;
			internal string Primary_Fax;
			internal string Company_Phone_1;
			internal string Company_Phone_2;
			internal string Company_Phone_3;
			internal string Email_Address;
			internal string Web_Address;
			internal short Send_Via;
			internal bool Estimating_Vendor;
			internal bool Inactive;
			internal uint Estimating_Sub_Number;
			internal ushort Misc_Code;
			internal string Sub_Group;
			internal string Currency;
			internal string CRM_Type;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		/// <summary>
		/// Adds nothing beyond the defaults, so Links and Notes also start null along with every
		/// struct field. Calling Links.Add before assigning an ArrayList would throw
		/// NullReferenceException.
		/// </summary>
		public ABCompany()
		{
		}

		#endregion INFRASTRUCTURE

	}
}
