using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Same job and extra pair, kept as its own type for the list record's key.
	/// </summary>
	public class JCMExtraListForPJFKey
	{
		/// <summary>
		/// JOB The number that identifies the job., Required
		/// Max length: 12
		/// Format: ^\s*$
		/// </summary>
		public System.String Job { get; set; }
		/// <summary>
		/// EXTRA This field use the first six letters of the vendor number or customer number to be used as work order ID. Used in JC06200.If JC06200 is not used this may be all zeros.
		/// Max length: 6
		/// Format: ^\s*$
		/// </summary>
		public System.String Extra { get; set; }
	}
	/// <summary>
	/// Lighter job-and-extra record for lists: key, description, status and stamp only.
	/// </summary>
	public class JCMExtraListForPJF : EntityBase<JCMExtraListForPJFKey>
	{
		private struct JCMExtraListForPJFData
		{
			internal System.String Job;
			internal System.String Extra;
			internal System.String Description;
			internal System.Int16 Status;
			internal System.DateTime DateTimeStamp;
		}

		private JCMExtraListForPJFData _data;

		/// <summary>
		/// Primary key information
		/// </summary>
		public override JCMExtraListForPJFKey PrimaryKey
		{
			// A fresh key is returned on each read; editing it does not write back to this record.
			get
			{
				return new JCMExtraListForPJFKey
				{
					Job = this.Job,
					Extra = this.Extra
				};
			}
			// Job and Extra raise their own events first, then PrimaryKey is raised once for the
			// whole key.
			set
			{
				this.Job = value.Job;
				this.Extra = value.Extra;

				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// JOB The number that identifies the job., Required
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
		/// EXTRA This field use the first six letters of the vendor number or customer number to be used as work order ID. Used in JC06200.If JC06200 is not used this may be all zeros.
		/// Max length: 6
		/// Format: ^\s*$
		/// </summary>
		public System.String Extra
		{
			get
			{
				return _data.Extra;
			}
			set
			{
				_data.Extra = value;
				OnPropertyChanged("Extra");
			}
		}
		/// <summary>
		/// DESCRIPTION This field gets the description of the extra. Used in JC06200.
		/// Max length: 60
		/// Format: ^\s*$
		/// </summary>
		public System.String Description
		{
			get
			{
				return _data.Description;
			}
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}
		/// <summary>
		/// STATUS This field contains the status of the extra(1=Active,2=Completed,3=Closed,4=Pending,5=Cancelled)
		/// </summary>
		public System.Int16 Status
		{
			get
			{
				return _data.Status;
			}
			// No range check is made here, so any Int16 is stored even outside the listed codes 1
			// to 5.
			set
			{
				_data.Status = value;
				OnPropertyChanged("Status");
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
