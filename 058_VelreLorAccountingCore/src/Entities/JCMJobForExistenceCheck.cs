using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Single-field key, kept as a class so it matches the shape of the other composite keys.
	/// </summary>
	public class JCMJobForExistenceCheckKey
	{
		/// <summary>
		/// JOB The number that identifies the job. Job numbers are customer assigned, Required
		/// Max length: 12
		/// Format: ^\s*$
		/// </summary>
		public System.String Job { get; set; }
	}
	/// <summary>
	/// Record holding only the job number and its stamp.
	/// </summary>
	public class JCMJobForExistenceCheck : EntityBase<JCMJobForExistenceCheckKey>
	{
		private struct JCMJobForExistenceCheckData
		{
			internal System.String Job;
			internal System.DateTime DateTimeStamp;
		}

		private JCMJobForExistenceCheckData _data;

		/// <summary>
		/// Primary key information
		/// </summary>
		public override JCMJobForExistenceCheckKey PrimaryKey
		{
			// A new key object is built on each read, so edits to it never reach this record.
			get
			{
				return new JCMJobForExistenceCheckKey
				{
					Job = this.Job
				};
			}
			// Job raises its own event before PrimaryKey is raised.
			set
			{
				this.Job = value.Job;

				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// JOB The number that identifies the job. Job numbers are customer assigned, Required
		/// Max length: 12
		/// Format: ^\s*$
		/// </summary>
		public System.String Job
		{
			get
			{
				return _data.Job;
			}
			set
			{
				_data.Job = value;
				OnPropertyChanged("Job");
			}
		}
		/// <summary>
		/// DateTime Stamp field
		/// </summary>
		public override System.DateTime DateTimeStamp
		{
			get
			{
				return _data.DateTimeStamp;
			}
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}
	}
}
