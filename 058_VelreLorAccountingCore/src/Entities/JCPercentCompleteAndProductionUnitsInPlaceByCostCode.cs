/*
 * Stores one production row identified by job, extra and cost code, keeping its values in a
 * private struct _data behind properties. Each setter writes the matching _data field and then
 * raises OnPropertyChanged with that property's name, even when the value is unchanged. PrimaryKey
 * is not stored: its getter builds a key from Job, Extra and Cost_Code, and its setter writes them
 * back through those properties.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
	public class JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey
	{
		public string Job { get; set; }

		public string Extra { get; set; }

		public string Cost_Code { get; set; }
	}

	public class JCPercentCompleteAndProductionUnitsInPlaceByCostCode : EntityBase<JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey>
	{
		private JCPercentCompleteAndProductionUnitsInPlaceByCostCodeData _data;

		/// <summary>
		/// A new key object is built on every read, so two reads of PrimaryKey give different
		/// instances. The key class has no Equals override, so compare the keys' fields rather than
		/// the objects.
		/// </summary>
		public override JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey PrimaryKey
		{
			get => new JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey
			{
				Job = Job,
				Extra = Extra,
				Cost_Code = Cost_Code
			};
			// Assigning a key raises four notifications in order: Job, Extra, Cost_Code, then
			// PrimaryKey. A null key throws NullReferenceException at value.Job before any field
			// changes.
			set
			{
				Job = value.Job;
				Extra = value.Extra;
				Cost_Code = value.Cost_Code;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		public string Job
		{
			get => _data.Job;
			set
			{
				_data.Job = value;
				OnPropertyChanged(nameof(Job));
			}
		}

		public string Extra
		{
			get => _data.Extra;
			set
			{
				_data.Extra = value;
				OnPropertyChanged(nameof(Extra));
			}
		}

		public string Cost_Code
		{
			get => _data.Cost_Code;
			set
			{
				_data.Cost_Code = value;
				OnPropertyChanged(nameof(Cost_Code));
			}
		}

		public string Description
		{
			get => _data.Description;
			set
			{
				_data.Description = value;
				OnPropertyChanged(nameof(Description));
			}
		}

		public double Percent_Complete
		{
			get => _data.Percent_Complete;
			set
			{
				_data.Percent_Complete = value;
				OnPropertyChanged(nameof(Percent_Complete));
			}
		}

		public string Production_Unit_Desc
		{
			get => _data.Production_Unit_Desc;
			set
			{
				_data.Production_Unit_Desc = value;
				OnPropertyChanged(nameof(Production_Unit_Desc));
			}
		}

		public double JTD_Production_Units
		{
			get => _data.JTD_Production_Units;
			set
			{
				_data.JTD_Production_Units = value;
				OnPropertyChanged(nameof(JTD_Production_Units));
			}
		}

		public override DateTime DateTimeStamp
		{
			get => _data.DateTimeStamp;
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged(nameof(DateTimeStamp));
			}
		}

		private struct JCPercentCompleteAndProductionUnitsInPlaceByCostCodeData
		{
			internal string Job;
			internal string Extra;
			internal string Cost_Code;
			internal string Description;
			internal double Percent_Complete;
			internal string Production_Unit_Desc;
			internal double JTD_Production_Units;
			internal DateTime DateTimeStamp;
		}
	}
}
