/*
 * Stores a percent-complete value for one category under a job, extra and cost code. Each value
 * lives in the private struct _data behind properties whose setters raise OnPropertyChanged after
 * each write. PrimaryKey is built fresh from Job, Extra, Cost_Code and Category on each read and
 * is not stored separately.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
	public class JCPercentCompleteByCategoryKey
	{
		public string Job { get; set; }

		public string Extra { get; set; }

		public string Cost_Code { get; set; }

		public string Category { get; set; }
	}

	public class JCPercentCompleteByCategory : EntityBase<JCPercentCompleteByCategoryKey>
	{
		private JCPercentCompleteByCategoryData _data;

		public override JCPercentCompleteByCategoryKey PrimaryKey
		{
			get => new JCPercentCompleteByCategoryKey
			{
				Job = Job,
				Extra = Extra,
				Cost_Code = Cost_Code,
				Category = Category
			};
			// The setter copies the four parts through their own properties, so one assignment
			// raises five notifications: Job, Extra, Cost_Code, Category, then PrimaryKey. A null
			// key throws NullReferenceException at value.Job with no field changed.
			set
			{
				Job = value.Job;
				Extra = value.Extra;
				Cost_Code = value.Cost_Code;
				Category = value.Category;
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

		public string Category
		{
			get => _data.Category;
			set
			{
				_data.Category = value;
				OnPropertyChanged(nameof(Category));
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

		public override DateTime DateTimeStamp
		{
			get => _data.DateTimeStamp;
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged(nameof(DateTimeStamp));
			}
		}

		/// <summary>
		/// Defaults apply until a field is set: strings are null, Percent_Complete is zero and
		/// DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct JCPercentCompleteByCategoryData
		{
			internal string Job;
			internal string Extra;
			internal string Cost_Code;
			internal string Category;
			internal string Description;
			internal double Percent_Complete;
			internal DateTime DateTimeStamp;
		}
	}
}
