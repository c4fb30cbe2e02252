using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Same job and extra pair as JCMExtraKey, kept as its own type so this record's key does not
	/// depend on another record's type.
	/// </summary>
	public class JCMExtraForExistenceCheckKey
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
	/// Minimal job-and-extra record that carries only the key fields and the stamp.
	/// </summary>
	public class JCMExtraForExistenceCheck : EntityBase<JCMExtraForExistenceCheckKey>
	{
		/// <summary>
		/// All field values live in this one struct, so copying the struct copies the whole record
		/// in one assignment.
		/// </summary>
		private struct JCMExtraForExistenceCheckData
		{
			internal System.String Job;
			internal System.String Extra;
			internal System.DateTime DateTimeStamp;
		}

		private JCMExtraForExistenceCheckData _data;

		/// <summary>
		/// Primary key information
		/// </summary>
		public override JCMExtraForExistenceCheckKey PrimaryKey
		{
			// A new key object is built on every read, so changing its properties leaves this
			// record unchanged.
			get
			{
				return new JCMExtraForExistenceCheckKey
				{
					Job = this.Job,
					Extra = this.Extra
				};
			}
			// Each field setter raises its own event before PrimaryKey is raised, so listeners see
			// Job, then Extra, then PrimaryKey.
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
