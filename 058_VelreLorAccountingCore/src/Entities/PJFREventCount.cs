using System;

namespace VelreLor.AccountingCore.Entities {
	/// <summary>
	/// Event row tied to a field report through Field_Report_Index.
	/// </summary>
	public class PJFREventCount : EntityBase<PJFREventCountKey> {

		#region Public Properties

		/// <summary>
		/// This is the internal reference key between entities
		/// </summary>
		public override PJFREventCountKey PrimaryKey {
			// Returns a new key with only Event_Index.
			get 
            {
                return new PJFREventCountKey
                {
                    Event_Index = Event_Index
                };
            }
			// Copies the index and raises PrimaryKey; a null key throws.
			set {
				Event_Index = value.Event_Index;
                OnPropertyChanged("PrimaryKey");
			}
		}

		private struct PJFREventCountData {
			internal double Event_Index;
			internal double Field_Report_Index;
			internal DateTime DateTimeStamp;
		}
		private PJFREventCountData _data;

		/// <summary>
		/// Column Name: Event_Index
		/// Description: Report Event Index
		/// Type: l_autoinc
		/// Required: False
		/// </summary>
		public double Event_Index {
			// The autoinc column is 0 until assigned.
			get { return _data.Event_Index; }
			set {
				_data.Event_Index = value;
                OnPropertyChanged("Event_Index");
			}
		}

		/// <summary>
		/// Column Name: Field_Report_Index
		/// Description: Field Report Index
		/// Type: integer
		/// Required: True
		/// </summary>
		public double Field_Report_Index {
			// The parent field report index, not validated here.
			get { return _data.Field_Report_Index; }
			set {
				_data.Field_Report_Index = value;
                OnPropertyChanged("Field_Report_Index");
			}
		}

		/// <summary>
		/// Column Name: DateTimeStamp
		/// Type: timestamp
		/// Required: True
		/// </summary>
		public override DateTime DateTimeStamp {
			get { return _data.DateTimeStamp; }
			set {
				_data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
			}
		}
		#endregion

	}

	/// <summary>
	/// Key record for event rows.
	/// </summary>
	public class PJFREventCountKey {
		public double Event_Index { get; set; }
	}

}
