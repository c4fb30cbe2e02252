/*
 * Holds one address row keyed by Contact_ID and Address_Type, with the same fields as ABAddress
 * under underscore names but without PervasiveIdentifier attributes or a description table. Column
 * values sit in one private struct. Getters read that struct, and setters write it and then call
 * OnPropertyChanged with the property name. PrimaryKey is derived from the two key properties on
 * each read and, when assigned, writes both of them back.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABCompanyPersonAddress : EntityBase<ABCompanyPersonAddressKey>
    {
        #region ENTITY PROPERTIES
        /// <summary>
        /// Each read returns a new ABCompanyPersonAddressKey, so changes made to that object never
        /// reach this entity.
        /// </summary>
        public override ABCompanyPersonAddressKey PrimaryKey
        {
            get
            {
                return new ABCompanyPersonAddressKey
                {
                    Contact_ID = Contact_ID,
					Address_Type = Address_Type
                };
            }
            set
            {
                // Listeners see Contact_ID notified first, while Address_Type still has its old
                // value. Address_Type is notified next, and PrimaryKey last, once both fields hold
                // the new values. A null key throws NullReferenceException before any change.
                Contact_ID = value.Contact_ID;
                Address_Type = value.Address_Type;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }
        public string Contact_ID
        {
            get
            {
                return _data.Contact_ID;
            }
            set
            {
                _data.Contact_ID = value;
                OnPropertyChanged(nameof(Contact_ID));
            }
        }

        /// <summary>
        /// A short with no range check; it is 0 on a new instance and forms half of the key.
        /// </summary>
        public short Address_Type
        {
            get
            {
                return _data.Address_Type;
            }
            set
            {
                _data.Address_Type = value;
                OnPropertyChanged(nameof(Address_Type));
            }
        }

        /// <summary>
        /// Address_1 to Address_4 are separate strings stored as given. No setter shifts, trims or
        /// merges them.
        /// </summary>
        public string Address_1
        {
            get
            {
                return _data.Address_1;
            }
            set
            {
                _data.Address_1 = value;
                OnPropertyChanged(nameof(Address_1));
            }
        }
        public string Address_2
        {
            get
            {
                return _data.Address_2;
            }
            set
            {
                _data.Address_2 = value;
                OnPropertyChanged(nameof(Address_2));
            }
        }
        public string Address_3
        {
            get
            {
                return _data.Address_3;
            }
            set
            {
                _data.Address_3 = value;
                OnPropertyChanged(nameof(Address_3));
            }
        }
        public string Address_4
        {
            get
            {
                return _data.Address_4;
            }
            set
            {
                _data.Address_4 = value;
                OnPropertyChanged(nameof(Address_4));
            }
        }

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

        /// <summary>
        /// Kept as a string, so leading zeros and letters survive exactly as entered.
        /// </summary>
        public string Postal_Code
        {
            get
            {
                return _data.Postal_Code;
            }
            set
            {
                _data.Postal_Code = value;
                OnPropertyChanged(nameof(Postal_Code));
            }
        }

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
        /// Overrides the base member while storing in _data. It reads DateTime.MinValue until set.
        /// </summary>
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
        /// Row_ID is an override, but Row_Version below it is not. Both are strings held in the
        /// struct.
        /// </summary>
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

        #endregion ENTITIES

		#region INFRASTRUCTURE

		/**
		 * For optimal performance, the class avoids using many separate instance variables.
		 * Instead, most properties store their data in a single structure instance.
		 */
		private ABCompanyPersonAddressData _data;

		/// <summary>
		/// A private struct held in a field, so the accessors above mutate it in place. A copy
		/// taken into a local would not write back.
		/// </summary>
		private struct ABCompanyPersonAddressData
		{
			internal string Contact_ID;
			internal short Address_Type;
			internal string Address_1;
			internal string Address_2;
			internal string Address_3;
			internal string Address_4;
			internal string City;
			internal string State;
			internal string Postal_Code;
			internal string Country;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		/// <summary>
		/// Leaves every field at its default: null strings, Address_Type 0 and DateTimeStamp at
		/// DateTime.MinValue.
		/// </summary>
		public ABCompanyPersonAddress()
		{
		}

		#endregion INFRASTRUCTURE

	}
}
