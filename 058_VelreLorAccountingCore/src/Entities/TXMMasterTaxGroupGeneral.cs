/*
 * Holds one tax group record keyed by Tax_Group, with a description, a compound-rates flag, a
 * total percent, a state code and audit stamps. All values live in one private struct. Getters
 * read it, and setters write it and then call OnPropertyChanged with the property name. PrimaryKey
 * wraps Tax_Group in a new TXMMasterTaxGroupGeneralKey on each read, and assigning it sets
 * Tax_Group.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class TXMMasterTaxGroupGeneral : EntityBase<TXMMasterTaxGroupGeneralKey>
    {
        #region ENTITY PROPERTIES
        /// <summary>
        /// Derived on every read, so the returned key is a snapshot and editing it does not change
        /// Tax_Group.
        /// </summary>
        public override TXMMasterTaxGroupGeneralKey PrimaryKey
        {
            get
            {
                return new TXMMasterTaxGroupGeneralKey
                {
                    Tax_Group = Tax_Group
                };
            }
            set
            {
                // Raises Tax_Group, then PrimaryKey. A null key throws NullReferenceException
                // before Tax_Group changes.
                Tax_Group = value.Tax_Group;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }
        public string Tax_Group
        {
            get
            {
                return _data.Tax_Group;
            }
            set
            {
                _data.Tax_Group = value;
                OnPropertyChanged(nameof(Tax_Group));
            }
        }

        public string Description
        {
            get
            {
                return _data.Description;
            }
            set
            {
                _data.Description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Only a stored flag. Nothing in this class reads it or uses it to compute
        /// Total_Group_Percent.
        /// </summary>
        public bool Compound_Tax_Rates
        {
            get
            {
                return _data.Compound_Tax_Rates;
            }
            set
            {
                _data.Compound_Tax_Rates = value;
                OnPropertyChanged(nameof(Compound_Tax_Rates));
            }
        }

        /// <summary>
        /// Holds whatever was last assigned, with no range check and no calculation from other
        /// fields. As a double, a value such as 8.1 is kept as the nearest binary fraction, so
        /// exact equality tests against decimal amounts can fail.
        /// </summary>
        public double Total_Group_Percent
        {
            get
            {
                return _data.Total_Group_Percent;
            }
            set
            {
                _data.Total_Group_Percent = value;
                OnPropertyChanged(nameof(Total_Group_Percent));
            }
        }

        /// <summary>
        /// A free string with no format check, independent of the other fields.
        /// </summary>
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
		private TXMMasterTaxGroupGeneralData _data;

		/// <summary>
		/// Mutated in place through the _data field. Strings start null, Compound_Tax_Rates starts
		/// false, Total_Group_Percent starts at 0.0, and DateTimeStamp starts at DateTime.MinValue.
		/// </summary>
		private struct TXMMasterTaxGroupGeneralData
		{
			internal string Tax_Group;
			internal string Description;
			internal bool Compound_Tax_Rates;
			internal double Total_Group_Percent;
			internal string State;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		/// <summary>
		/// Performs no setup, so a new tax group holds only these defaults until properties are
		/// assigned.
		/// </summary>
		public TXMMasterTaxGroupGeneral()
		{
		}

		#endregion INFRASTRUCTURE

	}
}
