/*
 * Defines the composite key and the entity for tax table rows. Each row is identified by Tax_ID,
 * Status and Lower_Limit, and also carries Higher_Limit, Amount, Percent, Formula and audit
 * columns. Values live in one private struct, and each setter stores its value and then calls
 * OnPropertyChanged with the property name. A static label map backs GetHumanReadableDescription.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Plain holder that does not override Equals or GetHashCode, so two keys with the same three
    /// values compare unequal by default.
    /// </summary>
    public class PRXTaxTableKey
    {
		public String Tax_ID { get; set; }
		public String Status { get; set; }
		public Double Lower_Limit { get; set; }
	}

	public class PRXTaxTable : EntityBase<PRXTaxTableKey>
	{
		public override PRXTaxTableKey PrimaryKey
		{
			get
			{
				// Copies the three key columns into a new key on each read, so changing that key
				// does not change the entity.
				return new PRXTaxTableKey()
				{
					Tax_ID = Tax_ID,
					Status = Status,
					Lower_Limit = Lower_Limit
				};
			}

			set
			{
				// Each assignment goes through its property, so one key assignment raises Tax_ID,
				// Status and Lower_Limit notifications in that order and then PrimaryKey; a null
				// key throws before any of them.
				Tax_ID = value.Tax_ID;
				Status = value.Status;
				Lower_Limit = value.Lower_Limit;
				OnPropertyChanged("PrimaryKey");
			}
		}

		public static String GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}

			string description;
			// A name that is unknown or cased differently returns null; a null name has already
			// thrown ArgumentNullException above.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
			return description;
		}

		private struct PRXTaxTableData
		{
			internal String Tax_ID;
			internal String Status;
			internal Double Lower_Limit;
			internal Double Higher_Limit;
			internal Double Amount;
			internal Double Percent;
			internal String Formula;
			internal String Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal String Row_ID;
			internal String Row_Version;
		}

		/// <summary>
		/// Zeroed until set: strings null, limits and amounts 0, and DateTimeStamp at
		/// DateTime.MinValue.
		/// </summary>
		private PRXTaxTableData _data;

		public String Tax_ID
		{
			get
			{
				return this._data.Tax_ID;
			}
			set
			{
				this._data.Tax_ID = value;
				OnPropertyChanged("Tax_ID");
			}
		}

		public String Status
		{
			get
			{
				return this._data.Status;
			}
			set
			{
				this._data.Status = value;
				OnPropertyChanged("Status");
			}
		}

		public Double Lower_Limit
		{
			get
			{
				return this._data.Lower_Limit;
			}
			set
			{
				this._data.Lower_Limit = value;
				OnPropertyChanged("Lower_Limit");
			}
		}

		public Double Higher_Limit
		{
			get
			{
				return this._data.Higher_Limit;
			}
			set
			{
				this._data.Higher_Limit = value;
				OnPropertyChanged("Higher_Limit");
			}
		}

		public Double Amount
		{
			get
			{
				return this._data.Amount;
			}
			set
			{
				this._data.Amount = value;
				OnPropertyChanged("Amount");
			}
		}

		public Double Percent
		{
			get
			{
				return this._data.Percent;
			}
			set
			{
				this._data.Percent = value;
				OnPropertyChanged("Percent");
			}
		}

		public String Formula
		{
			get
			{
				return this._data.Formula;
			}
			set
			{
				this._data.Formula = value;
				OnPropertyChanged("Formula");
			}
		}

		public String Operator_Stamp
		{
			get
			{
				return this._data.Operator_Stamp;
			}
			set
			{
				this._data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		public override DateTime DateTimeStamp
		{
			get
			{
				return this._data.DateTimeStamp;
			}
			set
			{
				this._data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		public override String Row_ID
		{
			get
			{
				return this._data.Row_ID;
			}
			set
			{
				this._data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		public String Row_Version
		{
			get
			{
				return this._data.Row_Version;
			}
			set
			{
				this._data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}

		public PRXTaxTable()
		{

		}

		/// <summary>
		/// Keyed by property name. DateTimeStamp and PrimaryKey have no label, so lookups for them
		/// return null.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{"Tax_ID","Tax ID"},
			{"Status","Status"},
			{"Lower_Limit","Lower Limit"},
			{"Higher_Limit","Higher Limit"},
			{"Amount","Amount"},
			{"Percent","Percent"},
			{"Formula","Formula"},
			{"Operator_Stamp","Operator Stamp"},
			{"Row_ID","Row ID"},
			{"Row_Version","Row Version"},

		};
	}
}
