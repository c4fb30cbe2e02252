/*
 * Stores a job-level percent-complete value and description in a private struct _data, with each
 * property setter writing its field and raising OnPropertyChanged. PrimaryKey wraps Job in a new
 * JCPercentCompleteByJobKey on every read rather than keeping a stored key.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
	public class JCPercentCompleteByJobKey
	{
		public string Job { get; set; }
	}

	public class JCPercentCompleteByJob : EntityBase<JCPercentCompleteByJobKey>
	{
		private JCPercentCompleteByJobData _data;

		public override JCPercentCompleteByJobKey PrimaryKey
		{
			get => new JCPercentCompleteByJobKey
			{
				Job = Job
			};
			// Setting the key raises Job's notification and then PrimaryKey's. Passing null throws
			// NullReferenceException.
			set
			{
				Job = value.Job;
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

		private struct JCPercentCompleteByJobData
		{
			internal string Job;
			internal string Description;
			internal double Percent_Complete;
			internal DateTime DateTimeStamp;
		}
	}
}
