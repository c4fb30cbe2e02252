using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// This entity stores the rules, or the Worker's Compensation rate definition, according to the group, corresponding cost code range, the WC code assigned and the minimum rate in the formula; You can create a hierarchical structure of definitions in this way.
	/// </summary>
	public class PRSCostCodeWC : EntityBase<PRSCostCodeWCKey>
	{
		/// <summary>
		/// Backing fields for the properties below; High_Cost_Code is not part of the key, so two
		/// rules in a group cannot share a low code even with different high codes.
		/// </summary>
		private struct PRSCostCodeWCData
		{
			internal string Group;
			internal string Low_Cost_Code;
			internal string High_Cost_Code;
			internal string WC_Code;
			internal string Formula;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		private PRSCostCodeWCData _data;

		/// <summary>
		/// Primary Key of the entity
		/// </summary>
		public override PRSCostCodeWCKey PrimaryKey
		{
			// Builds a new key on each read from the current Group and Low_Cost_Code.
			get { return new PRSCostCodeWCKey { Group = Group, Low_Cost_Code = Low_Cost_Code }; }
			set
			{
				// Group is set and announced before Low_Cost_Code, then PrimaryKey; a null value
				// throws before either changes.
				this.Group = value.Group;
				this.Low_Cost_Code = value.Low_Cost_Code;
				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// Display names shared by all instances; names without an entry make
		/// GetHumanReadableDescription return null.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string> { { "Group", "Group" }, { "Low_Cost_Code", "Low Cost Code" }, { "High_Cost_Code", "High Cost Code" }, { "WC_Code", "WC Code" }, { "Formula", "Formula" }, { "Operator_Stamp", "Operator Stamp" }, { "Row_ID", "Row ID" }, { "Row_Version", "Row Version" } };

		/// <summary>
		/// Returns the human readable description for a property
		/// </summary>
		/// <param name="propertyName">The property's name to get the description for, it is recommended to pass in using nameof()</param>
		/// <returns></returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// Guards the lookup, since Dictionary.TryGetValue throws on a null key.
			if(propertyName == null) throw new ArgumentNullException("propertyName");
			string propertyDescription;
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);
			return propertyDescription;
		}

		/// <summary>
		/// Groups the records
		///Mapped to '<see cref="Group"/>' with column 'Group'
		/// </summary>
		public string Group
		{
			get { return _data.Group; }
			set
			{
				_data.Group = value;
				OnPropertyChanged("Group");
			}
		}

		/// <summary>
		/// defines the low cost code for the cost code range
		///Mapped to '<see cref="Low_Cost_Code"/>' with column 'Low_Cost_Code'
		/// </summary>
		public string Low_Cost_Code
		{
			get { return _data.Low_Cost_Code; }
			set
			{
				_data.Low_Cost_Code = value;
				OnPropertyChanged("Low_Cost_Code");
			}
		}

		/// <summary>
		/// defines the high cost code for the cost code range
		///Mapped to '<see cref="High_Cost_Code"/>' with column 'High_Cost_Code'
		/// </summary>
		public string High_Cost_Code
		{
			// Held as a string, so any comparison against Low_Cost_Code is textual unless the
			// caller parses it.
			get { return _data.High_Cost_Code; }
			set
			{
				_data.High_Cost_Code = value;
				OnPropertyChanged("High_Cost_Code");
			}
		}

		/// <summary>
		/// defines the WC code to assign to the low to high cost code range
		///Mapped to '<see cref="WC_Code"/>' with column 'WC_Code'
		/// </summary>
		public string WC_Code
		{
			get { return _data.WC_Code; }
			set
			{
				_data.WC_Code = value;
				OnPropertyChanged("WC_Code");
			}
		}

		/// <summary>
		/// defines the minimum rate to charge
		///Mapped to '<see cref="Formula"/>' with column 'Formula'
		/// </summary>
		public string Formula
		{
			// Kept as free text; nothing here parses or validates it.
			get { return _data.Formula; }
			set
			{
				_data.Formula = value;
				OnPropertyChanged("Formula");
			}
		}

		/// <summary>
		/// Operator Stamp
		///Mapped to '<see cref="Operator_Stamp"/>' with column 'Operator_Stamp'
		/// </summary>
		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// Date/Time Create
		///Mapped to '<see cref="DateTimeStamp"/>' with column 'CRE_DateTimeStamp'
		/// </summary>
		public override DateTime DateTimeStamp
		{
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Row ID
		///Mapped to '<see cref="Row_ID"/>' with column 'CRE_RowID'
		/// </summary>
		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// Row Version
		///Mapped to '<see cref="Row_Version"/>' with column 'Row_Version'
		/// </summary>
		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}

	}
}
