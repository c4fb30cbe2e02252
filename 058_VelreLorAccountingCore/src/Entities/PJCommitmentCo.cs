using System;

namespace VelreLor.AccountingCore.Entities {
	/// <summary>
	/// Commitment change order header, keyed by CommitmentCOIndex, with job, commitment, vendor,
	/// dates, status and amount columns.
	/// </summary>
	public class PJCommitmentCo : EntityBase<PJCommitmentCoKey> {

		#region Public Properties

		/// <summary>
		/// This is the internal reference key between entities
		/// </summary>
		public override PJCommitmentCoKey PrimaryKey {
			// Returns a fresh key each time, so the caller owns the object.
			get 
            {
                return new PJCommitmentCoKey
                {
                    CommitmentCOIndex = CommitmentCOIndex
                };
            }
			// Reads value.CommitmentCOIndex, so a null key throws a NullReferenceException.
			set {
				CommitmentCOIndex = value.CommitmentCOIndex;
                OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// Private struct that holds all column values; the nullable dates start as null.
		/// </summary>
		private struct PJCommitmentCoData {
			internal double CommitmentCOIndex;
			internal double JobIndex;
			internal string Job;
			internal double CommitmentIndex;
			internal string Commitment;
			internal string Vendor;
			internal string Description;
			internal string Number;
			internal string NumberSortKey;
			internal DateTime? Date;
			internal string ScheduleImpact;
			internal DateTime? RevisedCompletionDate;
			internal string Scope;
			internal DateTime? SignedDate;
			internal string MiscText;
			internal short Status;
			internal bool ReleasetoAccounting;
			internal bool ReviseCommitment;
			internal double Total;
			internal DateTime? RevisedCommitmentDate;
			internal DateTime? RevisedCommitmentTime;
			internal double NotIssuedAmount;
			internal double PendingAmount;
			internal double ApprovedAmount;
			internal short PrevApprovedStatus;
			internal short ActualStatus;
			internal string OperatorStamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		/// <summary>
		/// Default struct: zero amounts, null strings, null dates, false flags and status 0.
		/// </summary>
		private PJCommitmentCoData _data;

		/// <summary>
		/// Column Name: CommitmentCOIndex
		/// Type: l_autoinc
		/// Required: False
		/// </summary>
		public double CommitmentCOIndex {
			// The autoinc column may be 0 until the store assigns it, so keys read before then all
			// share 0.
			get { return _data.CommitmentCOIndex; }
			set {
				_data.CommitmentCOIndex = value;
                OnPropertyChanged("CommitmentCOIndex");
			}
		}

		/// <summary>
		/// Column Name: JobIndex
		/// Type: integer
		/// Required: True
		/// </summary>
		public double JobIndex {
			// JobIndex and Job are set separately, and nothing here keeps them consistent with
			// each other.
			get { return _data.JobIndex; }
			set {
				_data.JobIndex = value;
                OnPropertyChanged("JobIndex");
			}
		}

		/// <summary>
		/// Column Name: Job
		/// Type: char
		/// Required: True
		/// </summary>
		public string Job {
			get { return _data.Job; }
			set {
				_data.Job = value;
                OnPropertyChanged("Job");
			}
		}

		/// <summary>
		/// Column Name: CommitmentIndex
		/// Type: integer
		/// Required: True
		/// </summary>
		public double CommitmentIndex {
			// CommitmentIndex and Commitment are independent fields with no cross-check.
			get { return _data.CommitmentIndex; }
			set {
				_data.CommitmentIndex = value;
                OnPropertyChanged("CommitmentIndex");
			}
		}

		/// <summary>
		/// Column Name: Commitment
		/// Type: char
		/// Required: True
		/// </summary>
		public string Commitment {
			get { return _data.Commitment; }
			set {
				_data.Commitment = value;
                OnPropertyChanged("Commitment");
			}
		}

		/// <summary>
		/// Column Name: Vendor
		/// Type: char
		/// Required: True
		/// </summary>
		public string Vendor {
			get { return _data.Vendor; }
			set {
				_data.Vendor = value;
                OnPropertyChanged("Vendor");
			}
		}

		/// <summary>
		/// Column Name: Description
		/// Type: char
		/// Required: True
		/// </summary>
		public string Description {
			get { return _data.Description; }
			set {
				_data.Description = value;
                OnPropertyChanged("Description");
			}
		}

		/// <summary>
		/// Column Name: Number
		/// Type: char
		/// Required: True
		/// </summary>
		public string Number {
			get { return _data.Number; }
			set {
				_data.Number = value;
                OnPropertyChanged("Number");
			}
		}

		/// <summary>
		/// Column Name: NumberSortKey
		/// Type: char
		/// Required: True
		/// </summary>
		public string NumberSortKey {
			// NumberSortKey is stored separately from Number and is not derived from it here.
			get { return _data.NumberSortKey; }
			set {
				_data.NumberSortKey = value;
                OnPropertyChanged("NumberSortKey");
			}
		}

		/// <summary>
		/// Column Name: Date
		/// Type: date
		/// Required: False
		/// </summary>
		public DateTime? Date {
			get { return _data.Date; }
			set {
				_data.Date = value;
                OnPropertyChanged("Date");
			}
		}

		/// <summary>
		/// Column Name: ScheduleImpact
		/// Type: char
		/// Required: False
		/// </summary>
		public string ScheduleImpact {
			get { return _data.ScheduleImpact; }
			set {
				_data.ScheduleImpact = value;
                OnPropertyChanged("ScheduleImpact");
			}
		}

		/// <summary>
		/// Column Name: RevisedCompletionDate
		/// Type: date
		/// Required: False
		/// </summary>
		public DateTime? RevisedCompletionDate {
			get { return _data.RevisedCompletionDate; }
			set {
				_data.RevisedCompletionDate = value;
                OnPropertyChanged("RevisedCompletionDate");
			}
		}

		/// <summary>
		/// Column Name: Scope
		/// Type: char
		/// Required: False
		/// </summary>
		public string Scope {
			get { return _data.Scope; }
			set {
				_data.Scope = value;
                OnPropertyChanged("Scope");
			}
		}

		/// <summary>
		/// Column Name: SignedDate
		/// Type: date
		/// Required: False
		/// </summary>
		public DateTime? SignedDate {
			get { return _data.SignedDate; }
			set {
				_data.SignedDate = value;
                OnPropertyChanged("SignedDate");
			}
		}

		/// <summary>
		/// Column Name: MiscText
		/// Type: char
		/// Required: False
		/// </summary>
		public string MiscText {
			get { return _data.MiscText; }
			set {
				_data.MiscText = value;
                OnPropertyChanged("MiscText");
			}
		}

		/// <summary>
		/// Column Name: Status
		/// Type: smallint
		/// Required: True
		/// </summary>
		public short Status {
			// Status, PrevApprovedStatus and ActualStatus are plain shorts, with no range check in
			// this class.
			get { return _data.Status; }
			set {
				_data.Status = value;
                OnPropertyChanged("Status");
			}
		}

		/// <summary>
		/// Column Name: ReleasetoAccounting
		/// Type: bit
		/// Required: True
		/// </summary>
		public bool ReleasetoAccounting {
			get { return _data.ReleasetoAccounting; }
			set {
				_data.ReleasetoAccounting = value;
                OnPropertyChanged("ReleasetoAccounting");
			}
		}

		/// <summary>
		/// Column Name: ReviseCommitment
		/// Type: bit
		/// Required: True
		/// </summary>
		public bool ReviseCommitment {
			get { return _data.ReviseCommitment; }
			set {
				_data.ReviseCommitment = value;
                OnPropertyChanged("ReviseCommitment");
			}
		}

		/// <summary>
		/// Column Name: Total
		/// Type: money
		/// Required: True
		/// </summary>
		public double Total {
			// Total is stored, not computed from NotIssuedAmount, PendingAmount and
			// ApprovedAmount.
			get { return _data.Total; }
			set {
				_data.Total = value;
                OnPropertyChanged("Total");
			}
		}

		/// <summary>
		/// Column Name: RevisedCommitmentDate
		/// Type: date
		/// Required: False
		/// </summary>
		public DateTime? RevisedCommitmentDate {
			get { return _data.RevisedCommitmentDate; }
			set {
				_data.RevisedCommitmentDate = value;
                OnPropertyChanged("RevisedCommitmentDate");
			}
		}

		/// <summary>
		/// Column Name: RevisedCommitmentTime
		/// Type: timestamp
		/// Required: False
		/// </summary>
		public DateTime? RevisedCommitmentTime {
			// RevisedCommitmentTime is a timestamp column kept apart from RevisedCommitmentDate.
			get { return _data.RevisedCommitmentTime; }
			set {
				_data.RevisedCommitmentTime = value;
                OnPropertyChanged("RevisedCommitmentTime");
			}
		}

		/// <summary>
		/// Column Name: NotIssuedAmount
		/// Type: money
		/// Required: True
		/// </summary>
		public double NotIssuedAmount {
			get { return _data.NotIssuedAmount; }
			set {
				_data.NotIssuedAmount = value;
                OnPropertyChanged("NotIssuedAmount");
			}
		}

		/// <summary>
		/// Column Name: PendingAmount
		/// Type: money
		/// Required: True
		/// </summary>
		public double PendingAmount {
			get { return _data.PendingAmount; }
			set {
				_data.PendingAmount = value;
                OnPropertyChanged("PendingAmount");
			}
		}

		/// <summary>
		/// Column Name: ApprovedAmount
		/// Type: money
		/// Required: True
		/// </summary>
		public double ApprovedAmount {
			get { return _data.ApprovedAmount; }
			set {
				_data.ApprovedAmount = value;
                OnPropertyChanged("ApprovedAmount");
			}
		}

		/// <summary>
		/// Column Name: PrevApprovedStatus
		/// Type: smallint
		/// Required: True
		/// </summary>
		public short PrevApprovedStatus {
			get { return _data.PrevApprovedStatus; }
			set {
				_data.PrevApprovedStatus = value;
                OnPropertyChanged("PrevApprovedStatus");
			}
		}

		/// <summary>
		/// Column Name: ActualStatus
		/// Type: smallint
		/// Required: True
		/// </summary>
		public short ActualStatus {
			get { return _data.ActualStatus; }
			set {
				_data.ActualStatus = value;
                OnPropertyChanged("ActualStatus");
			}
		}

		/// <summary>
		/// Column Name: OperatorStamp
		/// Type: char
		/// Required: True
		/// </summary>
		public string OperatorStamp {
			get { return _data.OperatorStamp; }
			set {
				_data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
			}
		}

		/// <summary>
		/// Column Name: DateTimeStamp
		/// Type: timestamp
		/// Required: True
		/// </summary>
		public override DateTime DateTimeStamp {
			// Overrides the base timestamp that the base class reads.
			get { return _data.DateTimeStamp; }
			set {
				_data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Column Name: Row_ID
		/// Type: char
		/// Required: True
		/// </summary>
		public override string Row_ID {
			get { return _data.Row_ID; }
			set {
				_data.Row_ID = value;
                OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// Column Name: Row_Version
		/// Type: char
		/// Required: True
		/// </summary>
		public string Row_Version {
			// Row_Version is not an override, so the base class does not reach it virtually.
			get { return _data.Row_Version; }
			set {
				_data.Row_Version = value;
                OnPropertyChanged("Row_Version");
			}
		}
		#endregion
	}

	/// <summary>
	/// Key record for the change order header.
	/// </summary>
	public class PJCommitmentCoKey {
		public double CommitmentCOIndex { get; set; }
	}

}
