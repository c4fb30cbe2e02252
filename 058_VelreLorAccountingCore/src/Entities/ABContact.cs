/*
 * Holds one contact record keyed by Contact_ID, with a name, a numeric type, an inactive flag and
 * audit stamps. The values live in one private struct that every property reads and writes, and
 * each setter then calls OnPropertyChanged with its own name. PrimaryKey wraps Contact_ID in a new
 * ABContactKey on each read. A static name-to-label table backs GetHumanReadableDescription, and
 * each column property carries a PervasiveIdentifier attribute.
 */
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABContact : EntityBase<ABContactKey>
    {
        #region ENTITY PROPERTIES
        /// <summary>
        /// Derived on each read, so two reads return different key objects holding the same
        /// Contact_ID.
        /// </summary>
        public override ABContactKey PrimaryKey
        {
            get
            {
                return new ABContactKey
                {
                    Contact_ID = Contact_ID
                };
            }
            set
            {
                // Raises Contact_ID and then PrimaryKey. A null key throws NullReferenceException
                // before Contact_ID changes.
                Contact_ID = value.Contact_ID;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

		/// <summary>
		/// Keys come from nameof, so they follow property renames. Lookups are case-sensitive, so
		/// "contact_id" misses, and names without an entry return null.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
{
    { nameof(Contact_ID), "Contact ID" },
    { nameof(Contact_name), "Contact name" },
    { nameof(Type), "Type" },
    { nameof(Inactive), "Inactive" },
    { nameof(Operator_Stamp), "Operator Stamp" },
    { nameof(Row_ID), "Row ID" },
    { nameof(Row_Version), "Row Version" }
};

/// <summary>
/// Example: "Contact_name" gives "Contact name", and "Type" gives "Type".
/// </summary>
public static string GetHumanReadableDescription(string propertyName)
{
// Guards against the ArgumentNullException that TryGetValue would raise on a null key. An empty
// string passes the check and returns null.
if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));

    // A miss leaves the out variable null, so unknown names return null instead of throwing.
    PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string humanReadableDescription);
    return humanReadableDescription;
}
        /// <summary>
        /// Contact ID
        /// </summary>
        [PervasiveIdentifier("CTID")]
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
        /// Contact name
        /// </summary>
        [PervasiveIdentifier("CTNAME")]
        public string Contact_name
        {
            get
            {
                return _data.Contact_name;
            }
            set
            {
                _data.Contact_name = value;
                OnPropertyChanged(nameof(Contact_name));
            }
        }

        /// <summary>
        /// Type
        /// </summary>
        [PervasiveIdentifier("CTTYPE")]
        public short Type
        {
            // A short, stored without range checks, so anything from -32768 to 32767 is accepted.
            // It starts at 0.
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
        /// Inactive
        /// </summary>
        [PervasiveIdentifier("CTINACT")]
        public bool Inactive
        {
            // Starts false and changes only when assigned; no other property reacts to it.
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
        /// Operator Stamp
        /// </summary>
        [PervasiveIdentifier("CTOSTMP")]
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
        /// Date Time Stamp
        /// </summary>
        [PervasiveIdentifier("CTDSTMP")]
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
        /// Row ID
        /// </summary>
        [PervasiveIdentifier("CTRWID")]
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

        /// <summary>
        /// Row Version
        /// </summary>
        [PervasiveIdentifier("CTRWVR")]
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
		private ABContactData _data;

		/// <summary>
		/// Private and held in a field, so the accessors mutate it in place. Its strings start
		/// null, Type starts at 0, Inactive starts false, and DateTimeStamp starts at
		/// DateTime.MinValue.
		/// </summary>
		private struct ABContactData
		{
			internal string Contact_ID;
			internal string Contact_name;
			internal short Type;
			internal bool Inactive;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		/// <summary>
		/// Performs no setup, so a new contact carries only the struct defaults until properties
		/// are assigned.
		/// </summary>
		public ABContact()
		{
		}

		#endregion INFRASTRUCTURE

	}
}
