/*
 * Holds one tax definition row as an entity keyed by Tax_ID. All column values are kept in a
 * single private struct, and each is exposed through a property whose setter stores the value and
 * then calls OnPropertyChanged with that property's name. PrimaryKey wraps Tax_ID in a new
 * PRXTaxKey when read and copies Tax_ID back out when assigned. A static dictionary maps property
 * names to display labels, which GetHumanReadableDescription looks up. No setter validates or
 * converts its input, so every value, including null strings, is stored exactly as given.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Overrides PrimaryKey, DateTimeStamp and Row_ID from EntityBase; every other column property
	/// is declared only on this class.
	/// </summary>
	public class PRXTax : EntityBase<PRXTaxKey>
	{
		public override PRXTaxKey PrimaryKey
		{
			// Builds a new PRXTaxKey on every read, so changing the returned key's Tax_ID does not
			// change this entity; assign PrimaryKey to change it.
			get
			{
				return new PRXTaxKey()
				{
					Tax_ID = Tax_ID
				};
			}

			set
			{
				// Assigns through the Tax_ID property, so setting a key raises a Tax_ID
				// notification and then a PrimaryKey one; a null key throws NullReferenceException
				// here before either is raised.
				Tax_ID = value.Tax_ID;
				OnPropertyChanged("PrimaryKey");
			}
		}

		public static String GetHumanReadableDescription(string propertyName)
		{
			// A Dictionary lookup would also throw on a null key; this check throws
			// ArgumentNullException naming the parameter before the lookup runs.
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}

			string description;
			// The TryGetValue result is ignored, so a name not in the map leaves description null,
			// and the method returns null instead of throwing. Matching is case-sensitive:
			// "Nonresident_rate" gives "Non-resident rate", but "nonresident_rate" gives null.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
			return description;
		}

		/// <summary>
		/// Holds every column in one value-type field; because _data is a field and not a property,
		/// the setters below write its members in place rather than into a copy.
		/// </summary>
		private struct PRXTaxData
		{
			internal String Tax_ID;
			internal String Description;
			internal Int16 Tax_Level;
			internal Int16 Tax_Type;
			internal Int16 Local_Type;
			internal Int16 Table_Type;
			internal Boolean Employer_Tax;
			internal Boolean Use_Company_Rate;
			internal Boolean Ohio_School_District;
			/// <summary>
			/// Unsigned, unlike the Int16 type codes above, so a negative number cannot be stored
			/// here.
			/// </summary>
			internal UInt16 School_District_Number;
			internal String State_Code;
			internal Boolean Compare_rates;
			internal Boolean Distribute_To_GL;
			internal Boolean Distribute_To_JC;
			internal Boolean Distribute_To_EQ;
			internal Boolean Distribute_To_BL;
			internal String Liability_Account;
			internal String Expense_Account;
			internal String JC_Cost_Code;
			internal String JC_Category;
			internal String EQ_Cost_Code;
			internal Double Supplemental_Percent;
			internal String Supplemental_Formula;
			internal Double Local_tax_code;
			internal String Local_description_1;
			internal String Local_Description_2;
			internal String Printed_Description;
			internal Double Resident_rate;
			internal Double Nonresident_rate;
			internal Double Percent;
			internal Double Limit;
			internal String Formula;
			/// <summary>
			/// The only nullable member, so a new entity has no effective date, while DateTimeStamp
			/// starts at DateTime.MinValue.
			/// </summary>
			internal DateTime? Effective_Date;
			internal Int16 Workers_Comp_Calc;
			internal String Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal String Row_ID;
			internal String Row_Version;
		}

		/// <summary>
		/// Starts zeroed (strings null, numbers 0, flags false) and stays that way until properties
		/// are set, because the constructor does nothing.
		/// </summary>
		private PRXTaxData _data;

		public String Tax_ID
		{
			get
			{
				return this._data.Tax_ID;
			}
			set
			{
				// Each setter stores the value first and notifies afterwards, so a handler that
				// reads the property sees the new value. No setter compares against the old value,
				// so assigning an unchanged value still raises the notification.
				this._data.Tax_ID = value;
				OnPropertyChanged("Tax_ID");
			}
		}

		public String Description
		{
			get
			{
				return this._data.Description;
			}
			set
			{
				this._data.Description = value;
				OnPropertyChanged("Description");
			}
		}

		public Int16 Tax_Level
		{
			get
			{
				return this._data.Tax_Level;
			}
			set
			{
				this._data.Tax_Level = value;
				OnPropertyChanged("Tax_Level");
			}
		}

		public Int16 Tax_Type
		{
			get
			{
				return this._data.Tax_Type;
			}
			set
			{
				this._data.Tax_Type = value;
				OnPropertyChanged("Tax_Type");
			}
		}

		public Int16 Local_Type
		{
			get
			{
				return this._data.Local_Type;
			}
			set
			{
				this._data.Local_Type = value;
				OnPropertyChanged("Local_Type");
			}
		}

		public Int16 Table_Type
		{
			get
			{
				return this._data.Table_Type;
			}
			set
			{
				this._data.Table_Type = value;
				OnPropertyChanged("Table_Type");
			}
		}

		public Boolean Employer_Tax
		{
			get
			{
				return this._data.Employer_Tax;
			}
			set
			{
				this._data.Employer_Tax = value;
				OnPropertyChanged("Employer_Tax");
			}
		}

		public Boolean Use_Company_Rate
		{
			get
			{
				return this._data.Use_Company_Rate;
			}
			set
			{
				this._data.Use_Company_Rate = value;
				OnPropertyChanged("Use_Company_Rate");
			}
		}

		public Boolean Ohio_School_District
		{
			get
			{
				return this._data.Ohio_School_District;
			}
			set
			{
				this._data.Ohio_School_District = value;
				OnPropertyChanged("Ohio_School_District");
			}
		}

		public UInt16 School_District_Number
		{
			get
			{
				return this._data.School_District_Number;
			}
			set
			{
				this._data.School_District_Number = value;
				OnPropertyChanged("School_District_Number");
			}
		}

		public String State_Code
		{
			get
			{
				return this._data.State_Code;
			}
			set
			{
				this._data.State_Code = value;
				OnPropertyChanged("State_Code");
			}
		}

		public Boolean Compare_rates
		{
			get
			{
				return this._data.Compare_rates;
			}
			set
			{
				this._data.Compare_rates = value;
				OnPropertyChanged("Compare_rates");
			}
		}

		public Boolean Distribute_To_GL
		{
			get
			{
				return this._data.Distribute_To_GL;
			}
			set
			{
				this._data.Distribute_To_GL = value;
				OnPropertyChanged("Distribute_To_GL");
			}
		}

		public Boolean Distribute_To_JC
		{
			get
			{
				return this._data.Distribute_To_JC;
			}
			set
			{
				this._data.Distribute_To_JC = value;
				OnPropertyChanged("Distribute_To_JC");
			}
		}

		public Boolean Distribute_To_EQ
		{
			get
			{
				return this._data.Distribute_To_EQ;
			}
			set
			{
				this._data.Distribute_To_EQ = value;
				OnPropertyChanged("Distribute_To_EQ");
			}
		}

		public Boolean Distribute_To_BL
		{
			get
			{
				return this._data.Distribute_To_BL;
			}
			set
			{
				this._data.Distribute_To_BL = value;
				OnPropertyChanged("Distribute_To_BL");
			}
		}

		public String Liability_Account
		{
			get
			{
				return this._data.Liability_Account;
			}
			set
			{
				this._data.Liability_Account = value;
				OnPropertyChanged("Liability_Account");
			}
		}

		public String Expense_Account
		{
			get
			{
				return this._data.Expense_Account;
			}
			set
			{
				this._data.Expense_Account = value;
				OnPropertyChanged("Expense_Account");
			}
		}

		public String JC_Cost_Code
		{
			get
			{
				return this._data.JC_Cost_Code;
			}
			set
			{
				this._data.JC_Cost_Code = value;
				OnPropertyChanged("JC_Cost_Code");
			}
		}

		public String JC_Category
		{
			get
			{
				return this._data.JC_Category;
			}
			set
			{
				this._data.JC_Category = value;
				OnPropertyChanged("JC_Category");
			}
		}

		public String EQ_Cost_Code
		{
			get
			{
				return this._data.EQ_Cost_Code;
			}
			set
			{
				this._data.EQ_Cost_Code = value;
				OnPropertyChanged("EQ_Cost_Code");
			}
		}

		public Double Supplemental_Percent
		{
			get
			{
				return this._data.Supplemental_Percent;
			}
			set
			{
				this._data.Supplemental_Percent = value;
				OnPropertyChanged("Supplemental_Percent");
			}
		}

		public String Supplemental_Formula
		{
			get
			{
				return this._data.Supplemental_Formula;
			}
			set
			{
				this._data.Supplemental_Formula = value;
				OnPropertyChanged("Supplemental_Formula");
			}
		}

		public Double Local_tax_code
		{
			get
			{
				return this._data.Local_tax_code;
			}
			set
			{
				this._data.Local_tax_code = value;
				OnPropertyChanged("Local_tax_code");
			}
		}

		public String Local_description_1
		{
			get
			{
				return this._data.Local_description_1;
			}
			set
			{
				this._data.Local_description_1 = value;
				OnPropertyChanged("Local_description_1");
			}
		}

		public String Local_Description_2
		{
			get
			{
				return this._data.Local_Description_2;
			}
			set
			{
				this._data.Local_Description_2 = value;
				OnPropertyChanged("Local_Description_2");
			}
		}

		public String Printed_Description
		{
			get
			{
				return this._data.Printed_Description;
			}
			set
			{
				this._data.Printed_Description = value;
				OnPropertyChanged("Printed_Description");
			}
		}

		public Double Resident_rate
		{
			get
			{
				return this._data.Resident_rate;
			}
			set
			{
				this._data.Resident_rate = value;
				OnPropertyChanged("Resident_rate");
			}
		}

		public Double Nonresident_rate
		{
			get
			{
				return this._data.Nonresident_rate;
			}
			set
			{
				this._data.Nonresident_rate = value;
				OnPropertyChanged("Nonresident_rate");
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

		public Double Limit
		{
			get
			{
				return this._data.Limit;
			}
			set
			{
				this._data.Limit = value;
				OnPropertyChanged("Limit");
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

		public DateTime? Effective_Date
		{
			get
			{
				return this._data.Effective_Date;
			}
			set
			{
				this._data.Effective_Date = value;
				OnPropertyChanged("Effective_Date");
			}
		}

		public Int16 Workers_Comp_Calc
		{
			get
			{
				return this._data.Workers_Comp_Calc;
			}
			set
			{
				this._data.Workers_Comp_Calc = value;
				OnPropertyChanged("Workers_Comp_Calc");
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

		/// <summary>
		/// Overrides a base member, so code working through EntityBase reads and writes this struct
		/// field. There is no entry for it in PropertyDescriptionMappingDictionary, so its
		/// description lookup returns null.
		/// </summary>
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

		/// <summary>
		/// Overrides a base member and is backed by the same struct as the other columns;
		/// Row_Version, by contrast, exists only on this class.
		/// </summary>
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

		/// <summary>
		/// Leaves _data at its zeroed defaults, so callers fill the entity through the property
		/// setters, and each of those notifies.
		/// </summary>
		public PRXTax()
		{

		}

		/// <summary>
		/// Keys are the property names exactly as passed to OnPropertyChanged, and values are
		/// display labels. Some labels differ from the name in more than spacing; for example,
		/// Workers_Comp_Calc maps to "Workers' Comp Calc". PrimaryKey and DateTimeStamp have no
		/// entry. If a property is renamed without updating its key here, its lookup returns null.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{"Tax_ID","Tax ID"},
			{"Description","Description"},
			{"Tax_Level","Tax Level"},
			{"Tax_Type","Tax Type"},
			{"Local_Type","Local Type"},
			{"Table_Type","Table Type"},
			{"Employer_Tax","Employer Tax"},
			{"Use_Company_Rate","Use Company Rate"},
			{"Ohio_School_District","Ohio School District?"},
			{"School_District_Number","School District Number"},
			{"State_Code","State Code"},
			{"Compare_rates","Compare rates?"},
			{"Distribute_To_GL","Distribute To GL"},
			{"Distribute_To_JC","Distribute To JC"},
			{"Distribute_To_EQ","Distribute To EQ"},
			{"Distribute_To_BL","Distribute To BL"},
			{"Liability_Account","Liability Account"},
			{"Expense_Account","Expense Account"},
			{"JC_Cost_Code","JC Cost Code"},
			{"JC_Category","JC Category"},
			{"EQ_Cost_Code","EQ Cost Code"},
			{"Supplemental_Percent","Supplemental Percent"},
			{"Supplemental_Formula","Supplemental Formula"},
			{"Local_tax_code","Local tax code"},
			{"Local_description_1","Local description 1"},
			{"Local_Description_2","Local Description 2"},
			{"Printed_Description","Printed Description"},
			{"Resident_rate","Resident rate"},
			{"Nonresident_rate","Non-resident rate"},
			{"Percent","Percent"},
			{"Limit","Limit"},
			{"Formula","Formula"},
			{"Effective_Date","Effective Date"},
			{"Workers_Comp_Calc","Workers' Comp Calc"},
			{"Operator_Stamp","Operator Stamp"},
			{"Row_ID","Row ID"},
			{"Row_Version","Row Version"},

		};
	}
}
