/*
 * Holds one address row keyed by a contact ID and an address type, keeping every column value in a
 * single private struct that each property reads and writes. Each setter stores its value and then
 * calls OnPropertyChanged with its own name. PrimaryKey is not stored: it is built on demand from
 * ContactID and AddressType, and assigning it writes those two properties back. A static table
 * maps property names to display labels for GetHumanReadableDescription. Each column property
 * carries a PervasiveIdentifier attribute with a column code.
 */
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABAddress : EntityBase<ABAddressKey>
    {
        #region ENTITY PROPERTIES
        /// <summary>
        /// Each read builds a fresh ABAddressKey from the two key columns, so editing the returned
        /// object leaves this entity unchanged. To change the key, assign a new key object to this
        /// property or set the two columns directly.
        /// </summary>
        public override ABAddressKey PrimaryKey
        {
            get
            {
                return new ABAddressKey
                {
                    ContactID = ContactID,
					AddressType = AddressType
                };
            }
            set
            {
                // Going through the properties rather than _data raises three notifications in
                // turn: ContactID, then AddressType, then PrimaryKey. A null key throws
                // NullReferenceException here, before any field changes.
                ContactID = value.ContactID;
                AddressType = value.AddressType;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }
				/// <summary>
				/// Keys come from nameof, so renaming a property keeps its entry in step; only the
				/// label strings are literal. Lookup uses the default string comparer and is
				/// case-sensitive, so "contactid" finds nothing.
				/// </summary>
				public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
{
    { nameof(ContactID), "Contact ID" },
    { nameof(AddressType), "Address Type" },
    { nameof(Address1), "Address 1" },
    { nameof(Address2), "Address 2" },
    { nameof(Address3), "Address 3" },
    { nameof(Address4), "Address 4" },
    { nameof(City), "City" },
    { nameof(State), "State" },
    { nameof(PostalCode), "Postal Code" },
    { nameof(Country), "Country" },
    { nameof(RowID), "Row ID" },
    { nameof(RowVersion), "Row Version" }
};

/// <summary>
/// Returns the display label for a property name. For example, "PostalCode" gives "Postal Code".
/// </summary>
public static string GetHumanReadableDescription(string propertyName)
{
if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));

    // The boolean result is ignored. On a miss, the out variable is left at null, so an unknown
    // name such as "Foo" returns null rather than throwing.
    PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string humanReadableDescription);
    return humanReadableDescription;
}
        [PervasiveIdentifier("ACTID")]
        public string ContactID
        {
            get
            {
                return _data.ContactID;
            }
            set
            {
                // No equality check is made, so assigning the same value again still raises the
                // change notification. The same holds for every setter in this class.
                _data.ContactID = value;
                OnPropertyChanged(nameof(ContactID));
            }
        }

        [PervasiveIdentifier("ATYPE")]
        public short AddressType
        {
            get
            {
                // As a short, this holds -32768 to 32767 and is 0 on a new instance. Together with
                // ContactID it forms the key.
                return _data.AddressType;
            }
            set
            {
                _data.AddressType = value;
                OnPropertyChanged(nameof(AddressType));
            }
        }

        [PervasiveIdentifier("AADD1")]
        public string Address1
        {
            get
            {
                return _data.Address1;
            }
            set
            {
                _data.Address1 = value;
                OnPropertyChanged(nameof(Address1));
            }
        }
        [PervasiveIdentifier("AADD2")]
        public string Address2
        {
            get
            {
                return _data.Address2;
            }
            set
            {
                _data.Address2 = value;
                OnPropertyChanged(nameof(Address2));
            }
        }
        [PervasiveIdentifier("AADD3")]
        public string Address3
        {
            get
            {
                return _data.Address3;
            }
            set
            {
                _data.Address3 = value;
                OnPropertyChanged(nameof(Address3));
            }
        }
        [PervasiveIdentifier("AADD4")]
        public string Address4
        {
            get
            {
                return _data.Address4;
            }
            set
            {
                _data.Address4 = value;
                OnPropertyChanged(nameof(Address4));
            }
        }

        [PervasiveIdentifier("ACITY")]
        public string City
        {
            get
            {
                return _data.City;
            }
            set
            {
                _data.City = value;
                OnPropertyChanged(nameof(City));
            }
        }

        [PervasiveIdentifier("ASTATE")]
        public string State
        {
            get
            {
                return _data.State;
            }
            set
            {
                _data.State = value;
                OnPropertyChanged(nameof(State));
            }
        }

        [PervasiveIdentifier("APSTLCD")]
        public string PostalCode
        {
            get
            {
                return _data.PostalCode;
            }
            set
            {
                _data.PostalCode = value;
                OnPropertyChanged(nameof(PostalCode));
            }
        }

        [PervasiveIdentifier("ACNTRY")]
        public string Country
        {
            get
            {
                return _data.Country;
            }
            set
            {
                _data.Country = value;
                OnPropertyChanged(nameof(Country));
            }
        }

        [PervasiveIdentifier("AOSTMP")]
        public string OperatorStamp
        {
            get
            {
                return _data.OperatorStamp;
            }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged(nameof(OperatorStamp));
            }
        }

        /// <summary>
        /// Declared as an override of the base member, but the value still lives in _data like the
        /// other columns. It holds DateTime.MinValue until set.
        /// </summary>
        [PervasiveIdentifier("ADSTMP")]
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

        [PervasiveIdentifier("ARWID")]
        public string RowID
        {
            get
            {
                return _data.RowID;
            }
            set
            {
                _data.RowID = value;
                OnPropertyChanged(nameof(RowID));
            }
        }

        [PervasiveIdentifier("ARWVR")]
        public string RowVersion
        {
            get
            {
                return _data.RowVersion;
            }
            set
            {
                _data.RowVersion = value;
                OnPropertyChanged(nameof(RowVersion));
            }
        }
        #endregion ENTITY PROPERTIES

        #region ENTITIES

        #endregion ENTITIES

		#region INFRASTRUCTURE

		/**
		 * For optimal performance, the class avoids using many separate instance variables.
		 * Instead, most properties store their data in a single structure instance.
		 */
		private ABAddressData _data;

		/// <summary>
		/// Because _data is a field and not a property, statements like _data.City = value change
		/// the stored struct in place. Copying _data into a local and editing that copy would leave
		/// the entity unchanged.
		/// </summary>
		private struct ABAddressData
		{
			internal string ContactID;
			internal short AddressType;
			internal string Address1;
			internal string Address2;
			internal string Address3;
			internal string Address4;
			internal string City;
			internal string State;
			internal string PostalCode;
			internal string Country;
			internal string OperatorStamp;
			internal DateTime DateTimeStamp;
			internal string RowID;
			internal string RowVersion;
		}

		/// <summary>
		/// Leaves _data at its default, so a new address has null strings, AddressType 0 and
		/// DateTimeStamp at DateTime.MinValue until properties are assigned.
		/// </summary>
		public ABAddress()
		{
		}

		#endregion INFRASTRUCTURE

	}
}
