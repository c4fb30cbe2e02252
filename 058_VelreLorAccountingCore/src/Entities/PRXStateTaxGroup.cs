/*
 * Defines a tax-group record identified by a single State string, plus a key class carrying only
 * that string. Values are kept in a private struct field; every setter stores into it and then
 * calls the inherited OnPropertyChanged with its own property name. PrimaryKey has no storage of
 * its own: it is assembled from State when read and unpacked into State when assigned.
 * GetHumanReadableDescription looks names up in a static dictionary of display labels.
 */
using System;
using System.ComponentModel.DataAnnotations;

using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{

	/// <summary>
	/// PRXStateTaxGroupKey is used as a composite primary key class for PRXStateTaxGroup.
	/// </summary>
	public class PRXStateTaxGroupKey 
	{		
		/// <summary>
		/// The only key member; it corresponds to the entity's State property, from which the
		/// entity's PrimaryKey is built.
		/// </summary>
		public string State { get; set; }
	}

	/// <summary>
	/// PRXStateTaxGroup Entity class.
	/// </summary>
	public class PRXStateTaxGroup : EntityBase<PRXStateTaxGroupKey> 
	{
		/// <summary>
		/// Holds every property value. Because it is a struct stored in a field, setters update it
		/// in place; before assignment its strings are null and DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PRXStateTaxGroupData
		{ 
			internal string State; 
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

		private PRXStateTaxGroupData _data;

		public override PRXStateTaxGroupKey PrimaryKey
		{
			get
			{
				// Each read returns a fresh key, so editing the returned object leaves State
				// unchanged. To change the key, assign a whole key through the setter.
				return new PRXStateTaxGroupKey()
				{
					State = State,
				};
			}
			set
			{
				// Passing null throws NullReferenceException here. Going through the State setter
				// means a State change is raised first and a PrimaryKey change second.
				State = value.State;
				OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// Lookups use the default case-sensitive string comparison. DateTimeStamp is not listed,
		/// so it has no label.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>() {{ "State", "State" }, { "Description", "Description" }, { "Tax_1", "Tax 1" }, { "Tax_2", "Tax 2" }, { "Tax_3", "Tax 3" }, { "Tax_4", "Tax 4" }, { "Tax_5", "Tax 5" }, { "Tax_6", "Tax 6" }, { "Tax_7", "Tax 7" }, { "Tax_8", "Tax 8" }, { "Tax_9", "Tax 9" }, { "Tax_10", "Tax 10" }, { "Operator_Stamp", "Operator Stamp" }, { "Row_ID", "Row ID" }, { "Row_Version", "Row Version" } };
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
			// On a miss, TryGetValue sets description to null. So "Tax_10" gives "Tax 10", while
			// "TAX_10" gives null, with no exception.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
			return description;
		}

		//Begin : Accessor Properties and Public properties
		public string State
		{
			get { return _data.State; }
			set
			{
				_data.State = value;
				OnPropertyChanged("State");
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
