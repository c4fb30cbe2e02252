/*
 * Defines a tax-group record identified by one Local string, together with a key class holding
 * just that string. Every value lives in a private struct field, and each property setter writes
 * the struct and then calls the inherited OnPropertyChanged with the property's own name.
 * PrimaryKey is not stored separately: it is built from Local on each read and written back into
 * Local on assignment. A static dictionary maps property names to display labels, read through
 * GetHumanReadableDescription.
 */
using System;
using System.ComponentModel.DataAnnotations;

using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{

	/// <summary>
	/// PRXLocalTaxGroupKey is used as a composite primary key class for PRXLocalTaxGroup.
	/// </summary>
	public class PRXLocalTaxGroupKey 
	{		
		/// <summary>
		/// The only key member; it must match the entity's Local property, since the entity's
		/// PrimaryKey is built from it.
		/// </summary>
		public string Local { get; set; }
	}

	/// <summary>
	/// PRXLocalTaxGroup Entity class.
	/// </summary>
	public class PRXLocalTaxGroup : EntityBase<PRXLocalTaxGroupKey> 
	{
		/// <summary>
		/// Backing storage for all properties. Because it is a struct held in a field, setters
		/// change it in place; unset strings are null and DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PRXLocalTaxGroupData
		{ 
			internal string Local; 
			internal string Description; 
			internal string Tax_1; 
			internal string Tax_2; 
			internal string Tax_3; 
			internal string Tax_4; 
			internal string Tax_5; 
			internal string Tax_6; 
			internal string Tax_7; 
			internal string Tax_8; 
			internal string Tax_9; 
			internal string Tax_10; 
			internal string Operator_Stamp; 
			internal System.DateTime DateTimeStamp; 
			internal string Row_ID; 
			internal string Row_Version; 
		 }

		private PRXLocalTaxGroupData _data;

		public override PRXLocalTaxGroupKey PrimaryKey
		{
			get
			{
				// A new key object is created on each read, so changing its Local does not change
				// the entity; assign a key back through the setter instead.
				return new PRXLocalTaxGroupKey()
				{
					Local = Local,
				};
			}
			set
			{
				// A null key throws NullReferenceException here. The Local setter raises a change
				// for Local before PrimaryKey is raised, so listeners see two notifications in
				// that order.
				Local = value.Local;
				OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// Keys are matched case-sensitively. DateTimeStamp has no entry, so asking for it yields
		/// null.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>() {{ "Local", "Local" }, { "Description", "Description" }, { "Tax_1", "Tax 1" }, { "Tax_2", "Tax 2" }, { "Tax_3", "Tax 3" }, { "Tax_4", "Tax 4" }, { "Tax_5", "Tax 5" }, { "Tax_6", "Tax 6" }, { "Tax_7", "Tax 7" }, { "Tax_8", "Tax 8" }, { "Tax_9", "Tax 9" }, { "Tax_10", "Tax 10" }, { "Operator_Stamp", "Operator Stamp" }, { "Row_ID", "Row ID" }, { "Row_Version", "Row Version" }};
		/// <summary>
		/// Method to return a mapping of Property Names and their descriptions. 
		/// </summary> 
		public static string GetHumanReadableDescription(string propertyName)
		{
			if(propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}
			string description;
			// A missing name leaves description null. For example, "Tax_3" returns "Tax 3", while
			// "tax_3" or "DateTimeStamp" returns null rather than throwing.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
			return description;
		}

		//Begin : Accessor Properties and Public properties
		public string Local
		{
			get { return _data.Local; }
			set
			{
				_data.Local = value;
				OnPropertyChanged("Local");
			}
		}

		public string Description
		{
			get { return _data.Description; }
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}

		public string Tax_1
		{
			get { return _data.Tax_1; }
			set
			{
				_data.Tax_1 = value;
				OnPropertyChanged("Tax_1");
			}
		}

		public string Tax_2
		{
			get { return _data.Tax_2; }
			set
			{
				_data.Tax_2 = value;
				OnPropertyChanged("Tax_2");
			}
		}

		public string Tax_3
		{
			get { return _data.Tax_3; }
			set
			{
				_data.Tax_3 = value;
				OnPropertyChanged("Tax_3");
			}
		}

		public string Tax_4
		{
			get { return _data.Tax_4; }
			set
			{
				_data.Tax_4 = value;
				OnPropertyChanged("Tax_4");
			}
		}

		public string Tax_5
		{
			get { return _data.Tax_5; }
			set
			{
				_data.Tax_5 = value;
				OnPropertyChanged("Tax_5");
			}
		}

		public string Tax_6
		{
			get { return _data.Tax_6; }
			set
			{
				_data.Tax_6 = value;
				OnPropertyChanged("Tax_6");
			}
		}

		public string Tax_7
		{
			get { return _data.Tax_7; }
			set
			{
				_data.Tax_7 = value;
				OnPropertyChanged("Tax_7");
			}
		}

		public string Tax_8
		{
			get { return _data.Tax_8; }
			set
			{
				_data.Tax_8 = value;
				OnPropertyChanged("Tax_8");
			}
		}

		public string Tax_9
		{
			get { return _data.Tax_9; }
			set
			{
				_data.Tax_9 = value;
				OnPropertyChanged("Tax_9");
			}
		}

		public string Tax_10
		{
			get { return _data.Tax_10; }
			set
			{
				_data.Tax_10 = value;
				OnPropertyChanged("Tax_10");
			}
		}

		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		public override DateTime DateTimeStamp
		{
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}

		//End : Accessor Properties and Public properties
	}
}
