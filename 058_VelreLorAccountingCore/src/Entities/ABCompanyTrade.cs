/*
 * Holds one trade entry for a company, keyed by the pair Company_Contact_ID and Trade, with sort
 * name, location, an estimating sub number and audit stamps. Like ABCompany, it derives from
 * EntityBaseNotesAndAttachments and overrides Links and Notes as plain auto-properties. Every
 * other value lives in one private struct, and each setter writes its field and calls
 * OnPropertyChanged with its own name. PrimaryKey is rebuilt from the two key properties on each
 * read.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABCompanyTrade : EntityBaseNotesAndAttachments<ABCompanyTradeKey>
    {
        #region ENTITY PROPERTIES
        /// <summary>
        /// A new ABCompanyTradeKey is created per read, so editing the returned key changes nothing
        /// here.
        /// </summary>
        public override ABCompanyTradeKey PrimaryKey
        {
            get
            {
                return new ABCompanyTradeKey
                {
                    Company_Contact_ID = Company_Contact_ID,
					Trade = Trade
                };
            }
            set
            {
                // Raises Company_Contact_ID, then Trade, then PrimaryKey notifications. A null key
                // throws NullReferenceException before any field is touched.
                Company_Contact_ID = value.Company_Contact_ID;
                Trade = value.Trade;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }
        public string Company_Contact_ID
        {
            get
            {
                return _data.Company_Contact_ID;
            }
            set
            {
                _data.Company_Contact_ID = value;
                OnPropertyChanged(nameof(Company_Contact_ID));
            }
        }

        public string Trade
        {
            get
            {
                return _data.Trade;
            }
            set
            {
                _data.Trade = value;
                OnPropertyChanged(nameof(Trade));
            }
        }

        /// <summary>
        /// Set on its own here; nothing in this class copies it from, or keeps it in step with,
        /// ABCompany.Sort_As.
        /// </summary>
        public string Company_Sort_As
        {
            get
            {
                return _data.Company_Sort_As;
            }
            set
            {
                _data.Company_Sort_As = value;
                OnPropertyChanged(nameof(Company_Sort_As));
            }
        }

        public string Company_Location
        {
            get
            {
                return _data.Company_Location;
            }
            set
            {
                _data.Company_Location = value;
                OnPropertyChanged(nameof(Company_Location));
            }
        }

        /// <summary>
        /// Unsigned 32-bit, so values run from 0 to 4294967295 and negatives cannot be stored.
        /// </summary>
        public uint Company_Est_Sub_Number
        {
            get
            {
                return _data.Company_Est_Sub_Number;
            }
            set
            {
                _data.Company_Est_Sub_Number = value;
                OnPropertyChanged(nameof(Company_Est_Sub_Number));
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
		private ABCompanyTradeData _data;

		/// <summary>
		/// Holds all column values. Links and Notes live outside it, so resetting _data would not
		/// clear them.
		/// </summary>
		private struct ABCompanyTradeData
		{
			internal string Company_Contact_ID;
			internal string Trade;
			internal string Company_Sort_As;
			internal string Company_Location;
			internal uint Company_Est_Sub_Number;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		/// <summary>
		/// Leaves Links and Notes null and the struct at its defaults until callers assign values.
		/// </summary>
		public ABCompanyTrade()
		{
		}

		#endregion INFRASTRUCTURE

	}
}
