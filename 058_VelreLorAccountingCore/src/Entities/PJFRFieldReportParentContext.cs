using System;

namespace VelreLor.AccountingCore.Entities {
	/// <summary>
	/// Minimal view of a field report: its job, its finalized flag and the row identity fields.
	/// </summary>
	public class PJFRFieldReportParentContext : EntityBase<PJFRFieldReportParentContextKey> {

		/// <summary>The indexes the repository reads by, numbered as the data mapper's GetKeyFields numbers them.</summary>
		public enum KeyNum {
			PJFRFieldReportParentContext = 0
		}

		#region Public Properties

		/// <summary>
		/// This is the internal reference key between entities
		/// </summary>
		public override PJFRFieldReportParentContextKey PrimaryKey {
			// Returns a new key with only Field_Report_Index.
			get 
            {
                return new PJFRFieldReportParentContextKey
                {
                    Field_Report_Index = Field_Report_Index
                };
            }
			// Copies the index and raises PrimaryKey; a null key throws.
			set {
				Field_Report_Index = value.Field_Report_Index;
                OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// Only five columns are carried, so this is not a full field report row.
		/// </summary>
		private struct PJFRFieldReportParentContextData {
			internal double Field_Report_Index;
			internal string Job;
			internal bool Finalized;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
		}
		private PJFRFieldReportParentContextData _data;

		/// <summary>
		/// Column Name: Field_Report_Index
		/// Description: Field Report Index
		/// Type: l_autoinc
		/// Required: False
		/// </summary>
		public double Field_Report_Index {
			// The autoinc column is 0 until assigned.
			get { return _data.Field_Report_Index; }
			set {
				_data.Field_Report_Index = value;
                OnPropertyChanged("Field_Report_Index");
			}
		}

		/// <summary>
		/// Column Name: Job
		/// Description: Job Identifier
		/// Type: char
		/// Required: True
		/// </summary>
		public string Job {
			// The job is held as its identifier string, with no JobIndex field.
			get { return _data.Job; }
			set {
				_data.Job = value;
                OnPropertyChanged("Job");
			}
		}

		/// <summary>
		/// Column Name: Finalized
		/// Description: Field Report Finalized
		/// Type: bit
		/// Required: True
		/// </summary>
		public bool Finalized {
			// Plain flag; nothing in this class blocks edits when it is true.
			get { return _data.Finalized; }
			set {
				_data.Finalized = value;
                OnPropertyChanged("Finalized");
			}
		}

		/// <summary>
		/// Column Name: DateTimeStamp
		/// Description: Field Report DateTimeStamp
		/// Type: timestamp
		/// Required: True
		/// </summary>
		public override DateTime DateTimeStamp {
			// Overrides the base timestamp.
			get { return _data.DateTimeStamp; }
			set {
				_data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Column Name: Row_ID
		/// Description: Field Report RowID
		/// Type: char
		/// Required: True
		/// </summary>
		public override string Row_ID {
			// Overrides the base Row_ID.
			get { return _data.Row_ID; }
			set {
				_data.Row_ID = value;
                OnPropertyChanged("Row_ID");
			}
		}
		#endregion
	}

	/// <summary>
	/// Key record for the parent context.
	/// </summary>
	public class PJFRFieldReportParentContextKey {
		public double Field_Report_Index { get; set; }
	}

}
