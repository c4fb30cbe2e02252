/*
 * Holds one group record keyed by Contact_ID, with a group name and audit stamps. The values live
 * in one private struct. Getters read it, and setters write it and call OnPropertyChanged with
 * their own name. PrimaryKey wraps Contact_ID in a new ABGroupKey on each read, and assigning it
 * sets Contact_ID.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABGroup : EntityBase<ABGroupKey>
    {
        #region ENTITY PROPERTIES
        /// <summary>
        /// Each read returns a new ABGroupKey, so altering the returned object does not change this
        /// entity.
        /// </summary>
        public override ABGroupKey PrimaryKey
        {
            get
            {
                return new ABGroupKey
                {
                    Contact_ID = Contact_ID
                };
            }
            set
            {
                // Raises Contact_ID, then PrimaryKey. A null key throws NullReferenceException
                // before any change.
                Contact_ID = value.Contact_ID;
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
        /// Stored as given and independent of Contact_ID.
        /// </summary>
        public string Group_Name
        {
            get
            {
                return _data.Group_Name;
            }
            set
            {
                _data.Group_Name = value;
                OnPropertyChanged(nameof(Group_Name));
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
		private ABGroupData _data;

		/// <summary>
		/// Held in a field and mutated in place by the accessors. All strings start null, and
		/// DateTimeStamp starts at DateTime.MinValue.
		/// </summary>
		private struct ABGroupData
		{
			internal string Contact_ID;
			internal string Group_Name;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		/// <summary>
		/// Leaves every value at its default until assigned.
		/// </summary>
		public ABGroup()
		{
		}

		#endregion INFRASTRUCTURE

	}
}
