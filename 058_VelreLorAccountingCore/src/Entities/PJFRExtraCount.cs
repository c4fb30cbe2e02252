using System;

namespace VelreLor.AccountingCore.Entities {
	/// <summary>
	/// Extra row tied to a field report through Field_Report_Index.
	/// </summary>
	public class PJFRExtraCount : EntityBase<PJFRExtraCountKey> {

		#region Public Properties

		/// <summary>
		/// This is the internal reference key between entities
		/// </summary>
		public override PJFRExtraCountKey PrimaryKey {
			// Returns a new key with only Extra_Index.
			get 
            {
                return new PJFRExtraCountKey
                {
                    Extra_Index = Extra_Index
                };
            }
			// Copies the index and raises PrimaryKey; a null key throws.
			set {
				Extra_Index = value.Extra_Index;
                OnPropertyChanged("PrimaryKey");
			}
		}

		private struct PJFRExtraCountData {
			internal double Extra_Index;
			internal double Field_Report_Index;
			internal DateTime DateTimeStamp;
		}
		private PJFRExtraCountData _data;

		/// <summary>
		/// Column Name: Extra_Index
		/// Description: Report Extra Index
		/// Type: l_autoinc
		/// Required: False
		/// </summary>
		public double Extra_Index {
			// The autoinc column is 0 until assigned.
			get { return _data.Extra_Index; }
			set {
				_data.Extra_Index = value;
                OnPropertyChanged("Extra_Index");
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
	/// Key record for extra rows.
	/// </summary>
	public class PJFRExtraCountKey {
		public double Extra_Index { get; set; }
	}

}
