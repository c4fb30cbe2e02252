using System;

namespace VelreLor.AccountingCore.Entities {
	/// <summary>
	/// Equipment row tied to a field report through Field_Report_Index.
	/// </summary>
	public class PJFREquipmentCount : EntityBase<PJFREquipmentCountKey> {

		#region Public Properties

		/// <summary>
		/// This is the internal reference key between entities
		/// </summary>
		public override PJFREquipmentCountKey PrimaryKey {
			// Returns a new key that carries only Equipment_Index.
			get 
            {
                return new PJFREquipmentCountKey
                {
                    Equipment_Index = Equipment_Index
                };
            }
			// Copies the index and then raises PrimaryKey; a null key throws.
			set {
				Equipment_Index = value.Equipment_Index;
                OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// Holds just the index, the parent report and the timestamp.
		/// </summary>
		private struct PJFREquipmentCountData {
			internal double Equipment_Index;
			internal double Field_Report_Index;
			internal DateTime DateTimeStamp;
		}
		private PJFREquipmentCountData _data;

		/// <summary>
		/// Column Name: Equipment_Index
		/// Description: Report Equipment Index
		/// Type: l_autoinc
		/// Required: False
		/// </summary>
		public double Equipment_Index {
			// The autoinc column is 0 until assigned.
			get { return _data.Equipment_Index; }
			set {
				_data.Equipment_Index = value;
                OnPropertyChanged("Equipment_Index");
			}
		}

		/// <summary>
		/// Column Name: Field_Report_Index
		/// Description: Field Report Index
		/// Type: integer
		/// Required: True
		/// </summary>
		public double Field_Report_Index {
			// The parent field report index, with no check that the report exists.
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
	/// Key record for equipment rows.
	/// </summary>
	public class PJFREquipmentCountKey {
		public double Equipment_Index { get; set; }
	}


	/// <summary>
	/// Index numbers of the equipment record in the field report data file (between the field report's and the event record's numbers).
	/// </summary>
	public enum PJFREquipmentCountKeyNum {
		PJFREquipmentCountKeyByEQID = 0,
		PJFREquipmentCountKeyByEQFRIDEQDSTMPEQTSTMP = 6,
		PJFREquipmentCountKeyByEQFRIDEQID = 20,
		PJFREquipmentCountKeyByEQRWID = 34,
		PJFREquipmentCountKeyByEQRWVR = 35,
	}
}
