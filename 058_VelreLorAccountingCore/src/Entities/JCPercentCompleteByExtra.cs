/*
 * Stores a percent-complete value and description for one extra within a job, held in a private
 * struct _data behind properties that raise OnPropertyChanged after every write. PrimaryKey is
 * rebuilt from Job and Extra on each read, so separate reads yield distinct key objects.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
	public class JCPercentCompleteByExtraKey
	{
		public string Job { get; set; }

		public string Extra { get; set; }
	}

	public class JCPercentCompleteByExtra : EntityBase<JCPercentCompleteByExtraKey>
	{
		private JCPercentCompleteByExtraData _data;

		public override JCPercentCompleteByExtraKey PrimaryKey
		{
			get => new JCPercentCompleteByExtraKey
			{
				Job = Job,
				Extra = Extra
			};
			// Setting the key writes Job and then Extra, raising three notifications with
			// PrimaryKey last. A null key throws NullReferenceException before any field changes.
			set
			{
				Job = value.Job;
				Extra = value.Extra;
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

		private struct JCPercentCompleteByExtraData
		{
			internal string Job;
			internal string Extra;
			internal string Description;
			internal double Percent_Complete;
			internal DateTime DateTimeStamp;
		}
	}
}
